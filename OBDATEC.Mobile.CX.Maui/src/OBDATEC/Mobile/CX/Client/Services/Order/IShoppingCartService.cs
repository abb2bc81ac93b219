/*
 * Declares the shopping cart contract. Properties expose recipe view-model lists, the chosen
 * location, pickup type, time, payment, tip, totals and status. Async methods save, read and clear
 * cached meal, location, pickup, delivery and analytics data. Recipes are addressed by a clientId
 * string for lookup, update and removal, and offers are checked through ValidateOffer and
 * ValidateOffers overloads that can exclude given meal client ids.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;

namespace OBDATEC.Mobile.CX.Client.Services.Order
{
    public interface IShoppingCartService
    {
        List<RecipeViewModel> RewardRecipeViewModels { get; }
        List<RecipeViewModel> OfferRecipeViewModels { get; }
        List<RecipeViewModel> RecipeViewModels { get; }
        IUnitLocationService PickupLocation { get; }
        PickupTypeViewModel PickupType { get; set; }
        PickupTimeRangeViewModel PickupTime { get; set; }
        PaymentMethodViewModel PaymentMethod { get; set; }
        bool ForScheduleOrderOnly { get; }

        bool IsDelivery { get; }
        bool IsTippingAllowed { get; }
        OrderDeliveryInfo OrderDeliveryInfo { get; }

        OrderTotal OrderTotal { get; }
        /// <summary>
        /// Nullable, so null is a legal tip value distinct from zero.
        /// </summary>
        decimal? TipAmount { get; set; }
        bool IsEmptyStatus { get; }

        Task SaveUserMealAsync(UserMeal userMeal, int locationId);
        /// <summary>
        /// Overloads accept either a UserMeal or a RecipeViewModel, and both need the locationId.
        /// </summary>
        Task SaveUserMealAsync(RecipeViewModel recipeViewModel, int locationId);
        Task SaveUserMealForFavoriteAsync(UserMeal userMeal);
        Task SaveLocationAsync(IUnitLocationService location);
        Task SavePickupTypeAsync(PickupTypeViewModel pickupType);
        Task SaveForScheduleOrderOnlyAsync(bool forScheduleOrderOnly);
        Task SavePickupTimeAsync(PickupTimeRangeViewModel pickupTime);
        Task<UserMeal> GetUserMealFromCacheAsync();
        Task<IUnitLocationService> GetCachedUnitLocation();
        Task<PickupTypeViewModel> GetCachedPickupType();
        /// <summary>
        /// Callers must supply the candidate time ranges, since that list is the method's only
        /// input.
        /// </summary>
        Task<PickupTimeRangeViewModel> GetCachedPickupTimeAsync(List<PickupTimeRangeViewModel> pickupTimeRangeViewModels);
        Task InsertUserMealIntoCacheAsync(UserMeal userMeal);
        Task<int> GetUserMealRecipeCountAsync();
        Task<OrderPickupInfo> GetOrderPickupInfoAsync();
        Task SaveOrderPickupInfoAsync(OrderPickupInfo pickupInfo);
        Task<ExpandedDeliveryAddressResponse> GetDeliveryAddressAsync();
        Task SaveDeliveryAddressAsync(ExpandedDeliveryAddressResponse expandedDeliveryAddress);
        Task SaveOrderDeliveryInfoAsync(DeliveryQuoteResponse previousAsapQuoteResponse, DeliveryQuoteRequest deliveryQuoteRequest, ExpandedDeliveryAddressResponse deliveryAddress, DeliveryQuoteResponse deliveryQuoteResponse);
        Task ClearCacheAsync();
        Task AddToCartTagsItemsAsync(Dictionary<string, AnalyticsTag> items);
        Task<Dictionary<string, AnalyticsTag>> GetAddToCartTagsItemsAsync();
        Task ResetIdempotencyKeyAsync();
        CartStatus Status { get; set; }
        PickupTypeItems PickupTypeItems { get; }

        Task LoadShoppingCartAtAppStartAsync();
        /// <summary>
        /// These view-model members are synchronous, unlike the cache methods around them.
        /// </summary>
        void AddRecipeViewModels(List<RecipeViewModel> recipeViewModels);
        void AddOrUpdateRecipeViewModels(RecipeViewModel recipeViewModel);
        RecipeViewModel GetRecipeViewModel(string clientId);

        Task UpdateUserMealAsync(bool isWhatASize, string clientId);
        /// <summary>
        /// Overload resolution depends on the first argument: a bool selects the size form, and an
        /// int selects this form, which also returns the updated UserMeal.
        /// </summary>
        Task<UserMeal> UpdateUserMealAsync(int quantity, string clientId);
        Task RemoveRecipeFromCacheAsync(string clientId);
        /// <summary>
        /// With a single string argument, C# prefers the non-params overload, so this form is
        /// reached only with zero, several or an array of ids.
        /// </summary>
        Task RemoveRecipeFromCacheAsync(params string[] clientIds);
        Task RemoveDiscountedRecipesFromCart();
        Task<bool> IsOversizeAsync();
        bool IsRewardInCart(string rewardUniqueId);
        bool HasRewardsInCart();
        bool HasOfferInCart();
        /// <summary>
        /// Returns the removed items so callers can act on what left the cart.
        /// </summary>
        Task<List<MealRecipe>> RemoveOfferFromCartAsync();
        Task<List<RecipeViewModel>> RemoveInvalidOfferFromCartAsync();
        bool ValidateOffers();
        /// <summary>
        /// Passing excludeMealClientIds leaves those meals out of the check; the parameterless
        /// forms take no exclusions.
        /// </summary>
        bool ValidateOffers(string[] excludeMealClientIds);
        bool ValidateOffer(Offer offer);
        bool ValidateOffer(Offer offer, string[] excludeMealClientIds);
    }
}
