/*
 * Keeps the shopping cart in two places: an in-memory dictionary of recipe view models keyed by
 * ClientId, and the local cache, where the meal, its recipe count, pickup info, delivery address
 * and analytics tags are stored with a 24-hour expiry. Meal edits load the cached meal, change it,
 * write it back through InsertUserMealIntoCacheAsync and, for quantity and removal, mirror the
 * change into the dictionary. Pickup setters update both the cached OrderPickupInfo and matching
 * public properties, and the GetCached methods rebuild those properties from the cache. Cache
 * failures go to HandleApiExceptionAsync and are not rethrown, so readers then return null, zero
 * or an empty value. Totals and offer checks are computed from the in-memory state only.
 */
namespace OBDATEC.Mobile.CX.Client.Services.Order;

using Maui.Extensions;
using Dtos;
using Dtos.Fees;
using Dtos.Pricing;
using Maui.Models;
using Maui.Services.Idempotency;
using Maui.Services.Location;
using Maui.Services.Providers.Cache;
using Maui.ViewModels.Customization.Core;
using Maui.ViewModels.Order.Core;
using Maui.ViewModels.Payment.Core;
using static Client.Services.Providers.ServicesProvider;
using Microsoft.Maui.Controls;
using CommunityToolkit.Mvvm.Messaging;
using Maui.Services.Base;

public class ShoppingCartService : BaseService, IShoppingCartService
{
    /// <summary>
    /// Shared expiry for every cache entry this service writes, so a cart left alone for a day is
    /// gone on its next read.
    /// </summary>
    private static readonly TimeSpan CartItemsExpiry = TimeSpan.FromHours(24);
    private readonly IIdempotencyService idempotencyService;
    /// <summary>
    /// Only ClearCacheAsync uses this field; it gets a fresh empty instance, which is then written
    /// to the cache as the cleared pickup info.
    /// </summary>
    private OrderPickupInfo orderPickupInfo;

    /// <summary>
    /// Each access filters the current dictionary values into a new list, so later cart changes are
    /// not reflected in a list already returned.
    /// </summary>
    public List<RecipeViewModel> RewardRecipeViewModels => RecipeViewModels?
        .Where(x => x.UseReward)?.ToList();

    public List<RecipeViewModel> OfferRecipeViewModels => RecipeViewModels?
        .Where(x => x.OfferAttached)?.ToList();

    /// <summary>
    /// The source for SubTotal, the reward and offer lists and offer validation; it holds whatever
    /// was added here, not the cached meal's recipes.
    /// </summary>
    public List<RecipeViewModel> RecipeViewModels => recipeViewModelsCollection.Values?.ToList();
    private Dictionary<string, RecipeViewModel> recipeViewModelsCollection { get; set; } = new();

    public CartStatus Status { get; set; } = CartStatus.Empty;

    public ShoppingCartService(IIdempotencyService idempotencyService)
    {
        this.idempotencyService = idempotencyService;
        PickupTypeItems = new PickupTypeItems();
        orderPickupInfo = new OrderPickupInfo();
    }

    /// <summary>
    /// Uses Dictionary.Add, so a ClientId already in the cart or a null ClientId throws instead of
    /// replacing the entry; use AddOrUpdateRecipeViewModels when replacement is wanted.
    /// </summary>
    public void AddRecipeViewModels(List<RecipeViewModel> recipeViewModels)
    {
        foreach (var recipeViewModel in recipeViewModels)
            recipeViewModelsCollection.Add(recipeViewModel.ClientId, recipeViewModel);
    }

    public void AddOrUpdateRecipeViewModels(RecipeViewModel recipeViewModel)
    {
        // An empty or null ClientId cannot serve as a key, so such view models are silently not
        // stored.
        if (string.IsNullOrEmpty(recipeViewModel.ClientId))
            return;

        if (recipeViewModelsCollection.Keys?.Contains(recipeViewModel.ClientId) ?? false)
            recipeViewModelsCollection[recipeViewModel.ClientId] = recipeViewModel;
        else
            recipeViewModelsCollection.Add(recipeViewModel.ClientId, recipeViewModel);
    }

    private void RemoveRecipeViewModels(string clientId)
    {
        if (!recipeViewModelsCollection.ContainsKey(clientId))
            return;

        recipeViewModelsCollection.Remove(clientId);
    }

