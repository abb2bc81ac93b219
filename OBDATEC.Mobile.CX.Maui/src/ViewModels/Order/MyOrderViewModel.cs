/*
 * Builds the order review screen: it reads the saved meal, location and pickup choice from the
 * cart cache, turns each recipe into a cart row with an availability warning, and shows the
 * totals. The cache state service runs LoadDataAsync when the page initializes and is reset when
 * the page disappears, so every visit rebuilds the rows. Row commands change quantities, toggle
 * Whatasize, edit, remove or favorite the order, and each change recomputes the totals. Checkout
 * runs a chain of validators that stops at the first failure. Each failing validator shows its own
 * dialog and may itself navigate to editing, a new location or the next screen. When every check
 * passes, NavigateToNextScreenAsync routes guests, gift-card payers and signed-in users to their
 * next page.
 */
using System.Text;
using System.Text.RegularExpressions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Analytics;
using OBDATEC.Mobile.CX.Maui.Services.Application;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Favorite;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Menu;
using OBDATEC.Mobile.CX.Maui.Services.Order;
using OBDATEC.Mobile.CX.Maui.Services.Payment;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Dialog;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.Validations;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Benefits;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Templates;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;
using OBDATEC.Mobile.CX.Maui.Views;
using OBDATEC.Mobile.CX.Maui.Views.Order;
using OBDATEC.Mobile.CX.Maui.Views.Order.Templates;
using OBDATEC.Mobile.CX.Util;
using OrderTotal = OBDATEC.Mobile.CX.Dtos.Pricing.OrderTotal;
using PickupType = OBDATEC.Mobile.CX.Dtos.PickupType;
using RecipeType = OBDATEC.Mobile.CX.Dtos.RecipeType;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order;

public partial class MyOrderViewModel : BaseOrderViewModel
{
    private readonly IMenuService menuService;
    private readonly ICacheStateService cacheStateService;
    private readonly IPaymentMethodService paymentMethodService;
    private readonly ILocationsService locationsService;
    private readonly IApplicationService applicationService;
    private readonly IFavoritesService favoritesService;
    private readonly IOrderService orderService;
    private readonly IFacebookTrackingService facebookTrackingService;
    /// <summary>
    /// Starts out null; ApplyQueryAttributes sets it from navigation, and LoadDataAsync replaces it
    /// with the cart's pickup location whenever the two ids differ.
    /// </summary>
    private IUnitLocationService unitLocation;
    /// <summary>
    /// Comes from the "MealContext" query key, and EditItemAsync replaces it with a fresh context.
    /// LoadDataAsync reads its replacement client id once and then clears it.
    /// </summary>
    private MealContext context;
    /// <summary>
    /// Created once in the constructor and passed to the pickup, guest-checkout and payment pages.
    /// Its PickupTimes are set by LoadDataAsync and overwritten by LoadPickupTimesAsync whenever
    /// that call returns any ranges.
    /// </summary>
    private PickupTimeContext pickupTimeContext;
    /// <summary>
    /// The cached meal behind the rows. LoadDataAsync and UpdateQuantityAsync refresh it, the
    /// favorite flows change it in place, and GetUnpublishedRecipeItemsAsync looks up
    /// customizations in it by client id.
    /// </summary>
    private UserMeal userMeal;
    /// <summary>
    /// The last totals taken from the cart by UpdateOrderTotalAsync. Its line items feed the pickup
    /// time lookup in LoadDataAsync, and ValidateLargeOrderAsync reads it to pick the large-order
    /// rule.
    /// </summary>
    private OrderTotal orderTotal;
    /// <summary>
    /// Set by PopulatePaymentForShoppingCartAsync, then read by NavigateToNextScreenAsync and
    /// isShowPaymentScreen during the same checkout pass.
    /// </summary>
    private bool isGiftCardOnly;
    private bool showPaymentScreen;
    /// <summary>
    /// Mirrors the cart's OrderTotal.Total. It is also the amount handed to the payment service and
    /// compared with the gift card balance.
    /// </summary>
    [ObservableProperty] private decimal total;
    [ObservableProperty] private string favoriteName;
    [ObservableProperty] private bool isFavorite;
    [ObservableProperty] private bool isCartEmpty;
    [ObservableProperty] private bool isDelivery;
    [ObservableProperty] private string address;
    [ObservableProperty] private bool isItemDetailsExpanded;
    [ObservableProperty] private string taxDisclaimer;
    /// <summary>
    /// True for guests. Set on every InitializeAsync from the authentication state, so the banner
    /// disappears once the user signs in.
    /// </summary>
    [ObservableProperty] private bool showGuestRewardBanner;
    /// <summary>
    /// Points a guest would earn, floored to a whole number from the subtotal.
    /// CalculateGuestEarnPointsAsync leaves it untouched for signed-in users.
    /// </summary>
    [ObservableProperty] private int guestEarnPoints;

    /// <summary>
    /// Scratch list that LoadDataAsync clears and refills on every load before handing it to the
    /// bound collection in one AddRange call.
    /// </summary>
    private List<CartItemViewModel> cartItemViewModelList = [];
    /// <summary>
    /// Starts with one loading placeholder row, so the list has skeleton content before the cached
    /// meal has been read.
    /// </summary>
    private RangeObservableCollection<CartItemViewModel> cartItemViewModels = [..GetMockCartItemViewModel()];
    public RangeObservableCollection<CartItemViewModel> CartItemViewModels => cartItemViewModels;

    /// <summary>
    /// Starts with zeroed subtotal and tax rows until PopulateOrderTotal supplies the real line
    /// items.
    /// </summary>
    private RangeObservableCollection<TotalItemViewModel> totalItemViewModels = [..GetMockTotalItemViewModel()];
    public RangeObservableCollection<TotalItemViewModel> TotalItemViewModels => totalItemViewModels;

    /// <summary>
    /// Pickup date, time and type read from the cart during LoadDataAsync. Availability checks use
    /// its pickup time, falling back to now, and the checkout routing uses its pickup type.
    /// </summary>
    private OrderPickupInfo orderPickupInfo;

    public MyOrderViewModel(IMenuService menuService, IPaymentMethodService paymentMethodService,
        ILocationsService locationsService, IApplicationService applicationService, IFavoritesService favoritesService, IOrderService orderService, 
        ICacheStateService cacheStateService, IFacebookTrackingService facebookTrackingService)
    {
        this.menuService = menuService;
        this.paymentMethodService = paymentMethodService;
        this.locationsService = locationsService;
        this.applicationService = applicationService;
        this.favoritesService = favoritesService;
        this.orderService = orderService;
        this.cacheStateService = cacheStateService;
        this.facebookTrackingService = facebookTrackingService;
        // The cache state service calls back into LoadDataAsync and SetIsBusyAsync, so loading
        // runs through LoadFromCacheAsync rather than being called directly. With CatchExceptions
        // set, errors in that load are caught by the service instead of reaching the page.
        this.cacheStateService.InternalLoadAsync = LoadDataAsync;
        this.cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
        this.cacheStateService.CatchExceptions = true;

        pickupTimeContext = new PickupTimeContext();
    }

    /// <summary>
    /// Runs on each appearance. Resetting an already loaded cache makes LoadFromCacheAsync run
    /// LoadDataAsync again instead of keeping stale rows. The delivery limit check comes after the
    /// load so that it sees the freshly read subtotal.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        ShowGuestRewardBanner = !IsAuthenticated;
        if (cacheStateService.CacheLoaded)
        {
            cacheStateService.Reset();
        }

