/*
 * Holds the shared logic for meal detail pages: it reads the meal context, location and pickup
 * type from navigation query values, loads the child recipes of a parent recipe, and logs a
 * viewed-item event. It checks any offer on the current recipe through an alert dialog, where the
 * chosen button decides whether to proceed, drop the offer, or open a customization group in a
 * derived page. It then writes the meal, any extra offer items, the location and a delivery pickup
 * type to the shopping cart. Context must be set through ApplyQueryAttributes first, because the
 * other methods dereference it.
 */
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;
using System.Linq;
using System.Collections.Generic;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Menu;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using System;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Customization;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization;

public abstract partial class BaseMealViewModel : BaseViewModel
{
    protected readonly IMenuService MenuService;
    /// <summary>
    /// Shared meal state: ApplyQueryAttributes replaces it, and GetExpandedOrderRecipesAsync fills
    /// its ChildRecipeIds on first use and reuses them on later calls.
    /// </summary>
    protected MealContext Context;
    private readonly IFacebookTrackingService facebookTrackingService;
    [ObservableProperty] private RecipeViewModel recipeViewModel;
    [ObservableProperty] private string pageTitle;
    [ObservableProperty] private string breadcrumbTitle;
    [ObservableProperty] private string customizeButtonTitle;
    [ObservableProperty] private bool customizeButtonDisabled;
    [ObservableProperty] private string buildYourMealTitle;
    [ObservableProperty] private bool forEdit;
    [ObservableProperty] private bool showNutritionInfo;
    [ObservableProperty] private bool isImageBannerVisible = true;
    /// <summary>
    /// Implemented by derived pages and called from ValidateOfferAsync when the chosen offer button
    /// names a customization group.
    /// </summary>
    protected abstract Task NavigateToCustomizationGroupAsync(int customizationGroupId);

    public BaseMealViewModel(IMenuService menuService, IFacebookTrackingService facebookTrackingService)
    {
        MenuService = menuService;
        this.facebookTrackingService = facebookTrackingService;
    }