    /// <summary>
    /// Only the in-memory view model is changed here; callers persist the cached meal separately.
    /// </summary>
    private void UpdateRecipeQuantity(int quantity, string clientId)
    {
        if (!recipeViewModelsCollection.ContainsKey(clientId))
            return;

        recipeViewModelsCollection[clientId].Quantity = quantity;
    }

    public RecipeViewModel GetRecipeViewModel(string clientId)
    {
        if (recipeViewModelsCollection.TryGetValue(clientId, out var recipeViewModel))
            return recipeViewModel;

        return null;
    }

    #region UserMeal

    /// <summary>
    /// Copies only the favorite metadata onto an existing cached meal and leaves its recipes and
    /// location alone; without a cached meal nothing is saved.
    /// </summary>
    public async Task SaveUserMealForFavoriteAsync(UserMeal userMeal)
    {
        var userMealCache = await GetUserMealFromCacheAsync();
        if (userMealCache == null)
            return;

        userMealCache.ConcurrencyStamp = userMeal?.ConcurrencyStamp;
        userMealCache.FavoriteName = userMeal?.FavoriteName;
        userMealCache.IsFavorite = userMeal?.IsFavorite ?? false;
        userMealCache.Id = userMeal?.Id;
        await InsertUserMealIntoCacheAsync(userMealCache);
    }
    
    /// <summary>
    /// Merges a whole meal into the cart and marks the cart as pending checkout.
    /// </summary>
    public async Task SaveUserMealAsync(UserMeal userMeal, int locationId)
    {
        var userMealCache = await GetUserMealFromCacheAsync();
        if (userMealCache == null)
        {
            // With nothing cached, the passed meal itself becomes the cart meal.
            userMealCache = userMeal;
        }
        else
        {
            userMealCache.ConcurrencyStamp = userMeal?.ConcurrencyStamp;
            userMealCache.FavoriteName = userMeal?.FavoriteName;
            userMealCache.IsFavorite = userMeal?.IsFavorite ?? false;
            userMealCache.Id = userMeal?.Id;
            // Incoming recipes are appended as they are, with no matching on ClientId; if the
            // cached meal has no recipe list, the result stays null.
            userMealCache.Recipes = userMealCache.Recipes?.Concat(userMeal.Recipes)?.ToList();
        }

        userMealCache.LocationId = locationId;
        Status = CartStatus.PendingCheckout;

        await InsertUserMealIntoCacheAsync(userMealCache);
    }

    /// <summary>
    /// Saves one recipe, replacing the cached recipe with the same ClientId or appending it, and
    /// clears any favorite identity because the edited cart is no longer a saved favorite.
    /// </summary>
    public async Task SaveUserMealAsync(RecipeViewModel recipeViewModel, int locationId)
    {
        var userMeal = await GetUserMealFromCacheAsync() ?? new UserMeal { Recipes = new List<MealRecipe>() };
        userMeal.FavoriteName = "";
        userMeal.IsFavorite = false;
        userMeal.Id = string.Empty;
        userMeal.LocationId = locationId;

        var newRecipe = recipeViewModel.GetMealRecipe();

        // FindIndex returns -1 when nothing matches, and the null fallback gives the same value
        // when the cache holds no recipe list, so both cases take the append branch.
        var currentRecipeIndex =
            userMeal.Recipes?.FindIndex(r => r.ClientId.Equals(recipeViewModel.ClientId)) ?? -1;

        if (currentRecipeIndex > -1)
            userMeal.Recipes[currentRecipeIndex] = newRecipe;
        else
            userMeal.Recipes.Add(newRecipe);

        Status = CartStatus.PendingCheckout;
        await InsertUserMealIntoCacheAsync(userMeal);
    }

    public async Task UpdateUserMealAsync(bool isWhatASize, string clientId)
    {
        // With no cached meal there is nothing to update, so this returns.
        var userMeal = await GetUserMealFromCacheAsync();
        var currentRecipeIndex =
            userMeal?.Recipes?.FindIndex(r => r.ClientId.Equals(clientId)) ?? -1;

        if (currentRecipeIndex < 0)
            return;

        // Only the flag is changed; the cached recipe count does not depend on it, though the
        // insert below recomputes the count anyway.
        userMeal.Recipes[currentRecipeIndex].UseWhatASize = isWhatASize;

        await InsertUserMealIntoCacheAsync(userMeal);
    }