        await cacheStateService.LoadFromCacheAsync();
        await ValidateDeliveryLimitAsync();
        FirebaseAnalytics.TrackScreenView(AnalyticsScreen.MyOrder, unitLocation?.Unit);
    }

    /// <summary>
    /// Persists the navigation values into the cart. The location is saved first because the meal
    /// can only be saved with a location id; a "UserMealInfo" value that arrives without any
    /// location, from this query or an earlier one, is ignored. The query is cleared so the same
    /// values are not applied again on a later visit.
    /// </summary>
    public override async void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query?.TryGetValue("MealContext", out var mealContextObject) ?? false)
        {
            context = mealContextObject as MealContext;
        }

        if (query?.TryGetValue("UnitLocationService", out var unitLocationServiceObject) ?? false)
        {
            unitLocation = unitLocationServiceObject as IUnitLocationService;

            // The cart's location is updated here as well, so LoadDataAsync, which prefers
            // ShoppingCart.PickupLocation, ends up with the same location.
            await ShoppingCart.SaveLocationAsync(unitLocation);
        }

        if (query?.TryGetValue("PickupTypeViewModel", out var pickupTypeViewModelObject) ?? false)
        {
            var pickupTypeViewModel = pickupTypeViewModelObject as PickupTypeViewModel;
            await ShoppingCart.SavePickupTypeAsync(pickupTypeViewModel);
        }

        if ((query?.TryGetValue("UserMealInfo", out var userMealInfo) ?? false) && unitLocation != null)
        {
            await ShoppingCart.SaveUserMealAsync((UserMealInfo)userMealInfo, unitLocation.Id);
        }

        query.Clear();
    }

    /// <summary>
    /// Resetting here pairs with the reset in InitializeAsync, so the next visit reloads from the
    /// cache.
    /// </summary>
    public override async Task DisappearAsync()
    {
        await base.DisappearAsync();
        cacheStateService.Reset();
    }

    /// <summary>
    /// Main load: it refreshes location, pickup info, meal and delivery details from the cart, then
    /// expands every meal recipe and builds one row for each. After that it computes the totals,
    /// loads pickup times and runs the page-load validators. The fromCache flag comes from the
    /// cache state service and is passed on to IsAvailableAsync.
    /// </summary>
    private async Task LoadDataAsync(bool fromCache)
    {
        await SetIsBusyAsync(true);

        var unitResponse = await ShoppingCart.GetCachedUnitLocation();

        // The cart's pickup location wins over a location passed in earlier. For example, if the
        // query carried location 12 but the cart now holds 15, location 15 is used from here on.
        if (unitLocation == null || unitLocation?.Id != ShoppingCart.PickupLocation.Id)
        {
            unitLocation = ShoppingCart.PickupLocation;
        }

        orderPickupInfo = await ShoppingCart.GetOrderPickupInfoAsync();

        userMeal = await ShoppingCart.GetUserMealFromCacheAsync();
        await ShoppingCart.GetCachedPickupType();

        IsDelivery = ShoppingCart.IsDelivery;
        await GetDeliveryQuoteAsync();

        // A client id stored here marks a row the user chose to replace. The old recipe is dropped
        // from the cache, and the id is cleared so that a later reload does not remove something
        // again.
        if (!string.IsNullOrEmpty(context?.ClientIdForReplaceUnavailableRecipe))
        {
            await ShoppingCart.RemoveRecipeFromCacheAsync(context?.ClientIdForReplaceUnavailableRecipe);
            context.ClientIdForReplaceUnavailableRecipe = null;
        }

        IsFavorite = userMeal.IsFavorite;
        FavoriteName = userMeal.FavoriteName;

        var locationId = unitLocation?.Id ?? -1;

        // With no valid location (the -1 fallback) or an empty meal, the method stops here, before
        // any rows, totals or pickup times are built.
        if (locationId < 1 || !(userMeal?.Recipes?.Any() ?? false))
        {
            return;
        }

        var recipeIds = userMeal.Recipes?.Select(x => x.RecipeId).ToArray();
        var expandedRecipes = await menuService.GetChildRecipes(locationId, false, recipeIds?.ToArray());

        // Recipes that the child-recipe lookup did not return are fetched separately. For example,
        // ids [1,2,3] with expanded results [1,3] leave [2], which GetRecipesByIdAsync loads as
        // basic info.
        var specialRecipeIds = recipeIds?.Except(expandedRecipes?.Recipes?.Where(r => r != null)?.Select(x => x.Id) ?? Enumerable.Empty<int>());

        var missingRecipes = new List<OrderRecipeBasicInfo>();

        if (specialRecipeIds != null && specialRecipeIds.Any())
        {
            missingRecipes = await menuService.GetRecipesByIdAsync(specialRecipeIds.ToArray());
        }

        // Availability is judged at the chosen pickup time, or at the current time when none is
        // cached.
        var pickupTime = orderPickupInfo.PickupDateTime() ?? DateTime.Now;

        // A single item is shown expanded; with several items every row starts collapsed.
        var isMultipleRecipes = userMeal.Recipes.Count > 1;

        cartItemViewModelList.Clear();

        foreach (var mealRecipe in userMeal.Recipes)
        {
            // Returns null when the recipe is neither expanded nor among the missing recipes; such
            // a recipe gets no row.
            var recipeViewModel = await GetRecipeViewModelAsync(locationId, mealRecipe, expandedRecipes, missingRecipes);

            if (recipeViewModel == null)
            {
                continue;
            }

            // Registers the view model with the cart. Checkout validators and the Whatasize
            // command work from ShoppingCart.RecipeViewModels, not from the rows.
            ShoppingCart.AddOrUpdateRecipeViewModels(recipeViewModel);
            CartItemViewModel cartItemViewModel = null;

            // A recipe known only by basic info is not sold at this location. Its row has no price
            // or customizations, and ValidateRecipeOnSelectedLocationAsync looks for the
            // IsMissingRecipe flag at checkout.
            if (recipeViewModel.IsMissingRecipe)
            {
                cartItemViewModel = new CartItemViewModel
                {
                    RecipeId = recipeViewModel.Id,
                    ClientId = recipeViewModel.ClientId,
                    Title = recipeViewModel.Name,
                    ImageUrl = recipeViewModel.ImageUrl,
                    IsAvailable = false,
                    WarningMessage = "This item isn't available at this location.",
                    IsMissingRecipe = true
                };
                cartItemViewModelList.Add(cartItemViewModel);
                continue;
            }

            // An empty string means available; any other text becomes the row's warning and marks
            // it unavailable.
            var unavailableItemsMessage = await IsAvailableAsync(recipeViewModel, pickupTime, fromCache);

            cartItemViewModel = GetAvailableCartItemViewModel(recipeViewModel, isMultipleRecipes, unavailableItemsMessage);
            cartItemViewModelList.Add(cartItemViewModel);
        }

        CartItemViewModels.AddRange(cartItemViewModelList, true);
        await UpdateOrderTotalAsync();

        // Times are first loaded as immediate, then filtered against the cart recipes for
        // breakfast. The cart then reconciles its cached pickup time against the filtered ranges.
        var pickupTimeRanges =
            await locationsService.GetPickupTimeRangesAsync(locationId, orderTotal.LineItems, isImmediate: true);

        var filteredPickupTimeRanges = pickupTimeRanges.FilterPickupTimeRageViewModelsForBreakfast(ShoppingCart.RecipeViewModels, unitLocation);
        pickupTimeContext.PickupTimes = filteredPickupTimeRanges;
        await ShoppingCart.GetCachedPickupTimeAsync(filteredPickupTimeRanges);

        if (IsAuthenticated)
        {
            await ShowPageLoadValidationAsync();
            return;
        }

        await ShowPageLoadValidationAsync();
    }

    /// <summary>
    /// Copies a recipe view model into a cart row. Availability comes only from the message: null
    /// or empty gives IsAvailable true with no warning. The offer is carried over only when one is
    /// attached.
    /// </summary>
    private CartItemViewModel GetAvailableCartItemViewModel(RecipeViewModel recipeViewModel, bool isMultipleRecipes,  string unavailableItemsMessage)
    {
        return new CartItemViewModel
        {
            RecipeId = recipeViewModel.Id,
            ClientId = recipeViewModel.ClientId,
            ParentRecipeId = recipeViewModel.ParentRecipeId,
            UseMealBuilder = recipeViewModel.UseMealBuilder,
            Title = recipeViewModel.DisplayParentRecipeName,
            SubTitle = recipeViewModel.DisplaySubTitle,
            Calories = recipeViewModel.Calories,
            Quantity = recipeViewModel.Quantity,
            Price = recipeViewModel.Price,
            Includes = recipeViewModel.WhatsOnItSummaryDescriptions,
            SidesAndDrinks = recipeViewModel.DrinkOrSideSummaryDescriptions,
            IsWhatasizeAvailable = recipeViewModel.IsWhatasizeAvailable,
            ImageUrl = recipeViewModel.ImageUrl,
            ShouldExpanded = !isMultipleRecipes,
            IsAvailable = string.IsNullOrEmpty(unavailableItemsMessage),
            WarningMessage = unavailableItemsMessage,
            IsWhatasized = recipeViewModel.IsWhatasized,
            IsWhatasizable = recipeViewModel.IsWhatasizable,
            IsRewardRecipe = recipeViewModel.UseReward,
            IsOfferRecipe = recipeViewModel.OfferAttached,
            Offer = recipeViewModel.OfferAttached ? recipeViewModel.Offer : null,
            CanEdit = true
        };
    }

    /// <summary>
    /// Busy is turned off here only when all three page-load checks pass.
    /// </summary>
    private async Task ShowPageLoadValidationAsync()
    {
        if (await ValidationOnPageLoadAsync())
        {
            await SetIsBusyAsync(false);
        }
    }

    /// <summary>
    /// Looks the meal recipe up by id among the expanded recipes. On a match it builds a full view
    /// model, loads the saved customizations for the location and fills the display title and
    /// subtitle. Otherwise it falls back to the basic info of a missing recipe, keeping the meal's
    /// client id so the row can still be removed or replaced.
    /// </summary>
    private async Task<RecipeViewModel> GetRecipeViewModelAsync(int locationId, MealRecipe mealRecipe, ExpandedOrderRecipes orderRecipes, List<OrderRecipeBasicInfo> missingRecipes)
    {
        var expandedRecipe = orderRecipes?.Recipes?.FirstOrDefault(r => r != null && r.Id.Equals(mealRecipe.RecipeId));

        if (expandedRecipe == null)
        {
            var mealRecipeInfo = missingRecipes?.FirstOrDefault(mr => mr.RecipeId == mealRecipe.RecipeId);
            return mealRecipeInfo != null ?  new RecipeViewModel(mealRecipeInfo, mealRecipe.ClientId) : null;
        }

        RecipeViewModel recipeViewModel = new RecipeViewModel(expandedRecipe, orderRecipes.Ingredients, isBuildWithDefaultItems: false, useMealBuilder: mealRecipe.UseMealBuilder);
        await recipeViewModel.LoadCustomizationsAsync(locationId, mealRecipe);
        (string? displayParentRecipeName, string? displaySubTitle) titles = recipeViewModel.GetTitles();
        recipeViewModel.DisplayParentRecipeName = titles.displayParentRecipeName;
        recipeViewModel.DisplaySubTitle = titles.displaySubTitle;

        return recipeViewModel;
    }

    /// <summary>
    /// Reads the totals already computed by the cart and rebuilds the line rows. Tapping the tip
    /// row calls NavigateToTipViewAsync. The returned value is stored by UpdateOrderTotalAsync for
    /// later pickup and large-order checks.
    /// </summary>
    private OrderTotal PopulateOrderTotal()
    {
        var orderTotal = ShoppingCart.OrderTotal;

        Total = orderTotal.Total;

        var calculatedTotal = new List<TotalItemViewModel>();

        calculatedTotal.PopulateTotalItems(orderTotal.LineItems, NavigateToTipViewAsync);

        TotalItemViewModels.AddRange(calculatedTotal, true);

        TaxDisclaimer = orderTotal.LineItems.TaxDisclaimer;

        return orderTotal;
    }

    /// <summary>
    /// Guests only. For example, a subtotal of 12.75 with a multiplier of 10 gives 127.5, which
    /// floors to 127 points.
    /// </summary>
    private async Task CalculateGuestEarnPointsAsync(OrderTotal orderTotal)
    {
        if (IsAuthenticated)
        {
            return;
        }

        var config = await applicationService.GetOrderConfigAsync();
        var multiplier = config.OrderTotalToPointsMultiplier;
        var calculatedPoints = orderTotal.SubTotal * multiplier;
        GuestEarnPoints = Convert.ToInt32(Math.Floor(calculatedPoints));
    }

    /// <summary>
    /// One loading placeholder row, filled with blank text and a placeholder image, shown before
    /// the real rows arrive.
    /// </summary>
    private static IEnumerable<CartItemViewModel> GetMockCartItemViewModel()
    {
        return new List<CartItemViewModel>
        {
            new CartItemViewModel
            {
                Title = "            ",
                SubTitle = "            ",
                Calories = "            ",
                Quantity = 0,
                Price = decimal.Zero,
                Includes = "                                                                                   ",
                SidesAndDrinks = "                               ",
                IsWhatasizable = false,
                ImageUrl = "img_placeholder",
                ShouldExpanded = true,
                IsAvailable = true,
                IsLoading = true
            }
        };
    }
    /// <summary>
    /// Subtotal and tax rows at zero, shown until the first real totals are populated.
    /// </summary>
    private static IEnumerable<TotalItemViewModel> GetMockTotalItemViewModel()
    {
        return new List<TotalItemViewModel>
        {
            new()
            {
                Description = "Items Subtotal",
                Amount = decimal.Zero
            },
            new()
            {
                Description = "Tax",
                Amount = decimal.Zero
            }
        };
    }

    /// <summary>
    /// Runs the checks in a fixed order and returns the first message that is not empty: recipe
    /// serve time, unpublished items, modifier group serve time, groups missing at the location,
    /// and modifiers missing at the location. The fromCache value is accepted but not read.
    /// </summary>
    private async Task<string> IsAvailableAsync(RecipeViewModel recipeViewModel, DateTime selectedPickUpTime, bool formCache)
    {
        var recipeUnavailableMessage = recipeViewModel.GetUnavailableRecipeMessage(selectedPickUpTime);

        if (!string.IsNullOrEmpty(recipeUnavailableMessage))
        {
            return recipeUnavailableMessage;
        }

        var unavailableItemsMessage = await GetUnpublishedRecipeItemsMessageAsync(recipeViewModel);

        if (!string.IsNullOrEmpty(unavailableItemsMessage))
        {
            return unavailableItemsMessage;
        }

        var unavailableModifierGroupsMessage = recipeViewModel.GetUnavailableModifierGroupsMessage(selectedPickUpTime);

        if (!string.IsNullOrEmpty(unavailableModifierGroupsMessage))
        {
            return unavailableModifierGroupsMessage;
        }

        var unavailableModifierGroupsAtSelectedLocationMessage = await GetUnavailableModifiersGroupAtSelectedLocationMessageAsync(recipeViewModel);

        if (!string.IsNullOrEmpty(unavailableModifierGroupsAtSelectedLocationMessage))
        {
            return unavailableModifierGroupsAtSelectedLocationMessage;
        }

        var unavailableItemsAtSelectedLocationMessage = await GetUnavailableModifiersAtSelectedLocationMessageAsync(recipeViewModel);

        if (!string.IsNullOrEmpty(unavailableItemsAtSelectedLocationMessage))
        {
            return unavailableItemsAtSelectedLocationMessage;
        }

        return string.Empty;
    }

    /// <summary>
    /// For example, one item "Bacon" gives "Bacon" plus the singular text. "Bacon" and "Cheese"
    /// give "Bacon, Cheese" plus the plural text, each joined with a single space.
    /// </summary>
    public async Task<string> GetUnpublishedRecipeItemsMessageAsync(RecipeViewModel recipeViewModel)
    {
        var unavailableItems = await GetUnpublishedRecipeItemsAsync(recipeViewModel);

        if (unavailableItems is null || !unavailableItems.Any())
        {
            return string.Empty;
        }

        if (unavailableItems.Count() > 1) 
        {
            return string.Join(", ", unavailableItems) + " " + AppStrings.UnavailableItemsInlineMsgPlural;
        }

        return unavailableItems?.FirstOrDefault() + " " + AppStrings.UnavailableItemsInlineMsgSingular;
    }

    /// <summary>
    /// Finds the meal recipe by client id and collects the names of customizations the menu reports
    /// as unpublished. It returns null when the recipe is not in the meal or a lookup fails, and an
    /// empty sequence when nothing is unpublished.
    /// </summary>
    public async Task<IEnumerable<string>> GetUnpublishedRecipeItemsAsync(RecipeViewModel recipeViewModel)
    {
        var mealRecipe = userMeal?.Recipes?.FirstOrDefault(r => r.ClientId.Equals(recipeViewModel.ClientId));

        if (mealRecipe is null)
        {
            return null;
        }

        var mealRecipeCustomizations = mealRecipe?.Customizations;
        var customizationGroupIds = mealRecipeCustomizations?.Select(x => x.CustomizationGroupId);
        var modifierGroupsIds = mealRecipeCustomizations?.Select(x => x.ModifierGroupId);
        var modifierIds = mealRecipeCustomizations?.Select(x => x.ModifierId);

        var specialInstructionsIds = mealRecipeCustomizations?.Where(x => x.SpecialInstructionIds != null)
            .SelectMany(x => x.SpecialInstructionIds);

        // The three detail lookups are started together and awaited as a group, so they run at the
        // same time. The later awaits only read results that have already completed.
        var modifierGroupsTask = menuService.GetCustomizationGroupDetailsAsync(customizationGroupIds?.ToArray());
        var modifiersTask = menuService.GetModifierDetailsAsync(modifierIds?.ToArray());
        var specialInstructionsTask = menuService.GetSpecialInstructionDetailsAsync(specialInstructionsIds?.ToArray());

        try
        {
            // On failure the handler shows the error and the method returns null.
            await Task.WhenAll(modifierGroupsTask, modifiersTask, specialInstructionsTask);
        }
        catch (Exception ex)
        {
            await SetIsBusyAsync(false);
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
            return null;
        }

        // An unpublished group is always reported. A published modifier is still reported when one
        // of its groups is unpublished and that group is among this recipe's selected groups; an
        // unpublished modifier is always reported.
        var modifierGroups = (await modifierGroupsTask)?.Where(x => !x.IsPublished);
        var modifiers = (await modifiersTask)?.Where(x => x.IsPublished ?
            (x.ModifierGroups?.Any(y => !y.IsPublished && modifierGroupsIds.Contains(y.Id)) ?? false)
            : true);
        // Special instructions follow the same rule against the selected modifier ids. Distinct
        // removes repeated entries.
        var specialInstructions = (await specialInstructionsTask)?.Where(x => x.IsPublished ?
            (x.Modifiers?.Any(y => !y.IsPublished && modifierIds.Select(x => x).Any(z => z == y.Id)) ?? false)
            : true).Distinct();

        if (modifiers?.Any() == true || modifierGroups?.Any() == true || specialInstructions?.Any() == true)
        {
            return (modifierGroups?.Select(x => x.Name) ?? new List<string>()).Concat(modifiers?.Select(x => x.Name) ?? new List<string>())
                .Concat(specialInstructions?.Select(x => x.Name) ?? new List<string>()) ?? Enumerable.Empty<string>();
        }

        return Enumerable.Empty<string>();
    }

    /// <summary>
    /// Uses the location comparison of modifier groups. A single name gets the regional title
    /// appended directly, without a space; several names are comma-joined and followed by a space
    /// and the "are not available" text.
    /// </summary>
    public async Task<string> GetUnavailableModifiersGroupAtSelectedLocationMessageAsync(RecipeViewModel recipeViewModel)
    {
        var unavailableItems = await GetMissingModifierGroupsAsync(recipeViewModel);

        if (unavailableItems is null || !unavailableItems.Any())
        {
            return string.Empty;
        }

        return unavailableItems?.Count == 1 ? unavailableItems?.FirstOrDefault() + AppStrings.RegionalItemTitle :
            string.Join(", ", unavailableItems) + " " + AppStrings.AreNotAvailable;
    }

    /// <summary>
    /// Same message rules as the modifier group version, applied to individual modifiers missing at
    /// the location.
    /// </summary>
    public async Task<string> GetUnavailableModifiersAtSelectedLocationMessageAsync(RecipeViewModel recipeViewModel)
    {
        var unavailableItems = await GetMissingModifiersAsync(recipeViewModel);

        if (unavailableItems is null || !unavailableItems.Any())
        {
            return string.Empty;
        }
        
        return unavailableItems?.Count == 1 ? unavailableItems?.FirstOrDefault() + AppStrings.RegionalItemTitle :
            string.Join(", ", unavailableItems) + " " + AppStrings.AreNotAvailable;
    }

    /// <summary>
    /// Reads the meal from the cache again on every call, so the comparison sees any save made
    /// since the page loaded.
    /// </summary>
    public async Task<List<string>> GetMissingModifierGroupsAsync(RecipeViewModel recipeViewModel)
    {
        var cachedRecipe = await ShoppingCart.GetUserMealFromCacheAsync();
        return recipeViewModel.CompareModifierGroups(cachedRecipe);
    }
    
    private async Task<List<string>> GetMissingModifiersAsync(RecipeViewModel recipeViewModel)
    {
        var cachedRecipe = await ShoppingCart.GetUserMealFromCacheAsync();
        return recipeViewModel.CompareModifiers(cachedRecipe);
    }

    /// <summary>
    /// Removes the matching rows by client id and then drops all the recipes from the cache in one
    /// call. The totals are recomputed and the expansion reset. A null or empty list does nothing.
    /// </summary>
    private async Task RemoveRecipesAsync(IEnumerable<RecipeViewModel> recipeViewModels)
    {
        if (recipeViewModels == null || !recipeViewModels.Any())
        {
            return;
        }

        foreach (var recipe in recipeViewModels)
        {
            var cartItem = CartItemViewModels.FirstOrDefault(x => x.ClientId == recipe.ClientId);
            if (cartItem != null)
            {
                CartItemViewModels.Remove(cartItem);
            }
        }

        await ShoppingCart.RemoveRecipeFromCacheAsync(recipeViewModels?.Select(x => x.ClientId).ToArray());
        await UpdateOrderTotalAsync();

        ResetExpand();
    }

    /// <summary>
    /// Opens location selection with the order mode toggle shown, on the Delivery tab when the
    /// order is a delivery and on the Pickup tab otherwise.
    /// </summary>
    [RelayCommand]
    private async Task ChangeLocationAsync()
    {
        var parameters = new LocationViewContext
        {
            IsOrderModeToggleVisible = true,
            LocationCardButtonTitle = "Select",
            Location = unitLocation,
            UpdateForOrderFlow = true,
            InitialSelectedTab = IsDelivery ? OrderFlowType.Delivery : OrderFlowType.Pickup
        };

        await Navigation.NavigateToAsync(nameof(LocationViewModel), parameters);
    }

    /// <summary>
    /// Zero is treated as a request to delete. On the only row it goes through RemoveItemAsync,
    /// which clears the cart, with a confirmation unless the recipe is missing here; if the cart
    /// still has rows afterwards, the quantity goes back to 1. On other rows a delete dialog asks
    /// first, and cancelling also restores 1.
    /// </summary>
    [RelayCommand]
    private async Task CartItemDecrementAsync(CartItemViewModel cartItemViewModel)
    {
        // Any change to the items detaches the order from its saved favorite before the change is
        // saved.
        await UnFavoriteInLocalCacheAsync();

        if (CartItemViewModels.Count == 1 && cartItemViewModel.Quantity == 0)
        {
            await RemoveItemAsync(cartItemViewModel);

            if (CartItemViewModels.Any())
            {
                cartItemViewModel.Quantity = 1;
            }

            return;
        }

        if (cartItemViewModel.Quantity == 0)
        {
            var result = await Dialog.ShowAlertAsync(new()
            {
                new DialogButtonItem
                {
                    Title = AppStrings.DeleteItemButtonTitle,
                },
                new DialogButtonItem
                {
                    Title = AppStrings.CancelButton,
                    ButtonStyle = ButtonStyle.Secondary
                }
            }, AppStrings.DeleteItemAlertTitle, AppStrings.DeleteItemAlertMessage);
            
            if (result?.IsPrimary != true)
            {
                cartItemViewModel.Quantity = 1;
                return;
            }

            await RemoveRecipeAsync(cartItemViewModel);
            return;
        }

        await UpdateQuantityAsync(cartItemViewModel);
    }

    /// <summary>
    /// The delivery limit is checked after the increment only to warn the user; the new quantity
    /// stays.
    /// </summary>
    [RelayCommand]
    private async Task CartItemIncrementAsync(CartItemViewModel cartItemViewModel)
    {
        await UnFavoriteInLocalCacheAsync();
        await UpdateQuantityAsync(cartItemViewModel);
        await ValidateDeliveryLimitAsync();
    }
    
    /// <summary>
    /// Copies the row's toggle state into the cart's recipe view model, which supplies the new
    /// sides, calories and price. These are copied back to the row before the meal is saved and the
    /// totals recomputed. The location id falls back to the cart's location and then to -1.
    /// </summary>
    [RelayCommand]
    private async Task WhatASizeAsync(CartItemViewModel cartItemViewModel)
    {
        var recipeViewModel = ShoppingCart.GetRecipeViewModel(cartItemViewModel.ClientId);

        if (recipeViewModel.IsWhatasizeAvailable)
        {
            await UnFavoriteInLocalCacheAsync();

            recipeViewModel.IsWhatasized = cartItemViewModel.IsWhatasized;
            cartItemViewModel.SidesAndDrinks = recipeViewModel.DrinkOrSideSummaryDescriptions;
            cartItemViewModel.Calories = recipeViewModel.Calories;
            cartItemViewModel.Price = recipeViewModel.Price;
            await ShoppingCart.SaveUserMealAsync(recipeViewModel, unitLocation?.Id ?? ShoppingCart.PickupLocation?.Id ?? -1);
            await UpdateOrderTotalAsync();
        }
    }

    /// <summary>
    /// With several rows only this recipe is removed. On the last row a missing recipe clears the
    /// cart at once, and any other recipe asks for confirmation first.
    /// </summary>
    [RelayCommand]
    private async Task RemoveItemAsync(CartItemViewModel cartItemViewModel)
    {
        if (CartItemViewModels.Count > 1)
        {
            await RemoveRecipeAsync(cartItemViewModel);
            return;
        }

        if (cartItemViewModel.IsMissingRecipe)
        {
            await ClearCartAsync();
            return;
        }

        await ClearCartWithConfirmationAsync();
    }

    /// <summary>
    /// Starts a fresh edit context that replaces the one from navigation. For discounted recipes
    /// the client id is passed as the reward item id, otherwise an empty string. Meal-builder
    /// recipes open the meal builder; all others open the customization page.
    /// </summary>
    [RelayCommand]
    private async Task EditItemAsync(CartItemViewModel cartItemViewModel)
    {
        context = new MealContext();
        context.Location = unitLocation;
        context.ParentRecipeId = cartItemViewModel.ParentRecipeId;
        context.ClientIdForEdit = cartItemViewModel.ClientId;
        context.RecipeId = cartItemViewModel.RecipeId;
        context.CustomizationFor = CustomizationFor.Edit;
        context.RewardItemUniqueId = cartItemViewModel.IsDiscountedRecipe ? cartItemViewModel.ClientId : string.Empty;
        context.Offer = cartItemViewModel.Offer;
        context.UseMealBuilder = cartItemViewModel.UseMealBuilder;

        if (cartItemViewModel.UseMealBuilder)
        {
            await Navigation.NavigateToAsync(nameof(BuildYourMealViewModel), context);
        }
        else
        {
            await Navigation.NavigateToAsync(nameof(CustomizeViewModel), context);
        }
    }

    [RelayCommand]
    private async Task ViewBenefitsAsync()
    {
        await Navigation.ShowModalPopupAsync<BenefitsViewModel, object, bool>(null);
    }
    
    [RelayCommand]
    private async Task SignUpAsync()
    {
        await Navigation.NavigateToAsync(nameof(SignUpViewModel));
    }

    [RelayCommand]
    private async Task LogInAsync()
    {
        await Navigation.NavigateToAsync(nameof(LogInViewModel));
    }

    /// <summary>
    /// Toggles the favorite state. Unfavoriting updates the local meal, the server and the cache,
    /// in that order. Favoriting asks for a name, checks the favorites limit against a fresh list,
    /// and saves a new favorite whose returned meal replaces the local one.
    /// </summary>
    [RelayCommand]
    private async Task FavoriteThisOrderAsync()
    {
        if (IsFavorite)
        {
            userMeal.FavoriteName = "";
            userMeal.IsFavorite = false;

            try
            {
                await SetIsBusyAsync(true);
                await favoritesService.UnfavoriteMealAsync(userMeal.Id);
                await ShoppingCart.SaveUserMealForFavoriteAsync(userMeal);
                IsFavorite = false;
                FavoriteName = "";
                await SetIsBusyAsync(false);
            }
            catch (Exception ex)
            {
                await SetIsBusyAsync(false);
                await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
            }

            return;
        }

        // The service decides whether this meal may be favorited. When it may not, the same
        // large-order alert is shown and nothing else happens.
        if (!await favoritesService.CheckIfAMealCanBeFavoritedAsync())
        {
            await ShowAlertAsync(AppStrings.SaveFavoriteLargeOrderTitle, AppStrings.SaveFavoriteLargeOrderMessage, true,
                new DialogButtonItem
                {
                    Title = AppStrings.OkGotItButton
                });
            return;
        }

        // The text box is keyed by its label text, which is also the key used to read the entered
        // name below. The pattern rule limits the name to at most 24 allowed characters.
        var result = await Dialog.ShowAlertAsync(new List<IDialogItem>
        {
            new DialogTextBoxItem
            {
                LabelText = AppStrings.NameYourOrderText,
                MaxLength = Constants.FavoriteNameMaxChar,
                Validations = new List<IValidationRule<string>>
                {
                    new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.EnterValidFavoriteName },
                    new RegexRule((new Regex("(^$)|^[a-zA-Z0-9Àÿs.‘'’\\-\\s\\u00C0-\\u017F]{0,24}$")), AppStrings.EnterValidFavoriteName)
                }
            },
            new DialogButtonItem
            {
                Title = AppStrings.SaveToFavoriteButtonTitle
            }
        }, AppStrings.SaveToFavoritesText, AppStrings.SaveYourOrderForText);

        if (result?.IsPrimary != true)
        {
            return;
        }

        if (result?.TextBoxItemValues?.TryGetValue(AppStrings.NameYourOrderText, out string favoriteName) == true)
        {
            try
            {
                await SetIsBusyAsync(true);

                var favorites = await favoritesService.GetFavoriteMealsAsync(false);

                // The limit is checked against the current server list, so the count includes
                // favorites saved on other screens.
                if (favorites?.Count >= Constants.MaxFavoriteOrders)
                {
                    await ShowAlertAsync(AppStrings.SaveFavoriteLargeOrderTitle, AppStrings.SaveFavoriteLargeOrderMessage,
                        true,
                        new DialogButtonItem
                        {
                            Title = AppStrings.OkGotItButton
                        });
                    return;
                }

                // Clearing the id sends the meal as a new favorite instead of updating an existing
                // one.
                userMeal.Id = string.Empty;
                userMeal.FavoriteName = favoriteName.Trim();
                userMeal.IsFavorite = true;
                
                var favoriteMealInfo = await favoritesService.FavoriteMealAsync(userMeal);
                await favoritesService.GetFavoriteMealsAsync(false);

                // A null response clears the local favourite flags and the busy indicator before
                // returning.
                if (favoriteMealInfo == null)
                {
                    userMeal.FavoriteName = "";
                    userMeal.IsFavorite = false;
                    await SetIsBusyAsync(false);
                    return;
                }
                userMeal = favoriteMealInfo;
                await ShoppingCart.SaveUserMealForFavoriteAsync(userMeal);
                IsFavorite = true;
                FavoriteName = favoriteName.Trim();

                await SetIsBusyAsync(false);
            }
            catch (Exception ex)
            {
                await SetIsBusyAsync(false);
                await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
            }
        }
    }

    [RelayCommand]
    private async Task RedeemRewardOfferAsync()
    {
        await Navigation.NavigateToAsync($"//{NavigationTabs.Rewards}");
    }

    [RelayCommand]
    private async Task AddMoreItemsAsync()
    {
        await Navigation.NavigateToAsync(nameof(CategoriesViewModel), unitLocation, true);
    }

    /// <summary>
    /// The checkout event is logged before validation, so it is recorded even when a check stops
    /// the checkout. Navigation happens here only when every check passes; validators that navigate
    /// on their own return false.
    /// </summary>
    [RelayCommand]
    private async Task CheckOutAsync()
    {
        await HandleFacebookInitiateCheckoutEventAsync();

        if (!await CheckoutValidationAsync())
        {
            return;
        }

        await NavigateToNextScreenAsync();
    }

    /// <summary>
    /// Sends one content entry with id "0" and the recipe count, plus the subtotal converted to
    /// double and the currency "USD".
    /// </summary>
    private async Task HandleFacebookInitiateCheckoutEventAsync()
    {
        var userMealRecipeCount = await ShoppingCart.GetUserMealRecipeCountAsync();
        var content = new FacebookEventContent("0", userMealRecipeCount);
        var contents = new List<FacebookEventContent>() { content };
        
        facebookTrackingService.LogCheckoutInitiatedEvent(contents, userMealRecipeCount, false, Convert.ToDouble(ShoppingCart.OrderTotal.SubTotal), "USD");
    }

    /// <summary>
    /// The totals must be refreshed before the points, because the guest points are computed from
    /// the new subtotal.
    /// </summary>
    private async Task UpdateOrderTotalAsync()
    {
        orderTotal = PopulateOrderTotal();
        await CalculateGuestEarnPointsAsync(orderTotal);
    }

    /// <summary>
    /// A discounted row is never increased in place. The cart's recipe is copied into a new view
    /// model and added as its own row. The discounted row stays at quantity 1 and collapses, and
    /// the copy is registered and saved.
    /// </summary>
    private async Task UpdateDiscountedRecipeQuantityAsync(CartItemViewModel cartItemViewModel)
    {
        var cachedRecipe = ShoppingCart.RecipeViewModels?.FirstOrDefault(r => r.ClientId == cartItemViewModel.ClientId);
        
        if (cachedRecipe is null)
        {
            return;
        }
        
        var recipeViewModel = new RecipeViewModel(cachedRecipe);
        var cartItem = GetAvailableCartItemViewModel(recipeViewModel, true, null);
        
        CartItemViewModels.Add(cartItem);
        cartItemViewModel.Quantity = 1;
        cartItemViewModel.ShouldExpanded = false;
        
        ShoppingCart.AddOrUpdateRecipeViewModels(recipeViewModel);
        await ShoppingCart.SaveUserMealAsync(recipeViewModel, unitLocation?.Id ?? -1);
    }

    /// <summary>
    /// The recipe leaves the cache before the row is removed. The cart then drops offers that are
    /// no longer valid for the remaining items, and the matching rows lose their offer and take the
    /// recipe's plain price.
    /// </summary>
    private async Task RemoveRecipeAsync(CartItemViewModel cartItemViewModel)
    {
        await ShoppingCart.RemoveRecipeFromCacheAsync(cartItemViewModel.ClientId);
        CartItemViewModels.Remove(cartItemViewModel);

        var invalidRecipes = await ShoppingCart.RemoveInvalidOfferFromCartAsync();

        foreach (var recipe in invalidRecipes)
        {
            var cartItem = cartItemViewModels.FirstOrDefault(c => c.ClientId == recipe.ClientId);
            if (cartItem != null)
            {
                cartItem.Offer = null;
                cartItem.IsOfferRecipe = false;
                cartItem.Price = recipe.Price;
            }
        }

        // When one row is left it is expanded, which matches how a single item is shown on load.
        if (CartItemViewModels.Count == 1)
        {
            CartItemViewModels.FirstOrDefault().ShouldExpanded = true;
        }

        await UpdateOrderTotalAsync();
    }

    /// <summary>
    /// Discounted rows add a separate line; other rows write the new quantity into the cached meal,
    /// which returns the updated meal. The totals are refreshed either way.
    /// </summary>
    private async Task UpdateQuantityAsync(CartItemViewModel cartItemViewModel)
    {
        if (cartItemViewModel.IsDiscountedRecipe)
        {
            await UpdateDiscountedRecipeQuantityAsync(cartItemViewModel);
        }
        else
        {
            userMeal = await ShoppingCart.UpdateUserMealAsync(cartItemViewModel.Quantity, cartItemViewModel.ClientId);
        }

        await UpdateOrderTotalAsync();
    }

    /// <summary>
    /// Checks run on every load: a recipe missing at this location, then groups and modifiers
    /// missing at this location. The first failure stops the rest.
    /// </summary>
    private async Task<bool> ValidationOnPageLoadAsync()
    {
        var isValid = true;
        isValid = await ValidateRecipeOnSelectedLocationAsync();

        if (!isValid)
        {
            return isValid;
        }

        isValid = await ValidateSelectedModifierGroupsAvailableAtSelectedLocationAsync();

        if (!isValid)
        {
            return isValid;
        }

        isValid = await ValidateSelectedModifiersAvailableAtSelectedLocationAsync();

        return isValid;
    }

    /// <summary>
    /// The checks run in this order, and the first failure stops the chain: missing recipe, mobile
    /// ordering, location open, unpublished items, group serve time, regional groups, regional
    /// modifiers, limited-time recipes, breakfast, delivery limit and large order. Each failing
    /// check shows its own dialog, so one checkout tap shows at most one of these dialogs.
    /// </summary>
    private async Task<bool> CheckoutValidationAsync()
    {
        var isValid = true;
        isValid = await ValidateRecipeOnSelectedLocationAsync();

        if (!isValid)
        {
            return isValid;
        }

        isValid = await ValidateIsMobileOrderingEnabledAsync();

        if (!isValid)
        {
            return isValid;
        }

        isValid = await ValidateLocationAsync();

        if (!isValid)
        {
            return isValid;
        }

        isValid = await ValidatePublishItemsAsync();

        if (!isValid)
        {
            return isValid;
        }

        isValid = await ValidateSelectedModifierGroupsAsync();

        if (!isValid)
        {
            return isValid;
        }

        isValid = await ValidateSelectedModifierGroupsAvailableAtSelectedLocationAsync();

        if (!isValid)
        {
            return isValid;
        }
        
        isValid = await ValidateSelectedModifiersAvailableAtSelectedLocationAsync();

        if (!isValid)
        {
            return isValid;
        }

        isValid = await ValidateLTORecipeAsync();

        if (!isValid)
        {
            return isValid;
        }

        isValid = await ValidateBreakfastRecipeAsync();

        if (!isValid)
        {
            return isValid;
        }

        isValid = await ValidateDeliveryLimitAsync();

        if (!isValid)
        {
            return isValid;
        }

        isValid = await ValidateLargeOrderAsync();

        return isValid;
    }

    /// <summary>
    /// Offers three choices for the first row missing at this location. "Choose new" opens the
    /// categories page with the location and the row's client id under the replacement key. The
    /// secondary button opens location selection, and cancel or a dismissed dialog just stops. It
    /// returns false in every case except when no row is missing.
    /// </summary>
    private async Task<bool> ValidateRecipeOnSelectedLocationAsync()
    {
        var unavailableCartItem = CartItemViewModels?.FirstOrDefault(ci => ci.IsMissingRecipe);

        if (unavailableCartItem is null)
        {
            return true;
        }

        var message = unavailableCartItem?.Title + " " + AppStrings.IsNotAvailable;

        var result = await ShowAlertAsync(message, AppStrings.RegionalItemMessage, true,
            new DialogButtonItem
            {
                Title = AppStrings.RegionalItemChooseNewButton,
            },
            new DialogButtonItem
            {
                Title = AppStrings.RegionalSelectNewLocationButton,
                ButtonStyle = ButtonStyle.Secondary
            },
            new DialogButtonItem
            {
                Title = AppStrings.NevermindCancelText,
                ButtonStyle = ButtonStyle.Cancel,
                IsCancel = true
            }
        );

        if (result?.IsCancel ?? true)
        {
            return false;
        }

        if (result.ButtonStyle == ButtonStyle.Secondary)
        {
            await ChangeLocationAsync();
            return false;
        }

        Dictionary<string, object> navigationParameters = new()
        {
            { "UnitLocationService", unitLocation },
            { "ClientIdForReplaceUnavailableRecipe", unavailableCartItem.ClientId }
        };

        await Navigation.NavigateToAsync(nameof(CategoriesViewModel), navigationParameters);

        return false;
    }

    /// <summary>
    /// Ordering counts as enabled when at least one selectable pickup range exists for the cart's
    /// line items and pickup type. An exception is handled and yields false.
    /// </summary>
    private async Task<bool> ValidateIsMobileOrderingEnabledAsync()
    {
        bool isValid = false;

        try
        {
            var pickupTimes = await locationsService.GetPickupTimeRangesAsync(unitLocation.Id, ShoppingCart.OrderTotal.LineItems, orderPickupInfo?.PickupType, true);
            isValid = pickupTimes?.Any(p => p.IsSelectable) ?? false;

            if (!isValid)
            {
                await ShowAlertAsync(AppStrings.MobileOrderingNotAvailable, string.Empty, true,
                    new DialogButtonItem
                    {
                        Title = AppStrings.OkGotIt
                    });
                return isValid;
            }

            return isValid;
        }
        catch (Exception ex)
        {
            await SetIsBusyAsync(false);
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
        }

        return isValid;
    }

    /// <summary>
    /// Searches by the unit text with a limit of 5 and matches the result by id. If there is a
    /// match, the location is refreshed and saved, and counts as open when it is open now or opens
    /// within 24 hours. If no result matches, false is returned without a dialog.
    /// </summary>
    private async Task<bool> ValidateLocationAsync()
    {
        var isLocationOpen = false;

        try
        {
            var locations = await locationsService.SearchAsync($"{unitLocation.Unit}", 5);

            var location = locations?.Locations?.FirstOrDefault(l => l.Id.Equals(unitLocation.Id));

            if (location is not null)
            {
                unitLocation.SetLocation(location);

                await ShoppingCart.SaveLocationAsync(unitLocation);

                isLocationOpen = unitLocation.IsOpen || unitLocation.IsStoreOpeningInTwentyFourHrs;

                if (!isLocationOpen)
                {
                    // Choosing a new location opens location selection, but the method still
                    // returns false, because the store was found closed.
                    var result = await ShowAlertAsync(AppStrings.StoreClosedTitle, AppStrings.StoreClosedMessage, AppStrings.ChooseNewLocationButton, AppStrings.CancelButton);

                    if (!result)
                    {
                        return false;
                    }

                    await ChangeLocationAsync();
                }
            }
        }
        catch (Exception ex)
        {
            await SetIsBusyAsync(false);
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
        }

        return isLocationOpen;
    }

    /// <summary>
    /// Picks the large-order rule for the current total; no rule or an empty template means the
    /// order passes. Placeholders are filled from the rule. A null maximum removes the {max_amount}
    /// placeholder, because StringBuilder.Replace treats a null replacement as empty.
    /// </summary>
    private async Task<bool> ValidateLargeOrderAsync()
    {
        var config = (await applicationService.GetOrderConfigAsync()).GetOrderConfigForTotal(orderTotal);
        var messageTemplate = config?.MessageTemplate;
        if (string.IsNullOrEmpty(messageTemplate))
        {
            return true;
        }

        var amount = config.MinAmount.FormatWithoutDecimals();
        var maxAmount = config.MaxAmount?.FormatWithoutDecimals();
        var prepTime = config.PrepTimeInMinutes.ToString();


        var message = new StringBuilder(messageTemplate)
            .Replace("{min_amount}", amount)
            .Replace("{max_amount}", maxAmount)
            .Replace("{prep_time}", prepTime)
            .ToString();

        var result = await ShowAlertAsync(message, string.Empty, false,new DialogButtonItem
            {
                Title = AppStrings.ScheduleOrder,
            },
            new DialogButtonItem
            {
                Title = AppStrings.EditOrder,
                ButtonStyle = ButtonStyle.Secondary
            });
        
        // A null result, such as a dismissed dialog, counts as editing the order.
        if (result is null || result.ButtonStyle == ButtonStyle.Secondary)
        {
            return false;
        }

        // Scheduling continues to the next screen from here and returns false, so CheckOutAsync
        // does not navigate a second time.
        await NavigateToNextScreenAsync();
        return false;
    }
    
    /// <summary>
    /// Finds limited-time recipes that are not available at the pickup time. Primary removes them
    /// and clears the cart if nothing is left. Cancel or a dismissed dialog stops. Any other button
    /// lets the check pass.
    /// </summary>
    private async Task<bool> ValidateLTORecipeAsync()
    {
        var result = true;

        var unavailableRecipes = ShoppingCart.RecipeViewModels.Where(r => 
            r.Availability.IsLTO && !r.Availability.IsAvailable(orderPickupInfo.PickupDateTime()));

        if (unavailableRecipes?.Any() ?? false)
        {
            var resultHandler = await ShowLTORecipeUnavailableMessageAsync();

            if (resultHandler?.IsCancel ?? true)
            {
                return false;
            }

            if (resultHandler?.IsPrimary == true)
            {
                await RemoveRecipesAsync(unavailableRecipes);

                if (!CartItemViewModels?.Any() ?? false)
                {
                    await ClearCartAsync();
                    return false;
                }

                return false;
            }

        }
        return result;
    }

    /// <summary>
    /// A cancel or dismissed dialog passes only when there are no breakfast recipes. The secondary
    /// choice removes the listed recipes. Any other choice continues to the next screen here and
    /// returns false.
    /// </summary>
    private async Task<bool> ValidateBreakfastRecipeAsync()
    {
        var result = await ShowRecipeUnavailableMessageAsync();

        if (result.resultHandler?.IsCancel ?? true)
        {
            return result.breakfastRecipes?.Any() != true;
        }

        if (result.resultHandler.ButtonStyle == ButtonStyle.Secondary)
        {
            await RemoveUnavailableItemsAsync(result.breakfastRecipes);
            return false;
        }

        await NavigateToNextScreenAsync();
        return false;
    }

    /// <summary>
    /// Finds the first modifier group that is not served at the pickup time (or now) in any cart
    /// recipe. "Scheduled pickup" continues to the next screen from here, and "edit" opens the
    /// recipe that owns the group; both return false.
    /// </summary>
    private async Task<bool> ValidateSelectedModifierGroupsAsync()
    {
        var nowTime = orderPickupInfo.PickupDateTime() ?? DateTime.Now;
        ModifierGroupViewModel unavailableModifierGroupViewModel = null;
        foreach (var recipeViewModel in ShoppingCart.RecipeViewModels)
        {
            var unavailableModifierGroupViewModels = recipeViewModel.GetUnavailableModifierGroups(nowTime);
            
            if (unavailableModifierGroupViewModels is not null && unavailableModifierGroupViewModels.Any())
            {
                unavailableModifierGroupViewModel = unavailableModifierGroupViewModels?.FirstOrDefault();
                break;
            }
        }

        if (unavailableModifierGroupViewModel is null)
        {
            return true;
        }
        
        var firstText = unavailableModifierGroupViewModel?.DisplayText + " " + AppStrings.NotCurrentlyBeingCooked;
        var secondText = unavailableModifierGroupViewModel.GetUnavailableModifierGroupsMessage();
        
        var result = await ShowAlertAsync(firstText, secondText, true,
            new DialogButtonItem
            {
                Title = AppStrings.PickupTimeScheduledTitle,
            },
            new DialogButtonItem
            {
                Title = AppStrings.RegionalModifierEditOrderButton,
                ButtonStyle = ButtonStyle.Secondary
            },
            new DialogButtonItem
            {
                Title = AppStrings.NevermindCancelText,
                ButtonStyle = ButtonStyle.Cancel,
                IsCancel = true
            }
        );
        
        if (result?.IsCancel ?? true)
        {
            return false;
        }

        if (result.ButtonStyle == ButtonStyle.Secondary)
        {
            var cartItem = CartItemViewModels?.FirstOrDefault(ci =>
                ci.ClientId == unavailableModifierGroupViewModel.RecipeViewModel.ClientId);
            
            await EditItemAsync(cartItem);
            return false;
        }

        await NavigateToNextScreenAsync();
        return false;
    }

    /// <summary>
    /// Stops at the first recipe whose selected groups are missing at this location. For example,
    /// ["Bacon"] reads "Bacon" plus the "is not available" text, and ["Bacon","Cheese"] reads
    /// "Bacon, Cheese" plus the "are not available" text. Edit opens that recipe and the secondary
    /// button changes location; every dialog path returns false.
    /// </summary>
    private async Task<bool> ValidateSelectedModifierGroupsAvailableAtSelectedLocationAsync()
    {
        List<string> unavailableItems = null;
        var clientId = string.Empty;
        foreach (var recipeViewModel in ShoppingCart.RecipeViewModels)
        {
            unavailableItems = await GetMissingModifierGroupsAsync(recipeViewModel);

            if (unavailableItems is not null && unavailableItems.Any())
            {
                clientId = recipeViewModel.ClientId;
                break;
            }
        }

        if (unavailableItems is null || !unavailableItems.Any())
        {
            return true;
        }

        // The flag is true when exactly one item is missing, which picks the
        // singular wording.
        var isValueSingular = unavailableItems?.Count == 1;
        var joinedValues = isValueSingular ? 
            unavailableItems?.FirstOrDefault() : 
            string.Join(", ", unavailableItems);
        var pluralOrNot = isValueSingular ? AppStrings.IsNotAvailable : AppStrings.AreNotAvailable;
        var message = joinedValues + " " + pluralOrNot;
        var result = await ShowAlertAsync(message, AppStrings.RegionalModifierMessage, true,
            new DialogButtonItem
            {
                Title = AppStrings.RegionalModifierEditOrderButton,

            },
            new DialogButtonItem
            {
                Title = AppStrings.RegionalSelectNewLocationButton,
                ButtonStyle = ButtonStyle.Secondary
            },
            new DialogButtonItem
            {
                Title = AppStrings.NevermindCancelText,
                ButtonStyle = ButtonStyle.Cancel,
                IsCancel = true
            }
        );

        if (result?.IsCancel ?? true)
        {
            return false;
        }

        if (result.ButtonStyle == ButtonStyle.Secondary)
        {
            await ChangeLocationAsync();
            return false;
        }

        var cartItem = CartItemViewModels?.FirstOrDefault(ci => ci.ClientId == clientId);
        await EditItemAsync(cartItem);

        return false;
    }

    /// <summary>
    /// Same flow as the group check, applied to individual modifiers missing at this location.
    /// </summary>
    private async Task<bool> ValidateSelectedModifiersAvailableAtSelectedLocationAsync()
    {
        List<string> unavailableItems = null;
        var clientId = string.Empty;
        foreach (var recipeViewModel in ShoppingCart.RecipeViewModels)
        {
            unavailableItems = await GetMissingModifiersAsync(recipeViewModel);

            if (unavailableItems is not null && unavailableItems.Any())
            {
                clientId = recipeViewModel.ClientId;
                break;
            }
        }

        if (unavailableItems is null || !unavailableItems.Any())
        {
            return true;
        }

        var isValueSingular = unavailableItems?.Count == 1;
        var joinedValues = isValueSingular ?
            unavailableItems?.FirstOrDefault() :
            string.Join(", ", unavailableItems);
        var pluralOrNot = isValueSingular ? AppStrings.IsNotAvailable : AppStrings.AreNotAvailable;
        var message = joinedValues + " " + pluralOrNot;
        var result = await ShowAlertAsync(message, AppStrings.RegionalModifierMessage, true,
            new DialogButtonItem
            {
                Title = AppStrings.RegionalModifierEditOrderButton,

            },
            new DialogButtonItem
            {
                Title = AppStrings.RegionalSelectNewLocationButton,
                ButtonStyle = ButtonStyle.Secondary
            },
            new DialogButtonItem
            {
                Title = AppStrings.NevermindCancelText,
                ButtonStyle = ButtonStyle.Cancel,
                IsCancel = true
            }
        );

        if (result?.IsCancel ?? true)
        {
            return false;
        }

        if (result.ButtonStyle == ButtonStyle.Secondary)
        {
            await ChangeLocationAsync();
            return false;
        }

        var cartItem = CartItemViewModels?.FirstOrDefault(ci => ci.ClientId == clientId);
        await EditItemAsync(cartItem);

        return false;
    }

    /// <summary>
    /// Stops at the first recipe with unpublished customizations. There is no location choice here:
    /// edit opens that recipe, while cancel or a dismissed dialog stops the checkout.
    /// </summary>
    private async Task<bool> ValidatePublishItemsAsync()
    {
        IEnumerable<string> unavailableItems = null;
        var clientId = string.Empty;
        foreach (var recipeViewModel in ShoppingCart.RecipeViewModels)
        {
            unavailableItems = await GetUnpublishedRecipeItemsAsync(recipeViewModel);

            if (unavailableItems is not null && unavailableItems.Any())
            {
                clientId = recipeViewModel.ClientId;
                break;
            }
        }

        if (unavailableItems is null || !unavailableItems.Any())
        {
            return true;
        }

        var isValueSingular = unavailableItems?.Count() == 1;
        var joinedValues = isValueSingular ?
            unavailableItems?.FirstOrDefault() :
            string.Join(", ", unavailableItems);
        var pluralOrNot = isValueSingular ? AppStrings.UnavailableItemsInlineMsgSingular : AppStrings.UnavailableItemsInlineMsgPlural;
        var message = joinedValues + " " + pluralOrNot;
        var result = await ShowAlertAsync(message, AppStrings.RemoveUnavailableItemPrompt, true,
            new DialogButtonItem
            {
                Title = AppStrings.RegionalModifierEditOrderButton,

            },
            new DialogButtonItem
            {
                Title = AppStrings.NevermindCancelText,
                ButtonStyle = ButtonStyle.Cancel,
                IsCancel = true
            }
        );

        if (result?.IsCancel ?? true)
        {
            return false;
        }

        var cartItem = CartItemViewModels?.FirstOrDefault(ci => ci.ClientId == clientId);
        await EditItemAsync(cartItem);

        return false;
    }

    /// <summary>
    /// Alerts with the maximum formatted as currency when the delivery subtotal is over the limit.
    /// It returns true when the order is within the limit.
    /// </summary>
    private async Task<bool> ValidateDeliveryLimitAsync()
    {
        var isOverDeliveryMaxLimit = CheckDeliveryLimit();
        if (isOverDeliveryMaxLimit)
        {
            var config = ShoppingCart.PickupLocation.GetDspConfig();
            await ShowAlertAsync(null, AppStrings.DeliveryLimitExceededAlertMessage + config.MaxDeliveryAmount.FormatAsCurrency(), false,
                new DialogButtonItem
                {
                    Title = AppStrings.OkGotItButton
                });
        }
        return !isOverDeliveryMaxLimit;
    }

    /// <summary>
    /// Both the cart's delivery flag and the cached pickup type must say delivery. For example, a
    /// subtotal of 120 against a MaxDeliveryAmount of 100 is over the limit, and exactly 100 is
    /// not.
    /// </summary>
    private bool CheckDeliveryLimit()
    {
        var isOverDeliveryMaxLimit = false;
        if (ShoppingCart.IsDelivery && ShoppingCart.PickupType?.PickupType == PickupType.Delivery)
        {
            var config = ShoppingCart.PickupLocation.GetDspConfig();
            isOverDeliveryMaxLimit = ShoppingCart.OrderTotal.SubTotal > config.MaxDeliveryAmount;
        }

        return isOverDeliveryMaxLimit;
    }

    /// <summary>
    /// Turns off busy before showing the dialog. The secondary button is the cancel, so true means
    /// the primary button was chosen and false covers both cancel and a dismissed dialog.
    /// </summary>
    private async Task<bool> ShowAlertAsync(string title, string message, string primaryButtonTitle, string secondaryButtonTitle)
    {
        await SetIsBusyAsync(false);
        var result = await Dialog.ShowAlertAsync(new()
        {
            new DialogButtonItem
            {
                Title = primaryButtonTitle
            },
            new DialogButtonItem
            {
                Title = secondaryButtonTitle,
                ButtonStyle = ButtonStyle.Secondary,
                IsCancel = true
            }
        }, title, message);
        return result?.IsCancel == false;
    }

    /// <summary>
    /// If the rows to remove make up every cart row, the whole cart is cleared after confirmation
    /// and false is returned. Otherwise only those recipes are removed. A null list gives a null
    /// count, which never equals the row count.
    /// </summary>
    private async Task<bool> RemoveUnavailableItemsAsync(IEnumerable<RecipeViewModel> recipeViewModels)
    {
        var result = true;

        int? itemCount = recipeViewModels?.Count();

        if (itemCount == CartItemViewModels.Count)
        {
            result = false;
            await ClearCartWithConfirmationAsync();
            return result;
        }

        await RemoveRecipesAsync(recipeViewModels);

        return result;
    }

    /// <summary>
    /// Collapses every row, then expands the only one left when the cart has exactly one row.
    /// </summary>
    private void ResetExpand()
    {
        var itemCount = CartItemViewModels.Count;

        CartItemViewModels.ForEach(c =>
        {
            c.ShouldExpanded = false;
        });

        if (itemCount == 1)
        {
            CartItemViewModels.FirstOrDefault().ShouldExpanded = true;
        }
    }

    /// <summary>
    /// Saves whether the order must be scheduled and loads matching pickup times. Guests go to
    /// guest checkout. Signed-in users get payment prepared; gift-card-only users whose balance is
    /// short of the total go to payment methods first, with the route to come back to afterwards.
    /// Everyone else goes to pickup method selection, or to pickup time when the chosen type is
    /// offered.
    /// </summary>
    private async Task NavigateToNextScreenAsync()
    {
        var isImmediate = !await SetScheduleOrderAsync();
        await LoadPickupTimesAsync(isImmediate);

        if (!IsAuthenticated)
        {
            // For Guest User
            await Navigation.NavigateToAsync(nameof(GuestCheckoutViewModel), pickupTimeContext);
            return;
        }

        var isPickupTypeNotSelected = IsAvailablePickupTypeNotSelected();

        if (!isPickupTypeNotSelected)
        {
            // Runs only when a pickup type offered by this location is already chosen. None is
            // passed when no pickup info is cached.
            await UpdateRadarDataForDigitalDriveThruOnlyAsync(orderPickupInfo?.PickupType ?? PickupType.None, unitLocation);
        }

        await PopulatePaymentForShoppingCartAsync();

        if (isGiftCardOnly)
        {
            if (ShoppingCart.PaymentMethod?.IsGiftCard ?? false)
            {
                showPaymentScreen = isShowPaymentScreen();

                if (showPaymentScreen)
                {
                    // The next page is stored as a route two levels up, so the payment page can
                    // return to pickup method or pickup time after a card is added.
                    string routeNextView = isPickupTypeNotSelected ? nameof(PickupMethodViewModel) : nameof(PickupTimeViewModel);
                    var parameter = new PaymentMethodsContext
                    {
                        OrderTotal = orderTotal,
                        FlowType = PaymentMethodsFlowType.FirstTimeAddForOrder,
                        Route = $"../../{routeNextView}",
                        RouteContext = pickupTimeContext
                    };
                    await Navigation.NavigateToAsync(nameof(MyPaymentMethodsViewModel), parameter);
                    return;
                }
            }
        }

        if (isPickupTypeNotSelected)
        {
            await Navigation.NavigateToAsync(nameof(PickupMethodViewModel), pickupTimeContext);
        }
        else
        {
            await Navigation.NavigateToAsync(nameof(PickupTimeViewModel), pickupTimeContext);
        }
    }

    /// <summary>
    /// Loads payment details for the current total. When the user has only gift cards, or the
    /// default-less method is neither Apple Pay nor Google Pay, the first ready gift card is chosen
    /// instead. The choice is stored on the cart.
    /// </summary>
    private async Task PopulatePaymentForShoppingCartAsync()
    {
        if (!IsAuthenticated)
        {
            return;
        }

        PaymentMethodViewModel paymentMethodViewModel = await paymentMethodService.LoadPaymentDetailAsync(Total);
        SecurityContext.AvailablePaymentMethods = paymentMethodService.PaymentMethodViewModels;

        isGiftCardOnly = paymentMethodService.IsGiftCardOnly();
        if (isGiftCardOnly || (paymentMethodViewModel.IsDefault == false
            && paymentMethodViewModel.Type != PaymentMethodType.ApplePay
            && paymentMethodViewModel.Type != PaymentMethodType.GooglePay))
        {
            paymentMethodViewModel = paymentMethodService.ReadyPaymentMethods?.FirstOrDefault(x => x?.IsGiftCard ?? false);
            showPaymentScreen = paymentMethodViewModel is not null && isShowPaymentScreen();
        }
        ShoppingCart.PaymentMethod = paymentMethodViewModel;

        facebookTrackingService.LogPaymentInfoAddedEvent(true);
    }

    /// <summary>
    /// True only for gift-card-only users whose card balance is below the total. For example, a
    /// balance of 5.00 against a total of 19.94 gives true.
    /// </summary>
    private bool isShowPaymentScreen()
    {
        if (!isGiftCardOnly)
        {
            return false;
        }

        // check gift card balance
        if (paymentMethodService.GiftCard is not null)
        {
            return paymentMethodService.GiftCard.Balance < Total;
        }

        return false;
    }

    /// <summary>
    /// Uses the store's local time when a time zone is known. If any serve time constraint of any
    /// cart recipe is not met now, the order is saved as schedule-only; the caller treats false as
    /// an immediate order.
    /// </summary>
    private async Task<bool> SetScheduleOrderAsync()
    {
        var currentTime = unitLocation.TimeZone?.Now ?? DateTime.Now;
        var timeConstraints = ShoppingCart.RecipeViewModels.SelectMany(r => r.GetServeTimeConstraints());
        var isScheduleOrder = !timeConstraints.All(tc => tc.IsAvailable(currentTime));
        await ShoppingCart.SaveForScheduleOrderOnlyAsync(isScheduleOrder);

        return isScheduleOrder;
    }

    /// <summary>
    /// Only the primary "cancel order" button clears the cart; "keep order" or a dismissed dialog
    /// leaves it unchanged.
    /// </summary>
    private async Task ClearCartWithConfirmationAsync()
    {
        var result = await Dialog.ShowAlertAsync(new()
        {
            new DialogButtonItem
            {
                Title = AppStrings.CancelOrder
            },
            new DialogButtonItem
            {
                Title = AppStrings.KeepOrder,
                ButtonStyle = ButtonStyle.Secondary
            }
        }, AppStrings.CancelOrderTitle, AppStrings.CancelOrderMessage);

        if (result?.IsPrimary != true)
        {
            return;
        }

        await ClearCartAsync();
    }

    /// <summary>
    /// Drops the favorite link, empties the cart cache and resets the order tab to its root page.
    /// </summary>
    private async Task ClearCartAsync()
    {
        await UnFavoriteInLocalCacheAsync();
        await ShoppingCart.ClearCacheAsync();
        await Navigation.UpdateRootViewForOrderTabAsync();
    }
    
    /// <summary>
    /// Only the local meal changes: its id, name and flag are cleared and the meal is saved to the
    /// cache. The favorites service is not called here.
    /// </summary>
    private async Task UnFavoriteInLocalCacheAsync()
    {
        if (!IsFavorite)
        {
            return;
        }
        
        userMeal.FavoriteName = "";
        userMeal.Id = string.Empty;
        userMeal.IsFavorite = false;
        IsFavorite = false;
        FavoriteName = "";
        await ShoppingCart.SaveUserMealForFavoriteAsync(userMeal);
    }

    /// <summary>
    /// Loads pickup ranges for the cached pickup type and the immediate flag, then filters them for
    /// breakfast and updates them for delivery. When the filtered list is empty, the times set
    /// earlier in pickupTimeContext are kept.
    /// </summary>
    private async Task LoadPickupTimesAsync(bool isImmediate)
    {
        var pickupTypeViewModel = await ShoppingCart.GetCachedPickupType();
        List<PickupTimeRange> pickupTimeRanges = null;

        try
        {
            await SetIsBusyAsync(true);

            pickupTimeRanges = await locationsService.GetPickupTimeRangesAsync(
                unitLocation.Id, ShoppingCart.OrderTotal.LineItems, pickupTypeViewModel?.PickupType, isImmediate);

            await SetIsBusyAsync(false);
        }
        catch (Exception ex)
        {
            await SetIsBusyAsync(false);
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
        }

        var pickupTimeRageViewModels = pickupTimeRanges.FilterPickupTimeRageViewModelsForBreakfast(ShoppingCart.RecipeViewModels, unitLocation);

        if (!pickupTimeRageViewModels?.Any() ?? true)
        {
            return;
        }

        pickupTimeRageViewModels.UpdatePickupTimeRangeViewModels(pickupTimeRanges, unitLocation, ShoppingCart.IsDelivery,  ShoppingCart.OrderDeliveryInfo);

        pickupTimeContext.PickupTimes = pickupTimeRageViewModels;
    }

    /// <summary>
    /// Replaces the rows with two loading placeholders and sample totals whose lines add up to the
    /// 19.94 total.
    /// </summary>
    private void MockData()
    {
        CartItemViewModels.Clear();
        TotalItemViewModels.Clear();
        var cartItems = new List<CartItemViewModel>
        {
            new()
            {
                Title = "          ",
                SubTitle = "         ",
                Calories = "           ",
                Quantity = 1,
                Price = 0.00m,
                Includes = "                     ",
                SidesAndDrinks = "                    ",
                IsWhatasizable = false,
                IsLoading = true,
                ImageUrl = "img_placeholder"
            },
            new()
            {
                Title = "          ",
                SubTitle = "         ",
                Calories = "           ",
                Quantity = 1,
                Price = 0.00m,
                Includes = "                     ",
                SidesAndDrinks = "                    ",
                IsWhatasizable = false,
                IsLoading = true,
                ImageUrl = "img_placeholder"
            }
        };

        CartItemViewModels.AddRange(cartItems);

        var totalItems = new List<TotalItemViewModel>
        {
            new()
            {
                Description = "Subtotal",
                Amount = 18.94m
            },
            new()
            {
                Description = "Tax",
                Amount = 0.50m
            },
            new()
            {
                Description = "Fees",
                Amount = 0.50m
            }
        };

        TotalItemViewModels.AddRange(totalItems);

        Total = 19.94m;
    }

    /// <summary>
    /// True when no pickup type is chosen or the location does not offer the chosen type. The
    /// chosen type is logged to analytics before the location check.
    /// </summary>
    private bool IsAvailablePickupTypeNotSelected()
    {
        if (orderPickupInfo?.PickupType == PickupType.None)
        {
            return true;
        }

        FirebaseAnalytics.SelectedPickupMethod(orderPickupInfo.PickupType.ToString());
        
        return unitLocation.MobileOrderingPickupTypes?.Any(x =>
            x.PickupType == orderPickupInfo?.PickupType) != true;
    }

    /// <summary>
    /// For pickup the address shown is the store's first address line. For delivery it is the saved
    /// delivery address, and a quote is requested and stored only when the cart has no delivery
    /// info yet and an address exists.
    /// </summary>
    private async Task GetDeliveryQuoteAsync()
    {
        if (!IsDelivery)
        {
            Address = unitLocation?.Location?.Address1;
            return;
        }

        var deliveryAddress = await ShoppingCart.GetDeliveryAddressAsync();
        Address = deliveryAddress?.Line1;

        if (ShoppingCart.OrderDeliveryInfo == null && deliveryAddress != null)
        {
            var deliveryQuoteRequest = await GetDeliveryQuoteRequestAsync(deliveryAddress);
            var deliveryQuoteResponse = await orderService.GetDeliveryQuoteAsync(deliveryQuoteRequest);
            await ShoppingCart.SaveOrderDeliveryInfoAsync(deliveryQuoteResponse, deliveryQuoteRequest, deliveryAddress, deliveryQuoteResponse);
        }
        
    }
}
