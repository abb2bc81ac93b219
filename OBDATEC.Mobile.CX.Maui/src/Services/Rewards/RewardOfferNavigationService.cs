/*
 * Decides where a reward offer's redemption leads. The cart is checked first: an existing reward
 * or offer blocks the redemption with an alert. Otherwise an online-only offer is added straight
 * away, and any other offer asks the user to order it or scan it in store. Adding to an order
 * opens location selection when the cart is empty and has no pickup location, the customization
 * page when the offer filters to exactly one parent recipe, or the category menu otherwise. Each
 * destination gets a MealContext built from the offer's first filter category and recipe, plus a
 * meal-builder flag fetched from the menu service.
 */
using Microsoft.Maui.Controls.Xaml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Menu;
using OBDATEC.Mobile.CX.Maui.Services.Navigation;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Dialog;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization;

namespace OBDATEC.Mobile.CX.Maui.Services.Rewards
{
    public class RewardOfferNavigationService : IRewardOfferNavigationService
    {
        private readonly IMenuService menuService;
        private readonly IDialogProvider dialogProvider;
        private readonly INavigationService navigationService;
        private readonly IShoppingCartService shoppingCartService;
        private readonly INearbyLocationCacheService nearbyLocationCacheService;

        public Func<bool, Task> SetIsBusyAsync { get; set; }

        public RewardOfferNavigationService(IMenuService menuService, IDialogProvider dialogProvider, INavigationService navigationService, IShoppingCartService shoppingCartService,
            INearbyLocationCacheService nearbyLocationCacheService)
        {
            this.menuService = menuService;
            this.dialogProvider = dialogProvider;
            this.navigationService = navigationService;
            this.shoppingCartService = shoppingCartService;
            this.nearbyLocationCacheService = nearbyLocationCacheService;
        }

        /// <summary>
        /// A null offer returns silently. The reward check runs before the offer check, so a cart
        /// holding both shows the reward alert.
        /// </summary>
        public async Task RedeemOfferAsync(Offer offer)
        {
            if (offer == null)
            {
                return;
            }

            if (shoppingCartService.HasRewardsInCart())
            {
                await ShowAlertAsync(AppStrings.WithOfferRemoveRewardHeading, AppStrings.OneOfferOrRewardMessage, GetOkGotItButton());
            }
            else if (shoppingCartService.HasOfferInCart())
            {
                await ShowAlertAsync(AppStrings.TwoOffersHeeading, AppStrings.TwoOffersMessage, GetOkGotItButton());
            }
            else if (offer.OnlineOnly)
            {
                await AddOfferToOrderAsync(offer);
            }
            else
            {
                var dialogButtons = new List<IDialogItem>
                {
                    GetDialogButton(AppStrings.MyRewardsRedeemRewardConfirmationPrimaryCTA, autoDismiss: true),
                    GetDialogButton(AppStrings.MyRewardsRedeemRewardConfirmationSecondaryCTA, ButtonStyle.Secondary, true),
                    GetDialogButton(AppStrings.NevermindCancelText, ButtonStyle.Cancel, true)
                };
                // The answer is matched by button title. A null result, or a tap on the cancel
                // button, matches neither branch, so nothing further happens.
                var result = await ShowAlertAsync(AppStrings.OffersViewAddToOrderConfirmationTitleText, AppStrings.OffersViewAddToOrderConfirmationMsgText, dialogButtons);

                if (result?.Title == AppStrings.MyRewardsRedeemRewardConfirmationPrimaryCTA)
                {
                    await AddOfferToOrderAsync(offer);
                }

                else if (result?.Title == AppStrings.MyRewardsRedeemRewardConfirmationSecondaryCTA)
                {
                    await ScanInStoreAsync();
                }
            }
        }

        private async Task ScanInStoreAsync()
        {
            // The leading "//" makes this an absolute Shell route, so the Earn page replaces the
            // current navigation stack rather than being pushed onto it.
            await navigationService.NavigateToAsync("//Earn");
        }

        /// <summary>
        /// Online-only offers reach this method without the confirmation dialog. Location is
        /// checked first, so a single-recipe offer still goes to location selection when needed,
        /// and the customization route is chosen later in NavigateToSelectLocationAsync.
        /// </summary>
        public async Task AddOfferToOrderAsync(Offer offer)
        {
            if (ShouldSelectLocation())
            {
                await NavigateToSelectLocationAsync(offer);
            }
            else if (ShouldNavigateToCustomization(offer))
            {
                await NavigateToCustomizationAsync(offer);
            }
            else
            {
                await NavigateToMenuAsync(offer);
            }
        }

        private bool ShouldSelectLocation()
        {
            // Both conditions must hold: a cart that already has items skips location selection
            // even if no pickup location is set.
            return shoppingCartService.IsEmptyStatus && shoppingCartService.PickupLocation == null;
        }

        private bool ShouldNavigateToCustomization(Offer offer)
        {
            // Exactly one is required. Zero or several filtered parent recipes send the user to
            // the category menu instead.
            return offer.FilteredParentRecipeCount() == 1;
        }

        private async Task<MealContext> GetMealContextAsync(Offer offer)
        {
            // Only the first filter category and its first recipe are used. Missing pieces fall
            // back to 0 and an empty list, so an offer with no FilterMenu yields category 0,
            // parent recipe 0 and no child recipes.
            var cuurentCategory = offer.Rules?.FilterMenu?.FirstOrDefault();
            var parentRecipe = cuurentCategory?.Recipes?.FirstOrDefault();
            var recipeChildren = parentRecipe?.ChildRecipes?.Select(cr => cr.ChildRecipeId)?.ToList();
            recipeChildren ??= [];
            return await GetMealContextAsync(offer, cuurentCategory?.CategoryId ?? 0, parentRecipe?.RecipeId ?? 0, recipeChildren);
        }