    /// <summary>
    /// Returns the cached meal, unchanged when the ClientId is not found, or null when nothing is
    /// cached.
    /// </summary>
    public async Task<UserMeal> UpdateUserMealAsync(int quantity, string clientId)
    {
        var userMeal = await GetUserMealFromCacheAsync();
        var currentRecipeIndex =
            userMeal?.Recipes?.FindIndex(r => r.ClientId.Equals(clientId)) ?? -1;

        if (currentRecipeIndex < 0)
            return userMeal;

        userMeal.Recipes[currentRecipeIndex].Quantity = quantity;
        // Keeps the in-memory view model in step with the cache, so SubTotal and the cached count
        // agree, for example quantities 2 and 1 with the first changed to 4 give a stored count of
        // 5.
        UpdateRecipeQuantity(quantity, clientId);
        await InsertUserMealIntoCacheAsync(userMeal);
        return userMeal;
    }

    public async Task RemoveRecipeFromCacheAsync(string clientId)
    {
        await RemoveRecipeFromCacheAsync(new[] {clientId});
    }

    /// <summary>
    /// Removes each listed recipe from the cached meal and from the dictionary; an id missing from
    /// the cached meal is skipped and its view model is left in the dictionary.
    /// </summary>
    public async Task RemoveRecipeFromCacheAsync(params string[] clientIds)
    {
        var userMeal = await GetUserMealFromCacheAsync();
        foreach (var clientId in clientIds)
        {
            var currentRecipeIndex = userMeal?.Recipes?.FindIndex(r => r.ClientId.Equals(clientId)) ?? -1;
            if (currentRecipeIndex >= 0)
            {
                userMeal.Recipes.RemoveAt(currentRecipeIndex);
                RemoveRecipeViewModels(clientId);
            }
        }

        // The meal is written back even when nothing was removed; when no meal was cached this
        // writes null and a count of zero.
        await InsertUserMealIntoCacheAsync(userMeal);
    }

    public async Task InsertUserMealIntoCacheAsync(UserMeal userMeal)
    {
        try
        {
            // The meal and its total quantity are stored as two entries so the count can be read
            // at startup without loading the whole meal.
            await LocalCache.InsertObjectAsync("CartMeal", userMeal, CartItemsExpiry)
                .ConfigureAwait(false);
            // The count is the sum of quantities, not the number of recipes: two recipes with
            // quantities 3 and 1 store 4; a null meal or recipe list stores 0.
            await LocalCache.InsertObjectAsync("CartMealRecipeCount",
                    userMeal?.Recipes?.Sum(r => r.Quantity) ?? 0, CartItemsExpiry)
                .ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }
    }

    public async Task<UserMeal> GetUserMealFromCacheAsync()
    {
        UserMeal userMeal = null;
        try
        {
            // The fetch delegate returns null, so a missing or expired entry reads as no cart
            // rather than creating one.
            userMeal = await LocalCache.GetOrFetchObjectAsync<UserMeal>("CartMeal",
                () => Task.FromResult<UserMeal>(null)).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }

        return userMeal;
    }

    public async Task<int> GetUserMealRecipeCountAsync()
    {
        var count = 0;
        try
        {
            // Falls back to 0 when the entry is missing or the read fails, which
            // LoadShoppingCartAtAppStartAsync treats as an empty cart.
            count = await LocalCache.GetOrFetchObjectAsync("CartMealRecipeCount",
                    () => Task.FromResult(0))
                .ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }

        return count;
    }

    #endregion

    #region PickupInfo

    /// <summary>
    /// Each pickup setter follows the same read-modify-write on the cached OrderPickupInfo,
    /// starting from an empty one when none is cached, and also sets the matching in-memory
    /// property.
    /// </summary>
    public async Task SaveLocationAsync(IUnitLocationService location)
    {
        var pickupInfo = await GetOrderPickupInfoAsync();
        if (pickupInfo == null)
            pickupInfo = new OrderPickupInfo();

        pickupInfo.Location = location.Location;
        PickupLocation = location;
        await SaveOrderPickupInfoAsync(pickupInfo);
    }