    /// <summary>
    /// Context must arrive in this query or an earlier one, because the location and pickup
    /// branches assign into Context without a null guard.
    /// </summary>
    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query != null && query.TryGetValue("MealContext", out var context))
        {
            Context = context as MealContext;
            // ForEdit later decides whether SaveDataInCartAsync adds the offer's extra items,
            // which it does only for new meals.
            ForEdit = Context.CustomizationFor == CustomizationFor.Edit;
        }

        if (query != null && query.TryGetValue("UnitLocationService", out var unitLocationServiceObject))
        {
            var unitLocationService = unitLocationServiceObject as IUnitLocationService;
            // The location is replaced only when the ids differ, so an equal-id location keeps the
            // object already held in Context.
            if (Context?.Location?.Id != unitLocationService.Id)
            {
                Context.Location = unitLocationService;
            }
        }
        
        if (query != null && query.TryGetValue("PickupTypeViewModel", out var pickupTypeViewModelObject))
        {
            var pickupTypeViewModel = pickupTypeViewModelObject as PickupTypeViewModel;
            // Only the PickupType values are compared, so a different view model carrying the same
            // pickup type is not swapped in.
            if (Context?.PickupType?.PickupType != pickupTypeViewModel?.PickupType)
            {
                Context.PickupType = pickupTypeViewModel;
            }
        }

        // Clearing the dictionary keeps these entries from being applied again on a later call
        // that receives the same dictionary.
        query?.Clear();
    }

    [RelayCommand]
    public async Task NutritionInfoTappedAsync()
    {
        await Navigation.NavigateToAsync(nameof(NutritionAndAllergenViewModel), RecipeViewModel, true);
    }
    
    /// <summary>
    /// Works in two steps: if no child ids are cached, it asks for the parent's children and stores
    /// their ids, then it fetches the expanded recipes for those ids. Example: parent 10 returns
    /// recipes 4 and 7, so ChildRecipeIds becomes [4, 7] and the second call requests both; later
    /// calls skip the first request.
    /// </summary>
    protected async Task<ExpandedOrderRecipes> GetExpandedOrderRecipesAsync(bool fromCache)
    {
        if (Context.ChildRecipeIds == null)
        {
            var parentRecipeInfo = await MenuService.GetChildRecipes(Context.Location.Id, Context.ParentRecipeId, fromCache);

            // A null response and an empty recipe list both return null and leave ChildRecipeIds
            // null, so the next call asks again.
            if (!(parentRecipeInfo?.Recipes?.Any() ?? false))
            {
                return null;
            }

            Context.ChildRecipeIds = parentRecipeInfo.Recipes.Select(x => x.Id).ToList();
        }

        return await MenuService.GetChildRecipes(Context.Location.Id, fromCache,
            Context.ChildRecipeIds.ToArray());
    }
        
    /// <summary>
    /// Does nothing when no recipe is loaded; the event carries the recipe id, its price as a
    /// double, and a fixed USD currency.
    /// </summary>
    protected void LogFacebookItemViewedEvent()
    {
        if (RecipeViewModel == null) return;

        var eventContents = new List<FacebookEventContent>()
        {
            new FacebookEventContent(RecipeViewModel.Id.ToString())
        };

        var value = Convert.ToDouble(RecipeViewModel.Price);
        
        facebookTrackingService.LogItemViewedEvent(
            eventContents,
            value,
            FacebookEventContentType.Product,
            "USD");
    }

    /// <summary>
    /// The meal is saved first, with -1 as the location id when no location is known; offer items
    /// follow only for new meals, then the location, and the pickup type only for delivery.
    /// </summary>
    protected async Task SaveDataInCartAsync()
    {
        await ShoppingCart.SaveUserMealAsync(RecipeViewModel, Context?.Location?.Id ?? -1);
        
        if (!ForEdit)
        {
            await AddOfferItemsAfterValidationAsync();
        }
        
        await ShoppingCart.SaveLocationAsync(Context.Location);

        if (Context?.PickupType is { IsDelivery: true })
        {
            await ShoppingCart.SavePickupTypeAsync(Context?.PickupType);
        }
    }
    
    /// <summary>
    /// Returns true when the caller may continue: there was no alert, the button has no action, or
    /// the action is ProceedWithoutOffer, which removes the offer from both the recipe and the
    /// cart. Any other action returns false.
    /// </summary>
    protected async Task<bool> ValidateOfferAsync()
    {
        var offerAlertButton = await GetActionableOfferAlertButtonAsync();

        if (offerAlertButton != null && !string.IsNullOrEmpty(offerAlertButton.Action))
        {
            if (offerAlertButton.Action == "ProceedWithoutOffer")
            {
                RecipeViewModel.RemoveOffer();
                await ShoppingCart.RemoveOfferFromCartAsync();
                return true;
            }

            // Example: "CustomizationGroup:12" yields 12; the prefix is matched case-insensitively
            // and then cut off by its length.
            if (offerAlertButton.Action.StartsWith("CustomizationGroup:", StringComparison.InvariantCultureIgnoreCase) &&
                int.TryParse(offerAlertButton.Action["CustomizationGroup:".Length..], out var customizationGroupId))
            {
                await NavigateToCustomizationGroupAsync(customizationGroupId);
                return false;
            }

            return false;
        }

        return true;
    }

    /// <summary>
    /// Shows the recipe's offer alert and returns the button that was chosen, or null when there is
    /// no alert.
    /// </summary>
    private async Task<OfferAlertButton> GetActionableOfferAlertButtonAsync()
    {
        var offerAlert = RecipeViewModel.GetOfferAlert();

        if (offerAlert != null)
        {
            var alertButtons = new List<IDialogItem>();

            if (offerAlert?.Buttons != null)
            {
                foreach (var button in offerAlert.Buttons)
                {
                    // The flag is true from the second button on. Example: [A, B(cancel), C] gives
                    // A primary, B cancel and C secondary.
                    alertButtons.Add(GetOfferAlertButton(button, alertButtons.Count > 0));
                }
            }

            var alertButton = await Dialog.ShowAlertAsync(alertButtons, offerAlert.MessageTitle, offerAlert.MessageDetail, true, true);

            // A dismissal without a button returns the alert's own Cancel-styled button if it has
            // one, otherwise a new Cancel-styled button, so it is handled like pressing cancel.
            if (alertButton == null)
            {
                var actionableButton = offerAlert.Buttons?.FirstOrDefault(b => b?.Style == OfferAlertButtonStyle.Cancel);
                return actionableButton ?? new OfferAlertButton()
                {
                    Style = OfferAlertButtonStyle.Cancel
                };
            }

            // The dialog item's Value carries the original OfferAlertButton back to the caller.
            if (alertButton?.Value is OfferAlertButton actionableAlertButton)
            {
                return actionableAlertButton;
            }
        }

        return null;
    }
    
    /// <summary>
    /// The Cancel style takes precedence over position; only non-cancel buttons after the first
    /// become Secondary.
    /// </summary>
    private DialogButtonItem GetOfferAlertButton(OfferAlertButton offerAlertButton, bool isSecondaryButton)
    {
        var buttonStyle = ButtonStyle.Primary;

        if (offerAlertButton.Style == OfferAlertButtonStyle.Cancel)
        {
            buttonStyle = ButtonStyle.Cancel;
        }
        else if (isSecondaryButton)
        {
            buttonStyle = ButtonStyle.Secondary;
        }

        return new DialogButtonItem()
        {
            Title = offerAlertButton.Title,
            ButtonStyle = buttonStyle,
            IsCancel = buttonStyle == ButtonStyle.Cancel,
            IsDefault = true,
            IsAutoDismiss = true,
            Value = offerAlertButton
        };
    }
    
     /// <summary>
     /// Adds each child recipe listed in the offer's AddItemsAfterValidation rules to the cart,
     /// unless a matching entry is already there. Each recipe is fetched with fromCache set to
     /// false and built with its default items.
     /// </summary>
     protected async Task AddOfferItemsAfterValidationAsync()
    {
        var addItemsAfterValidation = RecipeViewModel.Offer?.Rules.AddItemsAfterValidation;

        // Without rules or a location id there is nothing to add, so the method returns.
        if (addItemsAfterValidation == null || Context?.Location?.Id == null)
        {
            return;
        }

        var locationId = Context.Location.Id;

        foreach (var parentRecipe in addItemsAfterValidation)
        {
            if (parentRecipe.ChildRecipes != null)
            {
                foreach (var childRecipe in parentRecipe.ChildRecipes)
                {
                    if (OfferRecipeExistsInCart(
                            parentRecipeId: parentRecipe.RecipeId,
                            childRecipeId: childRecipe.ChildRecipeId,
                            attachedToOffer: childRecipe.AttachToOffer))
                    {
                        continue;
                    }

                    // The busy state wraps each item separately, and the finally block clears it
                    // even when the fetch or the save throws.
                    await SetIsBusyAsync(true);
                    try
                    {
                    var recipe = await MenuService.GetChildRecipe(locationId, childRecipe.ChildRecipeId, false);

                    var recipeViewModel = new RecipeViewModel(
                        recipeInfo: recipe.Recipe,
                        allIngredients: recipe.Ingredients,
                        isBuildWithDefaultItems: true,
                        useMealBuilder: recipe.Recipe.UseMealBuilder);

                    recipeViewModel.Offer = RecipeViewModel.Offer;
                    recipeViewModel.OfferAttached = childRecipe.AttachToOffer;

                    // Only meal-builder recipes attached to the offer get their defaults
                    // pre-selected: in multiple-choice groups, each default modifier group and its
                    // first default modifier are marked as selected.
                    if (childRecipe.AttachToOffer && recipe.Recipe.UseMealBuilder)
                    {
                        foreach (var grp in recipeViewModel.CustomizationGroupViewModels)
                        {
                            if (grp.GroupType == CustomizationGroupType.MultipleChoice)
                            {
                                foreach (var modGroup in grp.ModifierGroupViewModels)
                                {
                                    if (modGroup.IsDefaultSelected)
                                    {
                                        modGroup.IsSelected = true;
                                        var modifier = modGroup.ModifierViewModels.FirstOrDefault(m => m.IsDefaultSelected);
                                        if (modifier != null)
                                        {
                                            modifier.IsSelected = true;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    await ShoppingCart.SaveUserMealAsync(recipeViewModel, locationId);
                    }
                    finally
                    {
                    await SetIsBusyAsync(false);
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// An entry matches only when parent id, child id and the attach flag all agree, so the same
    /// recipe with a different flag counts as missing. A null cart list gives false.
    /// </summary>
    private bool OfferRecipeExistsInCart(int parentRecipeId, int childRecipeId, bool attachedToOffer)
    {
        return ShoppingCart.RecipeViewModels?.Any(r => r != null && r.ParentRecipeId == parentRecipeId &&
                                                       r != null && r.Id == childRecipeId &&
                                                       r != null && r.OfferAttached == attachedToOffer) ?? false;
    }
}