        private async Task<MealContext> GetMealContextAsync(Offer offer, int categoryId, int parentRecipeId, List<int> childRecipeIds)
        {
            int unitLocationId;
            // With no location chosen yet, the nearest ordering location from the nearby-location
            // cache stands in for the meal-builder lookup. If none is found, id 0 is used.
            if (ShouldSelectLocation())
            {
                await nearbyLocationCacheService.LoadAsync(cacheOnly: false, forceRefresh: false);
                unitLocationId = nearbyLocationCacheService.NearestOrderingLocation?.Location?.Id ?? 0;
            }
            else
            {
                unitLocationId = shoppingCartService.PickupLocation.Id;
            }
            var useMealBuilder = await ParentRecipeUseMealBuilderAsync(unitLocationId, parentRecipeId);
            return new MealContext()
            {
                Location = shoppingCartService.PickupLocation,
                Offer = offer,
                CategoryId = categoryId,
                ParentRecipeId = parentRecipeId,
                ChildRecipeIds = childRecipeIds,
                SelectedChildRecipeId = childRecipeIds.FirstOrDefault(),
                PickupType = shoppingCartService.PickupType,
                UseMealBuilder = useMealBuilder,
                CustomizationFor = CustomizationFor.Add
            };
        }

        private async Task NavigateToCustomizationAsync(Offer offer)
        {
            var mealContext = await GetMealContextAsync(offer);

            // The meal-builder flag picks between the two customization pages.
            // NavigateToSelectLocationAsync repeats the same choice.
            var route = mealContext.UseMealBuilder ? "BuildYourMealViewModel" : "CustomizeViewModel";
            await navigationService.NavigateToAsync(route, mealContext);
        }

        private async Task<ParentRecipeInfo> GetParentRecipeInfo(int locationId, int parentRecipeId)
        {
            var parentRecipeInfo = default(ParentRecipeInfo);
            // Any exception from the menu service leaves the result null.
            // ParentRecipeUseMealBuilderAsync then reports false, so a failed lookup falls back to
            // the plain customize page rather than stopping navigation.
            try
            {
                parentRecipeInfo = await menuService.GetChildRecipes(locationId, parentRecipeId, false);
            }
            catch (Exception)
            {
            }
            return parentRecipeInfo;
        }

        private async Task<bool> ParentRecipeUseMealBuilderAsync(int locationId, int parentRecipeId)
        {
            var parentRecipeInfo = await GetParentRecipeInfo(locationId, parentRecipeId);
            return parentRecipeInfo?.UseMealBuilder ?? false;
        }

        private async Task NavigateToMenuAsync(Offer offer)
        {
            var mealContext = await GetMealContextAsync(offer);
            var queryParams = new Dictionary<string, object>
            {
                { "UnitLocationService", mealContext.Location },
                { "MealContext", mealContext },
            };
            // The location is passed under its own key alongside the context, and the navigation
            // stack is cleared so the menu opens as a fresh root.
            await navigationService.NavigateToAsync("CategoriesViewModel", queryParams, clearNavStack: true);
        }

        private async Task NavigateToSelectLocationAsync(Offer offer)
        {
            var mealContext = await GetMealContextAsync(offer);
            var useMealBuilder = mealContext.UseMealBuilder;
            // This makes the same choice as AddOfferToOrderAsync and NavigateToCustomizationAsync.
            // For example, a single-recipe offer with the meal builder enabled continues to
            // BuildYourMealViewModel, while a multi-recipe offer continues to CategoriesViewModel.
            var loadRouteAfterLocationSelected = ShouldNavigateToCustomization(offer) ? (useMealBuilder) ? "BuildYourMealViewModel" : "CustomizeViewModel" : "CategoriesViewModel";
            // The location page receives the follow-up route and the meal context, keyed as
            // "MealContext", so it can continue the flow once a location is picked. The Pickup tab
            // opens first.
            var viewContext = new LocationViewContext()
            {
                InitialSelectedTab = OrderFlowType.Pickup,
                Route = loadRouteAfterLocationSelected,
                RouteContext = mealContext,
                RouteContextName = "MealContext",
            };
            await navigationService.NavigateToAsync("LocationViewModel", viewContext);
        }

        /// <summary>
        /// A single primary button that closes the alert. It is used for both blocking messages.
        /// </summary>
        private List<IDialogItem> GetOkGotItButton()
        {
            return
             [
                GetDialogButton(AppStrings.OkGotItButton, ButtonStyle.Primary, true),
             ];
        }

        /// <summary>
        /// The provider takes the buttons first, then title and message. This wrapper puts title
        /// and message first to match the call sites.
        /// </summary>
        private async Task<DialogButtonItem> ShowAlertAsync(string title, string message, List<IDialogItem> dialogButtons) => await dialogProvider.ShowAlertAsync(dialogButtons, title, message);

        /// <summary>
        /// IsCancel follows the style, so only buttons built with ButtonStyle.Cancel are flagged as
        /// the cancel action.
        /// </summary>
        private IDialogItem GetDialogButton(string title, ButtonStyle buttonStyle = ButtonStyle.Primary, bool autoDismiss = true) =>
            new DialogButtonItem()
            {
                Title = title,
                IsAutoDismiss = autoDismiss,
                ButtonStyle = buttonStyle,
                IsCancel = buttonStyle == ButtonStyle.Cancel
            };
    }
}