    public async Task SavePickupTypeAsync(PickupTypeViewModel pickupType)
    {
        var pickupInfo = await GetOrderPickupInfoAsync();
        if (pickupInfo == null)
            pickupInfo = new OrderPickupInfo();

        // A null view model is stored as Undefined, which GetCachedPickupType then reads back as
        // no pickup type.
        pickupInfo.PickupType = pickupType?.PickupType ?? Dtos.PickupType.Undefined;
        PickupType = pickupType;

        await SaveOrderPickupInfoAsync(pickupInfo);
    }

    public async Task SavePickupTimeAsync(PickupTimeRangeViewModel pickupTime)
    {
        var pickupInfo = await GetOrderPickupInfoAsync();
        if (pickupInfo == null)
            pickupInfo = new OrderPickupInfo();

        // Only the start time of the range is persisted; GetCachedPickupTimeAsync later matches it
        // back against the available ranges.
        pickupInfo.PickupDateTimeUtc = pickupTime?.StartTimeUtc;
        PickupTime = pickupTime;

        await SaveOrderPickupInfoAsync(pickupInfo);
    }

    public async Task SaveForScheduleOrderOnlyAsync(bool forScheduleOrderOnly)
    {
        var pickupInfo = await GetOrderPickupInfoAsync();
        if (pickupInfo == null)
            pickupInfo = new OrderPickupInfo();

        pickupInfo.ForScheduleOrderOnly = forScheduleOrderOnly;
        ForScheduleOrderOnly = forScheduleOrderOnly;

        await SaveOrderPickupInfoAsync(pickupInfo);
    }

    /// <summary>
    /// Resolves an IUnitLocationService from the service provider and seeds it with the cached
    /// location, so PickupLocation is available after a restart.
    /// </summary>
    public async Task<IUnitLocationService> GetCachedUnitLocation()
    {
        var pickupInfo = await GetOrderPickupInfoAsync();
        if (pickupInfo?.Location == null)
            return null;

        var pickupLocation = GetProvider<IUnitLocationService>();
        pickupLocation.SetLocation(pickupInfo?.Location);
        PickupLocation = pickupLocation;
        return pickupLocation;
    }

    public async Task<PickupTypeViewModel> GetCachedPickupType()
    {
        var pickupInfo = await GetOrderPickupInfoAsync();
        // A stored Undefined type means none was chosen; with no cached info at all, the
        // null-conditional chain below yields null and PickupType is cleared.
        if (pickupInfo != null && pickupInfo.PickupType == Dtos.PickupType.Undefined)
            return null;

        // PickupLocation is passed in, so the location must be restored before this runs, as
        // LoadShoppingCartAtAppStartAsync does.
        var pickupType = pickupInfo?.PickupType.GetPickupTypeViewModel(PickupTypeItems, PickupLocation);
        PickupType = pickupType;
        return pickupType;
    }
    /// <summary>
    /// Restores the pickup time only if the stored start time matches one of the ranges now
    /// offered.
    /// </summary>
    public async Task<PickupTimeRangeViewModel> GetCachedPickupTimeAsync(List<PickupTimeRangeViewModel> pickupTimeRangeViewModels)
    {
        // An empty or null list of ranges returns null without touching the cache.
        if (pickupTimeRangeViewModels?.Any() != true)
            return null;

        // This local shadows the orderPickupInfo field; the value comes from the cache.
        var orderPickupInfo = await GetOrderPickupInfoAsync();

        if (orderPickupInfo?.PickupDateTimeUtc.HasValue != true)
            return null;

        var matchingPickupTime =
            pickupTimeRangeViewModels.FirstOrDefault(ptr =>
                ptr.StartTimeUtc.IsMatch(orderPickupInfo.PickupDateTimeUtc.Value));

        // A stored time that no longer matches any offered range is cleared from the cache, so it
        // is not offered again on the next read.
        if (matchingPickupTime is null)
            await SavePickupTimeAsync(default(PickupTimeRangeViewModel));

        PickupTime = matchingPickupTime;
        return matchingPickupTime;
    }

    /// <summary>
    /// Returns null when nothing is cached or the read fails, so every caller must handle a null
    /// result.
    /// </summary>
    public async Task<OrderPickupInfo> GetOrderPickupInfoAsync()
    {
        OrderPickupInfo pickupInfo = null;
        try
        {
            pickupInfo = await LocalCache.GetOrFetchObjectAsync<OrderPickupInfo>("OrderPickupInfo",
                () => Task.FromResult<OrderPickupInfo>(null)).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }

        return pickupInfo;
    }

    public async Task SaveOrderPickupInfoAsync(OrderPickupInfo pickupInfo)
    {
        try
        {
            // A null pickupInfo is stored as given; ClearCacheAsync passes an empty instance
            // instead.
            await LocalCache.InsertObjectAsync("OrderPickupInfo", pickupInfo, CartItemsExpiry)
                .ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }
    }

    #endregion

    #region Delivery Address

    public async Task<ExpandedDeliveryAddressResponse> GetDeliveryAddressAsync()
    {
        ExpandedDeliveryAddressResponse deliveryAddress = null;
        try
        {
            // Missing entries read as null through the fetch delegate, as with the other cached
            // cart data.
            deliveryAddress = await LocalCache.GetOrFetchObjectAsync<ExpandedDeliveryAddressResponse>(
                "deliveryaddress", () => Task.FromResult<ExpandedDeliveryAddressResponse>(null)).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }

        return deliveryAddress;
    }

    public async Task SaveDeliveryAddressAsync(ExpandedDeliveryAddressResponse expandedDeliveryAddress)
    {
        try
        {
            await LocalCache.InsertObjectAsync("deliveryaddress", expandedDeliveryAddress, CartItemsExpiry)
                .ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }
    }

    #endregion

    /// <summary>
    /// The full quote data is kept only in memory in OrderDeliveryInfo; only the address is
    /// persisted, so after a restart the quote must be fetched again.
    /// </summary>
    public async Task SaveOrderDeliveryInfoAsync(DeliveryQuoteResponse previousAsapQuoteResponse,
        DeliveryQuoteRequest deliveryQuoteRequest, ExpandedDeliveryAddressResponse deliveryAddress,
        DeliveryQuoteResponse deliveryQuoteResponse)
    {
        OrderDeliveryInfo = new OrderDeliveryInfo(previousAsapQuoteResponse, deliveryQuoteRequest, deliveryAddress,
            deliveryQuoteResponse);

        await SaveDeliveryAddressAsync(deliveryAddress);
    }

    #region Insert/Get AddToCartTagsItems

    public async Task AddToCartTagsItemsAsync(Dictionary<string, AnalyticsTag> items)
    {
        try
        {
            await LocalCache.InsertObjectAsync("AddToCartTags", items, CartItemsExpiry)
                .ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }
    }

    public async Task<Dictionary<string, AnalyticsTag>> GetAddToCartTagsItemsAsync()
    {
        Dictionary<string, AnalyticsTag> items = null;
        try
        {
            // A missing entry reads as an empty dictionary, but a failed read returns null, so
            // callers should handle both.
            items = await LocalCache.GetOrFetchObjectAsync("AddToCartTags",
                () => Task.FromResult(new Dictionary<string, AnalyticsTag>())).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }

        return items;
    }

    #endregion

    /// <summary>
    /// Resets every in-memory cart property, then overwrites the cached meal, pickup info and
    /// delivery address; the add-to-cart tags entry is not touched here.
    /// </summary>
    public async Task ClearCacheAsync()
    {
        try
        {
            orderPickupInfo = new OrderPickupInfo();

            recipeViewModelsCollection?.Clear();
            PickupInfo = default;
            PickupLocation = default;
            PickupTime = default;
            PaymentMethod = default;
            PickupType = default;
            PickupLocation = default;
            OrderDeliveryInfo = default;
            Status = CartStatus.Empty;
            TipAmount = default;
            // Writing a null meal also stores a recipe count of zero through
            // InsertUserMealIntoCacheAsync.
            await InsertUserMealIntoCacheAsync(default).ConfigureAwait(false);
            await SaveOrderPickupInfoAsync(orderPickupInfo).ConfigureAwait(false);
            await SaveDeliveryAddressAsync(default).ConfigureAwait(false);
            // The idempotency key is reset last, so the next checkout starts with a new key after
            // the cart is cleared.
            await ResetIdempotencyKeyAsync().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }
    }
    public Task ResetIdempotencyKeyAsync()
    {
        return idempotencyService.ResetIdempotencyKeyAsync();
    }

    /// <summary>
    /// Restores location before pickup type because GetCachedPickupType needs PickupLocation; the
    /// recipe view models are not reloaded here.
    /// </summary>
    public async Task LoadShoppingCartAtAppStartAsync()
    {
        var count = await GetUserMealRecipeCountAsync();
        await GetCachedUnitLocation();
        await GetCachedPickupType();
        // Only a positive count moves the status out of Empty; otherwise the status stays as it
        // was.
        if (count > 0)
            Status = CartStatus.PendingCheckout;
    }

    public async Task RemoveDiscountedRecipesFromCart()
    {
        var discountedRecipes = RecipeViewModels.Where(x => x.UseReward || x.OfferAttached);
        // Returns early when no recipe uses a reward or has an offer attached; otherwise those
        // recipes are removed from both the cache and the dictionary.
        if (discountedRecipes != null && !discountedRecipes.Any())
            return;

        await RemoveRecipeFromCacheAsync(discountedRecipes?.Select(r => r.ClientId)?.ToArray());
    }

    /// <summary>
    /// Reads the cached meal rather than the view models, so it reflects what is persisted.
    /// </summary>
    public async Task<bool> IsOversizeAsync()
    {
        var userMeal = await GetUserMealFromCacheAsync();
        if (userMeal == null)
            return false;

        return userMeal.Recipes?.Any(x => x.IsOversize) ?? false;
    }

    public bool IsEmptyStatus => Status.Equals(CartStatus.Empty);
    public OrderPickupInfo PickupInfo { get; set; }
    public IUnitLocationService PickupLocation { get; private set; }
    public PickupTypeViewModel PickupType { get; set; }
    public PickupTimeRangeViewModel PickupTime { get; set; }
    public PaymentMethodViewModel PaymentMethod { get; set; }
    public bool ForScheduleOrderOnly { get; private set; }

    /// <summary>
    /// Sums QuantityPrice over the in-memory view models; an empty cart gives 0.
    /// </summary>
    public decimal SubTotal => RecipeViewModels?.Sum(r => r.QuantityPrice) ?? decimal.Zero;

    public OrderTotal OrderTotal => GetOrderTotal();

    /// <summary>
    /// A null pickup type counts as not delivery.
    /// </summary>
    public bool IsDelivery => PickupType?.IsDelivery ?? false;

    public bool IsTippingAllowed => OrderDeliveryInfo?.DeliveryQuoteResponse?.IsTippingAllowed == true;
    public OrderDeliveryInfo OrderDeliveryInfo { get; set; }
    public decimal? TipAmount { get; set; }
    public PickupTypeItems PickupTypeItems { get; private set; }

    /// <summary>
    /// Builds the total from the in-memory state: subtotal, the location's tax rate, delivery quote
    /// fees when delivering, then any location fees.
    /// </summary>
    private OrderTotal GetOrderTotal()
    {
        var orderTotal = new OrderTotal
        {
            SubTotal = SubTotal,
            TaxRate = PickupLocation?.GetEffectiveTaxRate()
        };

        var serviceFees = new List<ServiceFee>();
        // Delivery adds the quote's delivery fee, its service fee and, only when tipping is
        // allowed and a tip was set, a tip entry whose taxability comes from the quote.
        if (IsDelivery)
        {
            var deliveryQuoteResponse = OrderDeliveryInfo?.DeliveryQuoteResponse;
            if (deliveryQuoteResponse?.DeliveryFee != null)
                serviceFees.Add(deliveryQuoteResponse.DeliveryFee);

            if (deliveryQuoteResponse?.ServiceFee != null)
                serviceFees.Add(deliveryQuoteResponse.ServiceFee);

            if (deliveryQuoteResponse?.IsTippingAllowed == true)
            {
                if (TipAmount.HasValue)
                    serviceFees.Add(ServiceFee.GetTip(TipAmount.Value, deliveryQuoteResponse.IsTipTaxable));
            }

            orderTotal.ServiceFees = serviceFees;
        }

        // Location fees are combined with the delivery fees collected above, using PickupInfo's
        // time, not the cached pickup info.
        var locationFees = PickupLocation?.Location?.Fees;
        if (locationFees != null && locationFees.Any())
        {
            orderTotal.ServiceFees = orderTotal.GetLocationServiceFees(
                locationFees,
                serviceFees,
                PickupInfo?.PickupDateTimeUtc,
                PickupType?.PickupType ?? (IsDelivery ? Dtos.PickupType.DineInTableservice : Dtos.PickupType.DineIn));
        }
        else if (!IsDelivery)
            orderTotal.ServiceFees = null;

        return orderTotal;
    }

    public bool IsRewardInCart(string rewardUniqueId)
    {
        // Matches the reward id against ClientId among recipes that use a reward.
        return RewardRecipeViewModels?.FirstOrDefault(x => x.ClientId == rewardUniqueId) != default;
    }

    public bool HasOfferInCart()
    {
        return OfferRecipeViewModels != null && OfferRecipeViewModels?.Count > 0;
    }

    /// <summary>
    /// Detaches every offer from the cached meal and returns the recipes it changed; nothing
    /// happens unless the in-memory cart shows an attached offer.
    /// </summary>
    public async Task<List<MealRecipe>> RemoveOfferFromCartAsync()
    {
        var meals = new List<MealRecipe>();
        if (HasOfferInCart())
        {
            var userMeal = await GetUserMealFromCacheAsync();
            foreach (var meal in userMeal?.Recipes ?? Enumerable.Empty<MealRecipe>())
            {
                if (meal.OfferId.HasValue)
                {
                    meal.OfferId = default;
                    meals.Add(meal);
                }
            }

            // The cache is rewritten only when at least one recipe lost its offer.
            if (meals.Count > 0)
                await InsertUserMealIntoCacheAsync(userMeal);
        }

        return meals;
    }

    /// <summary>
    /// When any offer fails validation, all offers are removed from the cached meal, not only the
    /// failing one, and the matching view models are detached and returned for the caller to
    /// refresh.
    /// </summary>
    public async Task<List<RecipeViewModel>> RemoveInvalidOfferFromCartAsync()
    {
        var affectedRecipes = new List<RecipeViewModel>();
        if (HasOfferInCart() && !ValidateOffers())
        {
            foreach (var meal in await RemoveOfferFromCartAsync())
            {
                var recipeViewModel = RecipeViewModels.FirstOrDefault(x => x.ClientId == meal.ClientId);
                if (recipeViewModel != null)
                {
                    recipeViewModel.Offer = null;
                    recipeViewModel.OfferAttached = false;
                    affectedRecipes.Add(recipeViewModel);
                }
            }
        }

        return affectedRecipes;
    }

    public bool HasRewardsInCart()
    {
        return RewardRecipeViewModels != null && RewardRecipeViewModels?.Count > 0;
    }

    public bool ValidateOffers() => ValidateOffers(Array.Empty<string>());
    /// <summary>
    /// A recipe fails the cart only when its own ValidateOffer and the cart-wide check below both
    /// fail; a null exclusion list excludes nothing.
    /// </summary>
    public bool ValidateOffers(string[] excludeMealClientIds)
    {
        foreach (var recipeViewModel in RecipeViewModels)
            if (excludeMealClientIds is null || !excludeMealClientIds.Any(s => string.Equals(recipeViewModel.ClientId, s)))
                if (recipeViewModel.Offer != null && !recipeViewModel.ValidateOffer() &&
                    !ValidateOffer(recipeViewModel.Offer, excludeMealClientIds))
                    return false;

        return true;
    }

    public bool ValidateOffer(Offer offer) => ValidateOffer(offer, Array.Empty<string>());
    /// <summary>
    /// Builds the filter from the non-excluded in-memory recipes, one category entry per recipe,
    /// each holding its parent recipe with a single child; for example, three recipes with one
    /// excluded give two category entries, which the offer then checks.
    /// </summary>
    public bool ValidateOffer(Offer offer, string[] excludeMealClientIds)
    {
        var offerFilterItems = new OfferFilterItems
            {Categories = new OfferRecipeCategories()};

        foreach (var recipeViewModel in RecipeViewModels)
        {
            if (excludeMealClientIds is null || !excludeMealClientIds.Any(s => string.Equals(recipeViewModel.ClientId, s)))
            {
                offerFilterItems.Categories.Add(new OfferRecipeCategory
                {
                    CategoryId = recipeViewModel.CategoryId,
                    Recipes = new List<OfferParentRecipe>
                    {
                        new()
                        {
                            RecipeId = recipeViewModel.ParentRecipeId,
                            ChildRecipes = new List<OfferChildRecipe>
                            {
                                new()
                                {
                                    ChildRecipeId = recipeViewModel.Id,
                                    AttachToOffer = recipeViewModel.OfferAttached
                                }
                            }
                        }
                    }
                });
            }
        }

        return offer.Validate(offerFilterItems);
    }
}
