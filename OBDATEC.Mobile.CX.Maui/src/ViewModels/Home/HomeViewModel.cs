/*
 * Drives the home screen: it reads dashboard card items from cache and then from the server
 * through the cache state service, turns each item into a card view model, keeps those whose
 * audience, dates, region, coupon offer and JavaScript rule allow them, and shows the ones
 * matching the selected tab in CardItems. Card passes run one at a time behind a semaphore and are
 * started again when the nearby location, user tags, offers, recent orders, order status or
 * content card sources raise property changes. Incoming and deferred deep links are routed to
 * location, ordering, reorder, order status or menu screens. The location banner text, favorites,
 * reorder and terms acceptance are handled here too. InitializeAsync loads cards before it
 * subscribes to events, and DisappearAsync resets the cache state, unsubscribes and starts a new
 * page session.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using TinyInsights;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Refit;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Client.Services.Providers.Cache;
using OBDATEC.Mobile.CX.Client.Services;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Home;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Analytics;
using OBDATEC.Mobile.CX.Maui.Services.ApplicationVersion;
using OBDATEC.Mobile.CX.Maui.Services.Application;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Favorite;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Menu;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Permission;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Security;
using OBDATEC.Mobile.CX.Maui.Services.Rewards;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.Validations;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Common;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization;
using OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Benefits;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Messages;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu;
using OBDATEC.Mobile.CX.Util;
using Microsoft.Maui.Platform;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;
using VelteLix;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Home;

public partial class HomeViewModel : BaseViewModel, IOrdersCardItemViewCommands
{
    private readonly IPreferencesProvider preferencesProvider;
    private readonly IApplicationVersionService applicationVersionService;
    private readonly ILocationPermissionProvider locationPermissionsProvider;
    private readonly IAccountService accountService;
    private readonly IRewardsService rewardsService;
    private readonly ILocationsService locationsService;
    private readonly IApplicationService applicationService;
    private readonly IOrderService orderService;
    private readonly IMenuService menuService;
    private readonly IFavoritesService favoritesService;
    private readonly IPermissionProvider permissionProvider;
    private readonly ICacheStateService cacheStateService;
    private readonly INearbyLocationCacheService nearbyLocationCacheService;
    private readonly IUserTagsCacheService userTagsCacheService;
    private readonly IOfferCouponCodeCacheService offerCouponCodeCacheService;
    private readonly IJavascriptEngineService javascriptEngineService;
    private readonly INowTimeFetcher nowTimeFetcher;
    /// <summary>
    /// Card view models for single-instance card types are created by GetCardViewModelAsync the
    /// first time their card type appears and are reused on every later pass, so their loaded state
    /// and event subscriptions carry over between reloads.
    /// </summary>
    private AccountGuestCardViewModel? accountGuestCardViewModel;
    private AccountSignedInCardViewModel? accountSignedInCardViewModel;
    private readonly ISignalRService signalR;
    private RecentOrdersCardViewModel? recentOrdersCardViewModel;
    private LoyaltyCardViewModel? loyaltyCardViewModel;
    private OrderStatusCardViewModel? orderStatusCardViewModel;
    private BrazeContentCardsViewModel? brazeContentCardViewModel;
    private TabCardViewModel? tabCardViewModel;
    /// <summary>
    /// Lets one LoadCardsAsync card pass run at a time; the property-changed handlers below start
    /// new passes, and the semaphore queues them instead of letting two passes rebuild
    /// cardViewModels together.
    /// </summary>
    private readonly SemaphoreSlim semaphoreSlim = new(1, 1);

    /// <summary>
    /// Raised while a card pass awaits its preload tasks; most property-changed handlers check it
    /// so that changes raised by those loads do not queue yet another pass.
    /// </summary>
    private bool loadingVisibility;
    /// <summary>
    /// Once true, a cache-only LoadCardsAsync call no longer re-reads the cached dashboard cards.
    /// </summary>
    private bool loadedFromCache;
    /// <summary>
    /// Set at the end of InitializeAsync; the handlers pass its inverse as cacheOnly, so any pass
    /// they start before the page has loaded stays on cached data.
    /// </summary>
    private bool pageLoaded;
    /// <summary>
    /// Card view models of the last applied pass; each new pass is compared with this list to
    /// decide whether the displayed cards must be rebuilt.
    /// </summary>
    private readonly List<BaseCardViewModel> cardViewModels = new();
    /// <summary>
    /// The last applied cards without the WhatsNew-tagged ones; FilterCards draws from this list
    /// whenever the tab changes.
    /// </summary>
    private List<BaseCardViewModel> listCards = new();
    private readonly RangeObservableCollection<BaseCardViewModel> filteredCardViewModels = new();
    public RangeObservableCollection<BaseCardViewModel> CardItems => this.filteredCardViewModels;
    private bool isLocationServiceEnabled;
    /// <summary>
    /// Raised while ApplyQueryAttributes handles a link; ShowTutorialsAsync clears it and skips the
    /// tutorial, and LoadCardsAsync copies it into each card's IsFromDeepLink.
    /// </summary>
    private bool isDeepLinkExecuting;
    /// <summary>
    /// Card items and tags of the last applied pass; the property-changed handlers rerun
    /// LoadCardsAsync with these values.
    /// </summary>
    private List<CardItem>? currentCards;
    private List<ContentCardTag>? currentTags;
    /// <summary>
    /// Filled from a menu-item deep link and kept on the instance because
    /// NavigateToParentRecipeAsync may run later, as a callback after the user picks a location.
    /// </summary>
    private int? parentRecipeId;
    private int? categoryId;
    private readonly PickupTypeItems pickupTypeItems;
    /// <summary>
    /// Identifies the current page visit. InitializeAsync and DisappearAsync replace it, and
    /// TryLoadAsync captures it before awaiting, so a late failure is matched to the visit that
    /// started the load.
    /// </summary>
    private Guid pageSessionId = Guid.NewGuid();
    /// <summary>
    /// The page session whose expired session has already triggered a reload.
    /// </summary>
    private Guid sessionExpiredReloadId;

    [ObservableProperty]
    private bool isSignedInUser;

    [ObservableProperty]
    private bool isRefreshing;
    [ObservableProperty]
    private bool needsLayout;

    /// <summary>
    /// The banner properties are written by LoadLocationAsync from the cart state and the nearby
    /// location cache.
    /// </summary>
    [ObservableProperty]
    [NotNull]
    private string? locationBannerHeading = null;
    
    [ObservableProperty]
    [NotNull]
    private string? locationBannerSubHeading = null;

    [ObservableProperty]
    [NotNull]
    private string? locationBannerLinkText = null;

    [ObservableProperty]
    private bool locationBannerHasSubHeadingLink;

    [ObservableProperty]
    private bool locationBannerIsRightLinkVisible;

    [ObservableProperty]
    [NotNull]
    private string? locationBannerIcon;

    /// <summary>
    /// The card rules script is run in the JavaScript engine once per view model instance, before
    /// the first rule is evaluated.
    /// </summary>
    private bool scriptInitialized;
    /// <summary>
    /// Id last registered with Braze; InitBrazeAsync skips registration and push setup while the
    /// signed-in user id still matches it.
    /// </summary>
    private string? lastRegisteredBrazeUserId;

    #region constructor

    public HomeViewModel(
        IPreferencesProvider preferencesProvider,
        IApplicationVersionService applicationVersionService,
        ILocationPermissionProvider locationPermissionsProvider,
        IAccountService accountService,
        IRewardsService rewardsService,
        ILocationsService locationsService,
        IApplicationService applicationService,
        IOrderService orderService,
        IMenuService menuService,
        IFavoritesService favoritesService,
        IPermissionProvider permissionProvider,
        ICacheStateService cacheStateService,
        INearbyLocationCacheService nearbyLocationCacheService,
        IUserTagsCacheService userTagsCacheService,
        IOfferCouponCodeCacheService offerCouponCodeCacheService,
        IJavascriptEngineService javascriptEngineService,
        INowTimeFetcher nowTimeFetcher,
        ISignalRService signalRService
        )
    {
        this.preferencesProvider = preferencesProvider;
        this.applicationVersionService = applicationVersionService;
        this.locationPermissionsProvider = locationPermissionsProvider;
        this.accountService = accountService;
        this.rewardsService = rewardsService;
        this.locationsService = locationsService;
        this.applicationService = applicationService;
        this.orderService = orderService;
        this.menuService = menuService;
        this.favoritesService = favoritesService;
        this.permissionProvider = permissionProvider;
        this.cacheStateService = cacheStateService;
        this.nearbyLocationCacheService = nearbyLocationCacheService;
        this.userTagsCacheService = userTagsCacheService;
        this.offerCouponCodeCacheService = offerCouponCodeCacheService;
        this.javascriptEngineService = javascriptEngineService;
        this.nowTimeFetcher = nowTimeFetcher;
        this.signalR = signalRService;
        this.pickupTypeItems = new PickupTypeItems();

        // The cache state service drives loading through these callbacks; it calls LoadDataAsync
        // with fromCache true for the cached load and false for the remote one.
        this.cacheStateService.InternalLoadAsync = LoadDataAsync;
        this.cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
        this.cacheStateService.CatchExceptions = true;
    }

    #endregion //constructor

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        // The cached load is awaited so cards exist before the later steps, while the remote load
        // is started and left running in the background.
        await this.cacheStateService.LoadFromCacheAsync();
        this.cacheStateService.LoadFromRemoteInBackground();

        await ShowTutorialsAsync();
        
        // A fresh session id marks this visit, so errors from loads started during an earlier
        // visit do not use up this visit's session-expired reload.
        this.pageSessionId = Guid.NewGuid();

        // Subscribing after the cached load means card view models created by that load already
        // exist and receive handlers.
        SubscribeEvents();

        await InitBrazeAsync();

        RadarToBrazeEvent();

        HandleAdvertisingIdForAndroid();
        // From here on the property-changed handlers start passes that may read remote data
        // instead of cache only.
        this.pageLoaded = true;

        // The deferred link is handled last, after subscriptions and Braze setup, and after
        // ShowTutorialsAsync has already skipped the tutorial because that link was pending.
        this.HandleDeferredDeepLink();
    }

    /// <summary>
    /// Handles a navigation query that carries a DeepLinkUrlInfo entry; any other query returns at
    /// once. It waits for the remote load so the cart, locations and caches are current, raises the
    /// busy flag, and dispatches on the link's target. Links without properties are treated as
    /// plain routes. The handlers clear the busy flag themselves before they navigate.
    /// </summary>
    public override async void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        object? deepLinkUrlInfoObject = null;
        if (query?.TryGetValue("DeepLinkUrlInfo", out deepLinkUrlInfoObject) != true)
        {
            return;
        }

        this.isDeepLinkExecuting = true;
        // The flag is raised before this wait so that ShowTutorialsAsync, if it runs during the
        // wait, skips the tutorial.
        await this.cacheStateService.WaitForRemoteAsync();
        await SetIsBusyAsync(true);

        if (deepLinkUrlInfoObject is not DeepLinkUrlInfo deepLinkUrlInfo)
        {
            query.Clear();
            return;
        }

        if (deepLinkUrlInfo.Properties?.Any() != true)
        {
            await this.NavigateToRouteAsync(deepLinkUrlInfo);
        }
        else
        {
            switch (deepLinkUrlInfo.NavigateTo)
            {
                case NavigateTo.Locations:
                    await this.HandleLocationNavigationAsync(deepLinkUrlInfo);
                    break;
                case NavigateTo.StartOrder:
                    await this.HandleStartOrderNavigationAsync(deepLinkUrlInfo);
                    break;
                case NavigateTo.Reorder:
                    await this.HandleReorderNavigationAsync(deepLinkUrlInfo);
                    break;
                case NavigateTo.ViewOrder:
                case NavigateTo.OrderStatus:
                case NavigateTo.OrderTracking:
                    // Signed-in users look the order up by its id alone; guests need both the
                    // order id and the guest order guid in the link.
                    if (this.IsAuthenticated)
                    {
                        await this.HandleViewOrderNavigationAsync(deepLinkUrlInfo);
                    }
                    else
                    {
                        await this.HandleGuestOrderNavigationAsync(deepLinkUrlInfo);
                    }
                    break;
                case NavigateTo.MenuItem:
                    await this.HandleMenuItemAsync(deepLinkUrlInfo);
                    break;
                default:
                    await this.NavigateToRouteAsync(deepLinkUrlInfo);
                    break;
            }
        }

        // The query is emptied once handled and the busy flag lowered, which also covers handlers
        // that returned without navigating.
        query.Clear();
        await SetIsBusyAsync(false);
    }

    /// <summary>
    /// Reads categoryId and parentRecipeId, either one defaulting to 0 when absent, and does
    /// nothing when neither is positive. A parent recipe takes priority; for example categoryId 12
    /// with parentRecipeId 0 makes HandleParentRecipeAsync return null, so the category path runs.
    /// </summary>
    private async Task HandleMenuItemAsync(DeepLinkUrlInfo deepLinkUrlInfo) 
    {
        this.categoryId = deepLinkUrlInfo?.GetValueOrDefault<int>("categoryId") ?? 0;
        this.parentRecipeId = deepLinkUrlInfo?.GetValueOrDefault<int>("parentRecipeId") ?? 0;
        if (this.categoryId <= 0 && this.parentRecipeId <= 0)
        {
            return;
        }
        // With an empty cart there is no pickup location, so the nearest location that takes
        // orders is loaded and its id used instead; 0 remains when none is known.
        var locationId = ShoppingCart.PickupLocation?.Id ?? 0;
        if (ShoppingCart.IsEmptyStatus)
        {
            await nearbyLocationCacheService.LoadAsync(false, true);
            locationId = nearbyLocationCacheService.NearestOrderingLocation?.Id ?? 0;
        }

        if (await HandleParentRecipeAsync(this.parentRecipeId, this.categoryId, locationId) == true)
        {
            return;
        }

        await HandleCategoryAsync(this.categoryId, locationId);  
    }

    /// <summary>
    /// Returns null when the id is missing or not positive, which lets the caller fall through to
    /// the category; otherwise it hands NavigateToParentRecipeAsync to NavigateToDestination as the
    /// callback and returns true.
    /// </summary>
    private async Task<bool?> HandleParentRecipeAsync(int? parentRecipeId, int? categoryId, int locationId)
    {
        if (!parentRecipeId.HasValue || parentRecipeId.Value <= 0)
        {
            return null;
        }

        this.parentRecipeId = parentRecipeId;
        await NavigateToDestination(
            callbackAsync: NavigateToParentRecipeAsync);
        return true;
    }
    /// <summary>
    /// Public so it can be passed as a location callback. It fetches the child recipes of the
    /// stored parent recipe at the given location and opens the meal builder or the customize
    /// screen, whichever UseMealBuilder selects.
    /// </summary>
    public async Task NavigateToParentRecipeAsync(IUnitLocationService unitLocationService)
    {
        if (!this.parentRecipeId.HasValue)
        {
            return;
        }

        try 
        {
            // A busy view model returns without doing anything, so any caller must lower the busy
            // flag first, as NavigateToDestination does.
            if (this.IsBusy) 
            {
                return;
            }

            await SetIsBusyAsync(true);

            ParentRecipeInfo? parentRecipeInfo = await this.menuService.GetChildRecipes(unitLocationService.Id, this.parentRecipeId!.Value, false);
            if (parentRecipeInfo is not null)
            {
                // The meal context is built with the cart location and its Location is then
                // replaced by the location handed to this callback.
                var mealContext = this.CreateMealContext(parentRecipeInfo, this.categoryId, this.parentRecipeId);
                mealContext.Location = unitLocationService;

                var route = parentRecipeInfo.UseMealBuilder ? nameof(BuildYourMealViewModel) : nameof(CustomizeViewModel);
                await SetIsBusyAsync(false);
                await this.Navigation.NavigateToAsync(route, mealContext);
            }
        }
        catch (Exception ex) 
        {
            // Every failure lowers the busy flag; only an ApiException whose body deserializes to
            // an ErrorMessage with Code 2001 shows the no-recipe-at-location alert, and all other
            // errors, including a body that fails to deserialize, end silently.
            object exceptionObject = ex;
            await SetIsBusyAsync(false);
            if (exceptionObject is ApiException apiException)
            {
                if (!string.IsNullOrEmpty(apiException?.Content))
                {
                    try 
                    {
                        if (apiException.Content.Deserialize<ErrorMessage>()?.Code == 2001)
                        {
                           await ShowAlertAsync(AppStrings.NoRecipeFoundAtLocationTitle, AppStrings.NoRecipeFoundAtLocationMessage, false, new DialogButtonItem { Title = AppStrings.OkGotItButton });
                        }
                    }
                    catch {
                    }
                }
            }
        }
    }
    /// <summary>
    /// Looks the category up by id among the menu categories of the location and opens it through
    /// NavigateToDestination. Returns null only when no id is given; a category that is not found,
    /// a successful navigation and a failed fetch, which is written to the console, all return
    /// true.
    /// </summary>
    private async Task<bool?> HandleCategoryAsync(int? categoryId, int locationId)
    {
        if (!categoryId.HasValue)
        {
            return null;
        }

        try
        {
            List<CategoryInfo>? categories = await this.menuService.GetMenuCategories(locationId, false);
            CategoryInfo category = categories?.FirstOrDefault(c => c.Id == categoryId);
            if (category is null)
            {
                return true;
            }

            // The category screen receives the cart pickup location and the category id under the
            // "CategoryId" key.
            var menuData = new MenuNavigationData()
            {
                MenuListMode = MenuListMode.ViewCategory,
                Location = ShoppingCart.PickupLocation,
                Title = category.Name,
                Properties = new Dictionary<string, object>
                    {
                        { "CategoryId", categoryId! },
                    }
            };

            await NavigateToDestination(nameof(CategoryViewModel), menuData);
            return true;
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Error fetching categories: {ex.Message}");
        }

        return true;
    }

    /// <summary>
    /// Missing ids become -1, and the first child recipe, if any, is preselected as the recipe to
    /// customize.
    /// </summary>
    private MealContext CreateMealContext(ParentRecipeInfo parentRecipeInfo, int? categoryId, int? parentRecipeId)
    {
        return new MealContext
        {
            Location = ShoppingCart.PickupLocation,
            CategoryId = categoryId ?? -1,
            ParentRecipeId = parentRecipeId ?? -1,
            SelectedChildRecipeId = parentRecipeInfo.Recipes?.FirstOrDefault()?.Id,
            PickupType = ShoppingCart.PickupType,
            UseMealBuilder = parentRecipeInfo.UseMealBuilder,
            CustomizationFor = CustomizationFor.Add
        };
    }

    /// <summary>
    /// Three paths: an empty cart first opens the location picker with the route, context and
    /// callback it should continue with; a route goes straight to that route; otherwise the recipe
    /// callback runs at once with the cart pickup location.
    /// </summary>
    private async Task NavigateToDestination(string? route=null, object? context = null, Func<IUnitLocationService, Task>? callbackAsync = null)
    {
        if (ShoppingCart.IsEmptyStatus)
        {
            var locationViewContext = new LocationViewContext
            {
                InitialSelectedTab = OrderFlowType.Pickup,
                Route = route,
                RouteContext = context,
                RouteContextName = context?.GetType().Name,
                CallbackAsync = callbackAsync
            };

            await this.Navigation.NavigateToAsync(nameof(LocationViewModel), locationViewContext);
            return;
        }

        if (!string.IsNullOrEmpty(route))
        {
            await this.Navigation.NavigateToAsync(route, context);
            return;
        }

        // The deep-link handler set busy, which the recipe callback would take for a run in
        // progress.
        await SetIsBusyAsync(false);
        await this.NavigateToParentRecipeAsync(ShoppingCart.PickupLocation);
    }
    public override async Task DisappearAsync()
    {
        // The base disappear runs first; then cache state is reset, handlers are detached, and a
        // new session id makes errors from loads still running count against a session that is no
        // longer current.
        await base.DisappearAsync();
        this.cacheStateService?.Reset();
        this.UnsubscribeEvents();
        this.pageSessionId = Guid.NewGuid();
    }

    /// <summary>
    /// Cards not yet created are skipped; GetCardViewModelAsync attaches the order status and
    /// content card handlers itself when it creates those cards, while the recent orders card gets
    /// its handler only here.
    /// </summary>
    public void SubscribeEvents()
    {
        this.nearbyLocationCacheService.PropertyChanged += this.NearbyLocationCacheService_PropertyChanged;
        this.userTagsCacheService.PropertyChanged += this.UserTagsCacheService_PropertyChanged;
        this.offerCouponCodeCacheService.PropertyChanged += this.OfferCouponCodeCacheService_PropertyChanged;

        if (this.recentOrdersCardViewModel is not null)
        {
            this.recentOrdersCardViewModel.PropertyChanged += RecentOrdersCardViewModel_PropertyChanged;
        }

        if (this.orderStatusCardViewModel is not null)
        {
            this.orderStatusCardViewModel.PropertyChanged += OrderStatusCardViewModel_PropertyChanged;
        }

        if (this.brazeContentCardViewModel is not null)
        {
            this.brazeContentCardViewModel.PropertyChanged += BrazeContentCardViewModel_PropertyChanged;
        }
    }

    /// <summary>
    /// Mirrors SubscribeEvents and also asks the order status card to detach its own subscriptions.
    /// </summary>
    public void UnsubscribeEvents()
    {
        this.nearbyLocationCacheService.PropertyChanged -= this.NearbyLocationCacheService_PropertyChanged;
        this.userTagsCacheService.PropertyChanged -= this.UserTagsCacheService_PropertyChanged;
        this.offerCouponCodeCacheService.PropertyChanged -= this.OfferCouponCodeCacheService_PropertyChanged;

        if (this.recentOrdersCardViewModel is not null)
        {
            this.recentOrdersCardViewModel.PropertyChanged -= RecentOrdersCardViewModel_PropertyChanged;
        }

        if (this.orderStatusCardViewModel is not null)
        {
            this.orderStatusCardViewModel.PropertyChanged -= OrderStatusCardViewModel_PropertyChanged;
            this.orderStatusCardViewModel.UnsubscribeEvents();
        }

        if (this.brazeContentCardViewModel is not null)
        {
            this.brazeContentCardViewModel.PropertyChanged -= BrazeContentCardViewModel_PropertyChanged;
        }
    }

    #region private commands

    /// <summary>
    /// Pull-to-refresh; the refreshing indicator is lowered in finally, so it also goes off when
    /// the refresh throws.
    /// </summary>
    [RelayCommand]
    private async Task RefreshAsync()
    {
        this.IsRefreshing = true;
        try
        {
            await this.cacheStateService.RefreshAsync();
        }
        finally 
        {
            this.IsRefreshing = false;
        }
    }

    [RelayCommand]
    private async Task ViewBenefitsAsync(BaseCardViewModel baseCardViewModel)
    {
        // Logs the card tap with the card type as both of the card-type arguments, then opens the
        // benefits popup without using its result.
        FirebaseAnalytics.HomeCard(AnalyticsScreen.Home.Value, AnalyticsValue.ViewBenefits.Value, baseCardViewModel.CardItem.CardType.ToString(), baseCardViewModel.CardItem.CardType.ToString(), baseCardViewModel.CardItem.StartDateUtc, baseCardViewModel.CardItem.EndDateUtc);
        await this.Navigation.ShowModalPopupAsync<BenefitsViewModel, object, bool>(null);
    }

    [RelayCommand]
    private async Task SignUpAsync(AccountGuestCardViewModel accountGuestCardViewModel)
    {
        // Logs both the card tap and the start of sign-up before opening the sign-up screen.
        FirebaseAnalytics.HomeCard(AnalyticsScreen.Home.Value, AnalyticsValue.CreateAccount.Value, accountGuestCardViewModel.CardType.ToString(), accountGuestCardViewModel.CardType.ToString(), accountGuestCardViewModel.CardItem.StartDateUtc, accountGuestCardViewModel.CardItem.EndDateUtc);
        FirebaseAnalytics.SignUpInitiated(AnalyticsScreen.Home.Value);
        await this.Navigation.NavigateToAsync(nameof(SignUpViewModel));
    }

    [RelayCommand]
    private async Task LogInAsync(AccountGuestCardViewModel accountGuestCardViewModel)
    {
        FirebaseAnalytics.HomeCard(AnalyticsScreen.Home.Value, AnalyticsValue.SignIn.Value, accountGuestCardViewModel.CardType.ToString(), accountGuestCardViewModel.CardType.ToString(), accountGuestCardViewModel.CardItem.StartDateUtc, accountGuestCardViewModel.CardItem.EndDateUtc);
        await this.Navigation.NavigateToAsync(nameof(LogInViewModel));
    }

    /// <summary>
    /// Fetches the order first; on failure the error is reported and neither the analytics event
    /// nor the navigation happens.
    /// </summary>
    [RelayCommand]
    private async Task OrderStatusAsync(OrderStatusItemViewModel orderStatusItemViewModel)
    {
        UserOrderInfo userOrderInfo;
        try
        {
            userOrderInfo = await orderService.GetOrderAsync(orderStatusItemViewModel.OrderId, orderStatusItemViewModel.GuestOrderGuid);
        }
        catch (Exception ex)
        {
            await ExceptionHandler.HandleExceptionAsync(ex, "HomeView");
            return;
        }

        FirebaseAnalytics.HomeCard(AnalyticsScreen.Home.Value, AnalyticsValue.OrderStatus.Value, orderStatusItemViewModel.CardType.ToString(), orderStatusItemViewModel.CardType.ToString(), orderStatusItemViewModel.CardItem.StartDateUtc, orderStatusItemViewModel.CardItem.EndDateUtc);
        await this.Navigation.NavigateToOrderStatusAsync(userOrderInfo);
    }

    /// <summary>
    /// Favorite entries are unfavorited by their Id; recent-order entries toggle their favorite
    /// state; any other meal type is ignored.
    /// </summary>
    [RelayCommand]
    public async Task FavoriteAsync(OrdersCardItemViewModel ordersCardItemViewModel)
    {
        switch (ordersCardItemViewModel.MealType)
        {
            case MealType.Favorite:
                await this.UnfavoriteAsync(ordersCardItemViewModel.Id);
                break;
            case MealType.RecentOrder:
                await RecentOrderFavoriteAsync(ordersCardItemViewModel);
                break;
        }
    }

    [RelayCommand]
    private async Task ViewOffersAndRewardsAsync(AccountSignedInCardViewModel accountSignedInCardViewModel)
    {
        FirebaseAnalytics.HomeCard(AnalyticsScreen.Home.Value, AnalyticsValue.SignIn.Value, accountSignedInCardViewModel.CardType.ToString(), accountSignedInCardViewModel.CardType.ToString(), accountSignedInCardViewModel.CardItem.StartDateUtc, accountSignedInCardViewModel.CardItem.EndDateUtc);
        await this.Navigation.NavigateToAsync($"//{NavigationTabs.Rewards}");
    }

    /// <summary>
    /// For a recent order that is already a favorite, the method unfavorites it by MealId and
    /// leaves IsFavorite true when that fails. Otherwise it checks whether another favorite is
    /// allowed, asks for a name, checks the favorite count against MaxFavoriteOrders again, and
    /// saves under the trimmed name.
    /// </summary>
    private async Task RecentOrderFavoriteAsync(OrdersCardItemViewModel ordersCardItemViewModel)
    {
        string favoriteName;
        if (ordersCardItemViewModel!.IsFavorite)
        {
            var unfavorited = await this.UnfavoriteAsync(ordersCardItemViewModel.MealId);
            ordersCardItemViewModel.IsFavorite = !unfavorited;
        }
        else 
        {
            if (!await this.favoritesService.CheckIfAMealCanBeFavoritedAsync())
            {
                await ShowAlertAsync(AppStrings.SaveFavoriteLargeOrderTitle, AppStrings.SaveFavoriteLargeOrderMessage, true, new DialogButtonItem { Title = AppStrings.OkGotItButton });
                return;
            }

            // The name box has a maximum length and two rules: it must not be empty, and it must
            // match the pattern of allowed characters.
            DialogButtonItem dialogButtonItem = await Dialog.ShowAlertAsync(new List<IDialogItem>
            {
                new DialogTextBoxItem { LabelText = AppStrings.NameYourOrderText, MaxLength=Constants.FavoriteNameMaxChar, Validations = new List<IValidationRule<string>> {
                    new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.EnterValidFavoriteName },
                    new RegexRule(new Regex("(^$)|^[a-zA-Z0-9Àÿs.‘'’\\-\\s\\u00C0-\\u017F]{0,24}$"), AppStrings.EnterValidFavoriteName),
                }},
                new DialogButtonItem { Title = AppStrings.SaveToFavoriteButtonTitle}
            },
            AppStrings.SaveToFavoritesText, AppStrings.SaveYourOrderForText, true, dismissOnPlatformBack: true);
            // A dismissed dialog or a secondary answer leaves the order unchanged.
            if (dialogButtonItem?.IsPrimary != true)
            {
                return;
            }

            // Dialog values are keyed by the label text, so the lookup has to use the same
            // NameYourOrderText string as the text box.
            if (dialogButtonItem?.TextBoxItemValues?.TryGetValue(AppStrings.NameYourOrderText, out favoriteName) == true)
            {
                try
                {
                    await this.SetIsBusyAsync(true);
                    // The count is checked against the server's list after the name is entered, so
                    // an order is not saved when the limit has been reached in the meantime.
                    if ((await this.favoritesService.GetFavoriteMealsAsync(false))?.Count >= Constants.MaxFavoriteOrders)
                    {
                        await ShowAlertAsync(AppStrings.SaveFavoriteLargeOrderTitle, AppStrings.SaveFavoriteLargeOrderMessage, true, new DialogButtonItem { Title = AppStrings.OkGotItButton });
                        return;
                    }

                    _ = this.favoritesService.FavoriteMealAsync(ordersCardItemViewModel.Id.ToString(), favoriteName.Trim());
                    ordersCardItemViewModel.IsFavorite = true;

                    await tabCardViewModel?.UpdateFavoriteAsync(ordersCardItemViewModel.MealInfo, favoriteName.Trim());

                    await this.SetIsBusyAsync(false);
                }
                catch (Exception ex)
                {
                    _ = ex;
                    await this.SetIsBusyAsync(false);
                }
            }
        }
    }

    /// <summary>
    /// Returns true only when the favorites service removed the favorite and the tab card also
    /// deleted it. It then clears the favorite flag and name on the cart's cached meal, when the
    /// cart has one marked favorite, and updates the recent orders card and the tab's empty view.
    /// Errors are reported and yield false; the busy flag is lowered on every path.
    /// </summary>
    private async Task<bool> UnfavoriteAsync(long favoriteId)
    {
        bool result = false;
        try
        {
            result = await MealInfoExtensions.UnfavoriteAsync(favoriteId, this.favoritesService, Dialog, SetIsBusyAsync);
            if (result)
            {
                result = tabCardViewModel?.DeleteFavorite(favoriteId) == true;
            }

            if (result)
            {
                if (!this.ShoppingCart.IsEmptyStatus)
                {
                    UserMeal? currentUserMeal = await ShoppingCart.GetUserMealFromCacheAsync();
                    if (currentUserMeal is not null)
                    {
                        if (currentUserMeal.IsFavorite)
                        {
                            currentUserMeal.FavoriteName = "";
                            currentUserMeal.IsFavorite = false;
                            await ShoppingCart.SaveUserMealForFavoriteAsync(currentUserMeal);
                        }
                    }
                }

                this.recentOrdersCardViewModel!.Unfavorite(favoriteId);
                this.tabCardViewModel!.ShowHideEmptyView();
            }

            await SetIsBusyAsync(false);
        }
        catch (Exception ex)
        {
            await SetIsBusyAsync(false);
            await ExceptionHandler.HandleExceptionAsync(ex, this.ScreenName);
        }
        return result;
    }

    /// <summary>
    /// Loads the meal to reorder, either the saved favorite by MealId or the past order by Id, then
    /// sends it to the Order tab when the cart already has items, or to the location picker
    /// followed by My Order when the cart is empty.
    /// </summary>
    [RelayCommand]
    public async Task ReorderAsync(OrdersCardItemViewModel ordersCardItemViewModel)
    {
        try
        {
            FirebaseAnalytics.HomeCard(AnalyticsScreen.Home.Value, AnalyticsValue.RecentOrder.Value, ordersCardItemViewModel.CardItem.CardType.ToString(), ordersCardItemViewModel.CardItem.CardType.ToString(), ordersCardItemViewModel.CardItem.StartDateUtc, ordersCardItemViewModel.CardItem.EndDateUtc);
            UserMealInfo userMealInfo = null;
            await this.SetIsBusyAsync(true);
            if (ordersCardItemViewModel.IsFavorite)
            {
                userMealInfo = await this.favoritesService.GetFavoriteMealAsync(ordersCardItemViewModel.MealId);
                // With a cart in progress, the copied favorite loses its favorite flag and name
                // before it is handed on.
                if (!ShoppingCart.IsEmptyStatus)
                {
                    userMealInfo.IsFavorite = false;
                    userMealInfo.FavoriteName = "";
                }
            }
            else
            {
                try
                {
                    userMealInfo = await this.orderService.GetUserOrderAsync(ordersCardItemViewModel.Id);
                }
                catch (Exception ex)
                {
                    await ExceptionHandler.HandleExceptionAsync(ex!, this.ScreenName);
                }    
            }

            // Each recipe drops its reward and offer and gets a new client id, so the copies carry
            // none of the original order's discounts and have ids distinct from the originals.
            userMealInfo?.Recipes?.ForEach(r =>
            {
                r.UseReward = false;
                r.OfferId = null;
                r.ClientId = Guid.NewGuid().ToString();
            });

            if (!this.ShoppingCart.IsEmptyStatus)
            {
                await this.SetIsBusyAsync(false);
                await this.Navigation.NavigateToAsync($"//{NavigationTabs.Order}", new Dictionary<string, object>()
                {
                    {"UserMealInfo", userMealInfo }
                });
            }
            else
            {
                var locationViewContext = new LocationViewContext
                {
                    IsOrderModeToggleVisible = true, // My  Order page will be opened after this
                    LocationCardButtonTitle = "Select",
                    Route = nameof(MyOrderViewModel),
                    RouteContext = userMealInfo,
                    RouteContextName = nameof(UserMealInfo),
                    InitialSelectedTab = OrderFlowType.Pickup
                };

                await this.SetIsBusyAsync(false);
                await this.Navigation.NavigateToAsync(nameof(LocationViewModel), locationViewContext);
            }

        }
        catch (Exception ex)
        {
            await this.SetIsBusyAsync(false);
            await ExceptionHandler.HandleExceptionAsync(ex!, this.ScreenName);
        }
    }

    [RelayCommand]
    public async Task ModifyAsync(OrdersCardItemViewModel ordersCardItemViewModel)
    {
    }

    [RelayCommand]
    private async Task ContentCardButtonAsync(ContentCardButtonViewModel contentCardButtonViewModel)
    {
        // The click is logged with Braze before the card's URL is opened through the deep link
        // service.
        Braze.LogContentCardClick(contentCardButtonViewModel.BrazeId);

        await this.DeepLinkService.OpenUrlAsync(contentCardButtonViewModel.Url);
    }

    [RelayCommand]
    public async Task ExpandOrderAsync(OrdersCardItemViewModel ordersCardItemViewModel)
    {
        try
        {
            // The shared extension does the loading and toggling and drives the busy flag; this
            // command only reports errors.
            await MealInfoExtensions.ExpandOrderAsync(ordersCardItemViewModel, this.favoritesService, this.orderService, this.SetIsBusyAsync);
        }
        catch (Exception ex)
        {
            await ExceptionHandler.HandleExceptionAsync(ex!, this.ScreenName);
        }
    }

    /// <summary>
    /// No tutorial while a deferred link is pending or a link was just handled; the deep-link flag
    /// is cleared here, so it affects a single visit. Otherwise the tutorial opens when the stored
    /// TutorialScreenKey value reads false.
    /// </summary>
    private async Task ShowTutorialsAsync()
    {
        if (DeepLinkService.DeferredDeepLinkUrlInfo != null)
        {
            return;
        }

        if (this.isDeepLinkExecuting)
        {
            this.isDeepLinkExecuting = false;
            return;
        }

        var showTutorial = preferencesProvider.GetValue<bool>("TutorialScreenKey", null);
        if (!showTutorial)
        {
            await Navigation.NavigateToAsync(nameof(TutorialViewModel));
        }
    }

    #endregion

    /// <summary>
    /// Runs the action at once when the nearby location is acceptable; otherwise only after the
    /// user confirms the popup, and declining skips it.
    /// </summary>
    public async Task HandleNearbyLocationAsync(Func<Task?> func)
    {
        if (IsValidNearByLocation())
        {
            await func?.Invoke();
        }
        else if (await ShowNearByLocationPopupAsync())
        {
            await func?.Invoke();
        }
    }

    #region private methods

    /// <summary>
    /// Callback used by the cache state service. From cache, it loads the order count, then
    /// location, cards and the terms check from the cached profile, and stops. From remote, it
    /// loads location and cards with forceRefresh, asks the server about the terms, and finally
    /// loads the order config.
    /// </summary>
    private async Task LoadDataAsync(bool fromCache)
    {
        if (fromCache)
        {
            await this.SetOrderCountAsync();
        }

        await this.LoadLocationAsync(fromCache, !fromCache);
        await this.LoadCardsAsync(fromCache, !fromCache);
        await HandleTermAndConditionsAsync(fromCache);

        if (fromCache)
        {
            return;
        }

        await this.applicationService.GetOrderConfigAsync();
    }

    public Task LoadCardsAsync(bool cacheOnly)
    {
        return LoadCardsAsync(cacheOnly, false);
    }

    public Task LoadCardsAsync(bool cacheOnly, bool forceRefresh)
    {
        return LoadCardsAsync(cacheOnly, forceRefresh, false);
    }

    /// <summary>
    /// Does nothing for a deprecated instance. The cached dashboard cards are applied on the first
    /// call and on every non-cache call; for example, a second call with cacheOnly true finds
    /// loadedFromCache already set and returns. Non-cache calls then fetch the remote cards through
    /// TryLoadAsync and apply them only when there are any, so an empty or failed fetch keeps the
    /// cached cards.
    /// </summary>
    public async Task LoadCardsAsync(bool cacheOnly, bool forceRefresh, bool waitForLoad)
    {
        if (this.IsDeprecated)
            return;

        if (!this.loadedFromCache || !cacheOnly)
        {
            var dashboardCards = await this.applicationService.GetDashboardCardsAsync(true);
            await this.LoadCardsAsync(dashboardCards?.Cards, dashboardCards.Tags, cacheOnly, forceRefresh, waitForLoad);
            this.loadedFromCache = true;
        }

        if (!cacheOnly)
        {
            var dashboardCards = await this.TryLoadAsync(this.applicationService.GetDashboardCardsAsync(false));
            if (dashboardCards?.Cards?.Any() == true)
            {
                await this.LoadCardsAsync(dashboardCards?.Cards, dashboardCards.Tags, cacheOnly, forceRefresh, waitForLoad);
            }
        }
    }

    /// <summary>
    /// The session id is read before the await, so an error that surfaces after DisappearAsync or a
    /// new InitializeAsync is still tied to the visit that started the load.
    /// </summary>
    public async Task TryLoadAsync(Task loadTask)
    {
        var threadSessionId = pageSessionId;
        try
        {
            await loadTask;
        }
        catch (Exception ex)
        {
            await HandleExceptionAsync(ex, threadSessionId);
        }
    }

    /// <summary>
    /// Returns default when the task fails; the failure is routed through HandleExceptionAsync.
    /// </summary>
    public async Task<T?> TryLoadAsync<T>(Task<T> loadTask)
    {
        var threadSessionId = pageSessionId;
        try
        {
            return await loadTask;
        }
        catch (Exception ex)
        {
            await HandleExceptionAsync(ex, threadSessionId);
        }

        return default;

    }

    /// <summary>
    /// Exceptions that are not AppException count as Unknown and are dropped without a message.
    /// SessionExpired triggers one reload per page session that bypasses the cache; it is not
    /// awaited, so a card pass holding the semaphore can finish first.
    /// </summary>
    private async Task HandleExceptionAsync(Exception ex, Guid threadSessionId)
    {
        ErrorCode errorCode = ErrorCode.Unknown;
        if (ex is AppException appException)
        {
            errorCode = appException.ErrorCode;
        }

        if (errorCode == ErrorCode.SessionExpired)
        {
            // For example, two loads from one visit that both fail with SessionExpired start a
            // single reload: the first stores this visit's id, and the second finds it already
            // stored.
            if (this.sessionExpiredReloadId != threadSessionId)
            {
                this.sessionExpiredReloadId = threadSessionId;
                _ = LoadCardsAsync(false, true, false);
            }
        }
        else if (errorCode != ErrorCode.Unknown)
        {
            await ExceptionHandler.HandleExceptionAsync(ex, this.ScreenName);
        }
    }
    /// <summary>
    /// One full card pass under the semaphore: it preloads the data the card rules depend on, loads
    /// the card view models, builds the visible list, and replaces the displayed cards only when
    /// that list differs from the last pass. Null or empty items end the pass at once and leave the
    /// current cards shown.
    /// </summary>
    public async Task LoadCardsAsync(List<CardItem>? cardItems, List<ContentCardTag>? tags, bool cacheOnly, bool forceRefresh, bool waitForLoad)
    {
        try
        {
            // Any earlier pass finishes first; the finally block releases the semaphore on every
            // exit, including the early return below.
            await semaphoreSlim.WaitAsync();

            if (cardItems is null || !cardItems.Any())
            {
                return;
            }

            // Pre-load cards that consume location and offers for visibility checks
            var preloadTasks = new List<Task>();
            // Regions are ignored in this test because the location they are checked against may
            // not be loaded yet; a region-filtered card still counts as needing the location.
            if (cardItems.Any(c => IsCardAvailable(c, ignoreRegions: true) && CardUsesLocation(c)))
            {
                preloadTasks.Add(LoadLocationAsync(cacheOnly, forceRefresh));
            }

            if (cardItems.Any(c => IsCardAvailable(c, ignoreRegions: true) && CardUsesOffers(c)))
            {
                // Redeemed offers are requested only when an available card's script mentions both
                // an offer token and a redeemed-offer token.
                preloadTasks.Add(LoadOffersAsync(cacheOnly, forceRefresh, includeRedeemed: cardItems.Any(c => IsCardAvailable(c, ignoreRegions: true) && CardUsesRedeemedOffers(c))));
            }

            if (cardItems.Any(c => IsCardAvailable(c, ignoreRegions: true) && CardUsesUserTags(c)))
            {
                preloadTasks.Add(LoadUserTagsAsync(cacheOnly, forceRefresh));
            }

            // Pre-load cards that have visibility tied to location or offers
            foreach (var cardItem in cardItems)
            {
                // Each available non-content card is created or fetched, and one whose visibility
                // depends on data and is hidden right now is loaded so its visibility is settled
                // before the visible list is built.
                if (IsCardAvailable(cardItem, ignoreRegions: true) && cardItem.CardType != CardType.ContentCard)
                {
                    var cardViewModelTemp = await GetCardViewModelAsync(cardItem, tags);
                    if (cardViewModelTemp?.UsesVariableVisibility == true && !cardViewModelTemp.IsVisible)
                    {
                        preloadTasks.Add(cardViewModelTemp.LoadAsync(cacheOnly, forceRefresh));
                    }
                }
            }

            // Every card of the last applied pass reloads as well, carrying the current deep-link
            // flag.
            foreach (var card in this.cardViewModels)
            {
                card.IsFromDeepLink = isDeepLinkExecuting;
                preloadTasks.Add(card.LoadAsync(cacheOnly, forceRefresh));
            }

            // Failures are reported through TryLoadAsync using the current session id.
            await TryLoadAsync(Task.WhenAll(preloadTasks));

            // While this flag is up, the location, tag, offer and recent-orders handlers ignore
            // changes, so the loads above do not queue more passes.
            this.loadingVisibility = true;

            if (preloadTasks.Any())
            {
                await Task.WhenAll(preloadTasks);
            }

            this.loadingVisibility = false;

            // This time the region check applies, because the location was loaded by the preload.
            var cardViewModels = await this.GetCardViewModelsAsync(cardItems, tags);

            // With waitForLoad the second load round is awaited; otherwise LoadAll starts it and
            // the pass continues at once.
            if (waitForLoad)
            {
                await this.LoadAllAsync(cardItems, tags, cardViewModels, cacheOnly, forceRefresh);
            }
            else
            {
                this.LoadAll(cardItems, tags, cardViewModels, cacheOnly, forceRefresh);
            }

            // Remove parent cards. Their child cards are shown in their place
            cardViewModels.RemoveAll(c => c.HasChildCards);

            // The displayed list is rebuilt only when this comparison of the new list with the
            // last applied one, using each card's Equals, reports a difference.
            var found = cardViewModels.Equals(this.cardViewModels, (card1, card2) => card1.Equals(card2));

            if (!found)
            {
                var contentCardViewModels = new List<ContentCardViewModel>();
                var nonContentCardViewModels = new List<BaseCardViewModel>();
                foreach (var card in cardViewModels)
                {
                    // Cards tagged WhatsNew, compared without regard to case, go to the tab card
                    // as content cards instead of joining the main list.
                    if (card?.CardItem?.Tags?.Any(t => t?.ToLower() == "WhatsNew".ToLower()) == true)
                    {
                        contentCardViewModels.Add((ContentCardViewModel)card);
                    }
                    else
                    {
                        nonContentCardViewModels.Add(card);
                    }
                }

                if (this.tabCardViewModel is not null)
                {
                    this.tabCardViewModel.SetWhatsNewCards(contentCardViewModels);
                }

                // The other cards become the list that the selected tab filters.
                listCards = nonContentCardViewModels;

                this.cardViewModels.Clear();
                this.cardViewModels.AddRange(cardViewModels);
                this.currentCards = cardItems;
                this.currentTags = tags;
                this.FilterCards(this.SelectedTabView, this.listCards);
            }
        }
        catch (Exception ex)
        {
            // Any error ends the pass with the visibility flag cleared and leaves the displayed
            // cards unchanged.
            this.loadingVisibility = false;
        }
        finally 
        { 
            this.semaphoreSlim.Release(); 
        }
    }

    /// <summary>
    /// Loads the nearby location data, then sets the banner from the cart and location state. A
    /// cart in progress shows the delivery address or the nearest location's address with a change
    /// link. With an empty cart, the banner invites the user to turn on location services or to
    /// select a nearest location, or it shows the nearest address.
    /// </summary>
    private async Task LoadLocationAsync(bool cacheOnly, bool forceRefresh)
    {
        await nearbyLocationCacheService.LoadAsync(cacheOnly, forceRefresh);

        // Update status
        LocationBannerIsRightLinkVisible = true;
        LocationBannerLinkText = AppStrings.ViewAllLocations;
        if (!ShoppingCart.IsEmptyStatus)
        {
            LocationBannerLinkText = AppStrings.ChangeLocations;
            LocationBannerHasSubHeadingLink = false;
            if (ShoppingCart.IsDelivery)
            {
                ExpandedDeliveryAddressResponse deliveryAddress = await ShoppingCart.GetDeliveryAddressAsync();
                LocationBannerHeading = AppStrings.LocationBannerDeliveryAddressText;
                LocationBannerSubHeading = deliveryAddress?.Line1;
            }
            else
            {
                LocationBannerHeading = AppStrings.LocationBannerNearestOblenoText;
                LocationBannerSubHeading = nearbyLocationCacheService.NearestLocation?.Location?.Address1;
            }
        }
        else
        {
            isLocationServiceEnabled = nearbyLocationCacheService.IsLocationServiceEnabled;
            if (!isLocationServiceEnabled)
            {
                LocationBannerHeading = AppStrings.LocationBannerEasilySeeYourNearestOblenoText;
                LocationBannerSubHeading = AppStrings.LocationBannerTurnOnYourLocationNowText;
                LocationBannerLinkText = AppStrings.LocationBannerViewAllLocationsText;
                LocationBannerHasSubHeadingLink = true;
            }
            else if (nearbyLocationCacheService.NearestLocationDistance.Miles > 50)
            {
                LocationBannerHeading = AppStrings.LocationBannerEasilySeeYourNearestOblenoText;
                LocationBannerSubHeading = AppStrings.LocationBannerSelectYourNearestLocationText;
                LocationBannerHasSubHeadingLink = true;
                LocationBannerIsRightLinkVisible = false;
            }
            else
            {
                LocationBannerHeading = AppStrings.LocationBannerNearestOblenoText;
                LocationBannerSubHeading = nearbyLocationCacheService.NearestLocation?.Location?.Address1;
                LocationBannerLinkText = AppStrings.LocationBannerViewAllLocationsText;
                LocationBannerHasSubHeadingLink = false;
            }
        }
    }

    /// <summary>
    /// Applies the full availability check, regions included, and keeps visible cards in input
    /// order, each parent directly followed by its children; for example items A, P and B, with P
    /// holding children c1 and c2, give A, P, c1, c2, B.
    /// </summary>
    public async Task<List<BaseCardViewModel>> GetCardViewModelsAsync(IEnumerable<CardItem> cardItems, List<ContentCardTag>? tags)
    {
        var cardViewModels = new List<BaseCardViewModel>();
        foreach (var cardItem in cardItems)
        {
            if (IsCardAvailable(cardItem))
            {
                var cardViewModel = await GetCardViewModelAsync(cardItem, tags);
                if (cardViewModel?.IsVisible == true)
                {
                    cardViewModels.Add(cardViewModel);
                    if (cardViewModel.HasChildCards)
                    {
                        // Render child cards
                        var childCards = cardViewModel.ChildCards;
                        if (childCards != null)
                        {
                            cardViewModels.AddRange(childCards);
                        }
                    }
                }
            }
        }

        return cardViewModels;
    }

    /// <summary>
    /// Returns null when the card names a coupon code with no cached offer, or when its rule script
    /// evaluates to false. A content card gets a new view model on every call, the other known
    /// types reuse one instance each, and an unknown type returns null.
    /// </summary>
    private async Task<BaseCardViewModel?> GetCardViewModelAsync(CardItem cardItem, List<ContentCardTag>? tags)
    {
        Offer? offer = null;
        if (!string.IsNullOrEmpty(cardItem.OfferCouponCode))
        {
            offer = this.offerCouponCodeCacheService?.GetOffer(cardItem.OfferCouponCode, null);
            if (offer is null)
            {
                return null;
            }
        }

        if (!string.IsNullOrEmpty(cardItem.RulesJavascript))
        {
            if (!await EvaluateCardRulesJavascriptAsync(cardItem))
            {
                return null;
            }
        }

        BaseCardViewModel? cardViewModel = null;
        switch (cardItem.CardType)
        {
            case CardType.ContentCard:
                cardViewModel = new ContentCardViewModel();
                break;
            case CardType.TabCard:
                tabCardViewModel ??= new TabCardViewModel(this.applicationService, favoritesService, cardItem);
                cardViewModel = tabCardViewModel;
                break;
            case CardType.AccountGuestCard:
                this.accountGuestCardViewModel ??= new AccountGuestCardViewModel(cardItem);
                cardViewModel = this.accountGuestCardViewModel;
                break;
            case CardType.AccountSignedInCard:
                this.accountSignedInCardViewModel ??= new AccountSignedInCardViewModel(this.rewardsService, cardItem);
                cardViewModel = this.accountSignedInCardViewModel;
                break;
            case CardType.RecentOrdersCard:
                this.recentOrdersCardViewModel ??= new RecentOrdersCardViewModel(orderService, pickupTypeItems, cardItem);
                cardViewModel = this.recentOrdersCardViewModel;
                break;
            case CardType.AccountOrderStatusCard:
                if (this.orderStatusCardViewModel is null)
                {
                    this.orderStatusCardViewModel = new OrderStatusCardViewModel(this.orderService, this.signalR, cardItem);
                    this.orderStatusCardViewModel.PropertyChanged += this.OrderStatusCardViewModel_PropertyChanged;
                }
                else 
                {
                    // An existing order status card is asked to reset when the signed-in state has
                    // changed since its last use.
                    this.orderStatusCardViewModel.ResetIfAuthenticationChanged();
                }

                cardViewModel = this.orderStatusCardViewModel;
                break;
            case CardType.ContentCardBraze:
                if (this.brazeContentCardViewModel is null)
                {
                    this.brazeContentCardViewModel = new BrazeContentCardsViewModel(this.applicationService, this.Braze, cardItem);
                    brazeContentCardViewModel.PropertyChanged += this.BrazeContentCardViewModel_PropertyChanged;
                }
                cardViewModel = brazeContentCardViewModel;
                break;
        }

        if (cardViewModel is not null)
        {
            // A reused card view model gets the current item, tags and offer on every pass.
            cardViewModel.CardItem = cardItem;
            cardViewModel.Tags = tags;
            cardViewModel.Offer = offer;
        }

        return cardViewModel;
    }

    private void LoadAll(IEnumerable<CardItem> cardItems, List<ContentCardTag>? tags, List<BaseCardViewModel> cardViewModels, bool cacheOnly, bool forceRefresh)
    {
        // LoadAllAsync is started without waiting for it.
        this.LoadAllAsync(cardItems, tags, cardViewModels, cacheOnly, forceRefresh).ContinueWith(t => { });
    }

    /// <summary>
    /// The second load round after the visible list has been built: offers, user tags, hidden
    /// variable-visibility cards, and every card of the new list. The location is not reloaded in
    /// this round. Each card's deep-link flag is set to false here, and failures are reported
    /// through TryLoadAsync.
    /// </summary>
    private async Task LoadAllAsync(IEnumerable<CardItem> cardItems, List<ContentCardTag>? tags, List<BaseCardViewModel> cardViewModels, bool cacheOnly, bool forceRefresh)
    {
        try
        {
            var tasks = new List<Task>();

            bool isFromDeepLink = false;

            if (cardItems.Any(c => IsCardAvailable(c, ignoreRegions: true) && CardUsesOffers(c)))
            {
                tasks.Add(LoadOffersAsync(cacheOnly, forceRefresh, includeRedeemed: cardItems.Any(c => IsCardAvailable(c, ignoreRegions: true) && CardUsesRedeemedOffers(c))));
            }

            if (cardItems.Any(c => IsCardAvailable(c, ignoreRegions: true) && CardUsesUserTags(c)))
            {
                tasks.Add(LoadUserTagsAsync(cacheOnly, forceRefresh));
            }

            foreach (var cardItem in cardItems)
            {
                if (IsCardAvailable(cardItem, ignoreRegions: true) && cardItem.CardType != CardType.ContentCard)
                {
                    var cardViewModelTemp = await GetCardViewModelAsync(cardItem, tags);
                    if (cardViewModelTemp?.UsesVariableVisibility == true && !cardViewModelTemp.IsVisible)
                    {
                        tasks.Add(cardViewModelTemp.LoadAsync(cacheOnly, forceRefresh));
                    }
                }
            }

            foreach (var card in cardViewModels)
            {
                card.IsFromDeepLink = isFromDeepLink;
                tasks.Add(card.LoadAsync(cacheOnly, forceRefresh));
            }

            await this.TryLoadAsync(Task.WhenAll(tasks));
        }
        catch (Exception ex)
        {
            return;
        }
    }

    private Task LoadOffersAsync(bool cacheOnly, bool forceRefresh, bool includeRedeemed)
    {
        // The redeemed flag is set on the shared cache service right before loading, so the most
        // recent caller's choice is the one in effect.
        this.offerCouponCodeCacheService.IncludeRedeemed = includeRedeemed;
        return this.offerCouponCodeCacheService.LoadAsync(cacheOnly, forceRefresh);
    }

    private Task LoadUserTagsAsync(bool cacheOnly, bool forceRefresh)
    {
        return this.userTagsCacheService.LoadAsync(cacheOnly, forceRefresh);
    }

    public bool IsCardAvailable(CardItem cardItem)
    {
        return this.IsCardAvailable(cardItem, false);
    }

    /// <summary>
    /// The checks run in order and the first failing one decides: the audience against the
    /// signed-in state, the time-of-day window, the UTC start and end dates, then the regions of
    /// the nearest location. For example, a guest-only card for a signed-in user is rejected at the
    /// first check, and a region-bound card with no nearest location known is rejected at the last.
    /// </summary>
    public bool IsCardAvailable(CardItem cardItem, bool ignoreRegions)
    {
        if (cardItem.Audience == CardAudience.Guest && this.IsAuthenticated)
        {
            return false;
        }

        if (cardItem.Audience == CardAudience.LoyaltyMember && !this.IsAuthenticated)
        {
            return false;
        }

        if (cardItem.StartTime != null && !cardItem.StartTime.IsAvailable(cardItem.EndTime, nowTimeFetcher.Now))
        {
            return false;
        }

        if (cardItem.StartDateUtc != null && cardItem.StartDateUtc.Value > nowTimeFetcher.UtcNow)
        {
            return false;
        }

        if (cardItem.EndDateUtc != null && cardItem.EndDateUtc.Value < nowTimeFetcher.UtcNow)
        {
            return false;
        }

        if (!ignoreRegions && this.CardUsesLocation(cardItem))
        {
            var region = nearbyLocationCacheService?.NearestLocation;
            if (region is null)
            {
                return false;
            }

            return region.MatchesRegion(cardItem.AudienceRegions, cardItem.ExcludedAudienceRegions);
        }

        return true;
    }

    private bool CardUsesLocation(CardItem cardItem)
    {
        // A card depends on location when it lists included or excluded regions, or when its
        // script mentions nearestLocation.
        return cardItem?.AudienceRegions?.Any() == true
            || cardItem?.ExcludedAudienceRegions?.Any() == true
            || CardContainsJavascriptRuleToken(cardItem, "nearestLocation");
    }

    public bool CardUsesOffers(CardItem cardItem)
    {
        // A card depends on offers when it carries a coupon code, or when its script mentions
        // offerCount or offers.
        return !string.IsNullOrEmpty(cardItem?.OfferCouponCode) || CardContainsJavascriptRuleToken(cardItem, "offerCount", "offers");
    }

    public bool CardUsesRedeemedOffers(CardItem cardItem)
    {
        // A card needs redeemed offers only when it uses offers and its script also mentions
        // redeemedOffers or redeemedOfferCount.
        return this.CardUsesOffers(cardItem) && CardContainsJavascriptRuleToken(cardItem, "redeemedOffers", "redeemedOfferCount");
    }

    public bool CardUsesUserTags(CardItem cardItem)
    {
        // True when the card carries a coupon code, or when its script mentions tagCount or tags.
        return !string.IsNullOrEmpty(cardItem?.OfferCouponCode) || CardContainsJavascriptRuleToken(cardItem, "tagCount", "tags");
    }

    private bool CardContainsJavascriptRuleToken(CardItem cardItem, params string[] tokens)
    {
        // Whole tokens are matched without regard to case; for example "offerCount > 0" yields the
        // token offerCount and matches, while "myoffers" is a single token that does not match
        // offers.
        return !string.IsNullOrEmpty(cardItem?.RulesJavascript)
            && tokens is not null
            && this.Tokenize(cardItem.RulesJavascript).Any(t1 => tokens.Any(t2 => string.Equals(t1, t2, StringComparison.OrdinalIgnoreCase)));
    }

    /// <summary>
    /// Loads offers, tags and the nearest location from the caches into the JavaScript engine,
    /// falling back to empty lists or an empty location, together with app version, system version,
    /// app id and platform. It runs the rules script once per instance and then evaluates the
    /// card's expression as a bool. Any exception hides the card by returning false; a card without
    /// a script passes.
    /// </summary>
    private async Task<bool> EvaluateCardRulesJavascriptAsync(CardItem cardItem)
    {
        if (!string.IsNullOrEmpty(cardItem?.RulesJavascript))
        {
            try
            {
                var offers = this.offerCouponCodeCacheService?.Offers?.ToList() ?? new List<Offer>();
                var tags = this.userTagsCacheService?.UserTags?.ToList() ?? new List<Tag>();
                var location = nearbyLocationCacheService?.NearestLocation?.Location ?? new OBDATEC.Mobile.CX.Dtos.Location();

                await this.javascriptEngineService.SetValueAsync("offers", offers);
                await this.javascriptEngineService.SetValueAsync("tags", tags);
                await this.javascriptEngineService.SetValueAsync("nearestLocation", location);
                await this.javascriptEngineService.SetValueAsync("appVersion", DeviceInfo.GetAppVersion());
                await this.javascriptEngineService.SetValueAsync("systemVersion", DeviceInfo.GetSystemVersion());
                await this.javascriptEngineService.SetValueAsync("appId", DeviceInfo.GetBundleIdentifier());
                await this.javascriptEngineService.SetValueAsync("platform", DeviceInfo.GetDevicePlatform());

                if (!this.scriptInitialized)
                {
                    var resourceName = "CardRulesScript.js";
                    await this.javascriptEngineService.ExecuteAsync(resourceName.GetResourceString());
                    scriptInitialized = true;
                }

                // Every card's expression runs in the same engine, so the values set above must be
                // in place before each evaluation.
                return await this.javascriptEngineService.EvaluateAsync<bool>(cardItem.RulesJavascript);
            }
            catch (Exception)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Splits text into runs of letters; every other character, digits included, ends a run. For
    /// example "offerCount&gt;2&amp;&amp;tags.length" yields offerCount, tags and length, and "v2x"
    /// yields v and x.
    /// </summary>
    private IEnumerable<string> Tokenize(string s)
    {
        if (!string.IsNullOrEmpty(s))
        {
            var token = new StringBuilder();
            foreach (var c in s)
            {
                if (char.IsLetter(c))
                {
                    token.Append(c);
                }
                else if (token.Length > 0)
                {
                    yield return token.ToString();
                    token.Clear();
                }
            }

            if (token.Length > 0)
            {
                yield return token.ToString();
                token.Clear();
            }
        }
    }

    public async Task<bool> SendMobileAdvertiserIDAsync(string advertisingId, string facebookUserId)
    {
        var mobileAdvertisingRequest = new MobileAdvertisingRequest
        {
            AdvertisingId = advertisingId,
            FacebookUserId = facebookUserId,
        };

        // The user id is added only when the signed-in user has a non-empty id; the method returns
        // true once the account call completes, and that call's errors reach the caller.
        if (SecurityContext.User.Id is var userId && !string.IsNullOrEmpty(userId))
        {
            mobileAdvertisingRequest.UserId = userId;
        }

        await this.accountService.SendMobileAdvertiserIDAsync(mobileAdvertisingRequest);

        return true;
    }

    /// <summary>
    /// A cart in progress always counts as acceptable. With an empty cart, the only case that fails
    /// is a nearest location without online ordering and no ordering location within
    /// AppSettings.NearByLocationDistance; when the nearest location is unknown, the result is
    /// true. For example, with that distance at 10, an ordering location 14 miles away gives false.
    /// </summary>
    public bool IsValidNearByLocation()
    {
        var isLocationOrderable = true;
        if (!this.ShoppingCart.IsEmptyStatus)
        {
            return isLocationOrderable;
        }

        if (nearbyLocationCacheService?.NearestLocation?.HasOnlineOrdering == false)
        {
            var miles = nearbyLocationCacheService?.NearestOrderingLocationDistance?.Miles ?? 0;
            isLocationOrderable = nearbyLocationCacheService?.NearestOrderingLocation != null && miles <= AppSettings.NearByLocationDistance;
        }

        return isLocationOrderable;
    }

    public async Task<bool> ShowNearByLocationPopupAsync()
    {
        List<IDialogItem> items = new List<IDialogItem>
        {
            new DialogButtonItem
            {
                Title = AppStrings.NearByButtonTitle,
                ButtonStyle = ButtonStyle.Primary
            },
            new DialogButtonItem
            {
                Title = AppStrings.CancelButton
            }
        };

        // The configured distance is inserted into the message; the result is true only when the
        // user taps the primary button.
        string message = string.Format(AppStrings.NearByMessage, AppSettings.NearByLocationDistance);
        var result = await Dialog.ShowAlertAsync(items, AppStrings.NearByTitle, message);
        return result?.IsPrimary ?? false;
    }

    /// <summary>
    /// Applies only to signed-in users without a zip code; it loads the nearby location from the
    /// server and sends the nearest location's coordinates when both are non-zero. Errors are
    /// swallowed.
    /// </summary>
    private async Task UpdateUserZipcodeAsync()
    {
        try
        {
            if (this.IsAuthenticated)
            {
                if (string.IsNullOrEmpty(this.SecurityContext.User?.ZipCode))
                {
                    await nearbyLocationCacheService.LoadAsync(cacheOnly: false);
                    var latitude = nearbyLocationCacheService.NearestLocation?.Latitude ?? 0;
                    var longitude = nearbyLocationCacheService.NearestLocation?.Longitude ?? 0;
                    if (latitude != 0 && longitude != 0)
                    {
                        var geoCoordinate = new GeoCoordinate
                        {
                            Latitude = latitude,
                            Longitude = longitude,
                        };

                        await accountService.UpdateZipCodeAsync(geoCoordinate);
                    }
                }
            }
        }
        catch
        {
        }
    }

    #endregion private methods

    #region commands
    [RelayCommand]
    private async Task LocationsAsync()
    {
        await this.locationsService.SearchAsync("78216");
    }

    private TabViewType SelectedTabView { get; set; }

    /// <summary>
    /// Stores the tab and refilters the last applied card list under the busy indicator.
    /// </summary>
    [RelayCommand]
    private async Task SelectedTabChanged(ITabViewItem tabViewItem)
    {
        await this.SetIsBusyAsync(true);

        this.SelectedTabView = tabViewItem.TabViewType;
        this.FilterCards(SelectedTabView, listCards);

        await SetIsBusyAsync(false);
    }

    /// <summary>
    /// Waits for the remote load first. With a cart in progress, it opens the location picker
    /// preset to the cart's location and its pickup or delivery mode, with closed locations not
    /// selectable; with an empty cart, it starts a new order.
    /// </summary>
    [RelayCommand]
    private async Task LocationBannerRightLinkAsync()
    {
        await cacheStateService.WaitForRemoteAsync();
        if (!ShoppingCart.IsEmptyStatus)
        {
            var locationViewContext = new LocationViewContext
            {
                IsOrderModeToggleVisible = false,   // Return back to caller after location selection
                AllowClosedLocationSelection = false,
                LocationCardButtonTitle = "Select",
                Location = ShoppingCart.PickupLocation,
                UpdateForOrderFlow = true,
                InitialSelectedTab = ShoppingCart.IsDelivery ? OrderFlowType.Delivery : OrderFlowType.Pickup,
            };
            await Navigation.NavigateToAsync(nameof(LocationViewModel), locationViewContext);
        }
        else
        {
            await StartMyOrderAsync();
        }
    }

    [RelayCommand]
    private async Task LocationBannerSubHeadingLinkAsync()
    {
        await cacheStateService.WaitForRemoteAsync();
        // When location services are off, the user is sent to the app settings; otherwise a new
        // order starts.
        if (!nearbyLocationCacheService.IsLocationServiceEnabled)
        {
            // Refresh once the user comes back from the app settings
            Messenger.Subscribe<AppForegroundMessage>(this, OnAppForeground);
            this.permissionProvider.OpenAppSettings();
        }
        else 
        {
            await StartMyOrderAsync();
        }
    }

    /// <summary>
    /// Unsubscribes before refreshing, so one return from the settings triggers one refresh.
    /// </summary>
    private async void OnAppForeground(object sender, AppForegroundMessage appForegroundMessage)
    {
        Messenger.Unsubscribe<AppForegroundMessage>(this);
        await cacheStateService.RefreshAsync();
    }

    /// <summary>
    /// An empty or null list leaves the displayed cards as they are. Every tab keeps the signed-in,
    /// guest, order status and tab cards and adds its own card types: content cards for WhatsNew,
    /// recent orders for Recent, and null cards for Favorites.
    /// </summary>
    private void FilterCards(TabViewType tabViewType, List<BaseCardViewModel>? cards)
    {
        if (cards?.Any() != true)
        {
            return;
        }

        IEnumerable<BaseCardViewModel>? filtered = null;
        switch (tabViewType)
        {
            case TabViewType.WhatsNew:
                filtered = cards.Where(x => x.CardType == CardType.AccountSignedInCard ||
                    x.CardType == CardType.AccountGuestCard ||
                    x.CardType == CardType.AccountOrderStatusCard ||
                    x.CardType == CardType.TabCard ||
                    x.CardType == CardType.ContentCard2 ||
                    x.CardType == CardType.ContentCard);
                break;
            case TabViewType.Recent:
                filtered = cards.Where(x => x.CardType == CardType.AccountSignedInCard ||
                    x.CardType == CardType.AccountGuestCard ||
                    x.CardType == CardType.AccountOrderStatusCard ||
                    x.CardType == CardType.TabCard ||
                    x.CardType == CardType.RecentOrdersCard);
                if (recentOrdersCardViewModel is not null)
                {
                    this.recentOrdersCardViewModel.ShowHideEmptyView();
                }
                break;
            case TabViewType.Favorites:
                filtered = cards.Where(x => x.CardType == CardType.AccountSignedInCard ||
                    x.CardType == CardType.AccountGuestCard ||
                    x.CardType == CardType.AccountOrderStatusCard ||
                    x.CardType == CardType.TabCard ||
                    x.CardType == CardType.NullCard);
                tabCardViewModel?.ShowHideEmptyView();
                break;
        }

        // The filtered sequence is handed to the bound collection in one range call.
        this.filteredCardViewModels.AddRange(filtered, true);
    }

    #endregion commands

    #region event handlers

    /// <summary>
    /// A change of the content cards' child cards reruns the pass with the last items; unlike most
    /// handlers below, this one does not check the visibility flag.
    /// </summary>
    private async void BrazeContentCardViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(brazeContentCardViewModel.ChildCards))
        {
            await this.LoadCardsAsync(this.currentCards,this.currentTags, cacheOnly: !this.pageLoaded, forceRefresh:false, waitForLoad:false);
        }
    }

    private async void RecentOrdersCardViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only a visibility change of the recent orders card triggers a pass, and only when no
        // pass is preloading.
        if (e.PropertyName == nameof(recentOrdersCardViewModel.IsVisible))
        {
            if (!loadingVisibility)
            {
                await this.LoadCardsAsync(currentCards, currentTags, cacheOnly: !pageLoaded, forceRefresh: false, waitForLoad: false);
            }
        }
    }

    private async void NearbyLocationCacheService_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only a change of the nearest location's region matters, since region filtering depends
        // on it.
        if (e.PropertyName == nameof(INearbyLocationCacheService.NearestLocationRegion))
        {
            if (!loadingVisibility)
            {
                await this.LoadCardsAsync(currentCards, currentTags, cacheOnly: !pageLoaded, forceRefresh: false, waitForLoad: false);
            }
        }
    }

    private async void UserTagsCacheService_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IUserTagsCacheService.UserTags))
        {
            if (!loadingVisibility)
            {
                await this.LoadCardsAsync(currentCards, currentTags, cacheOnly: !pageLoaded, forceRefresh: false, waitForLoad: false);
            }
        }
    }

    private async void OfferCouponCodeCacheService_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IOfferCouponCodeCacheService.Offers))
        {
            if (!loadingVisibility)
            {
                await this.LoadCardsAsync(currentCards, currentTags, cacheOnly: !pageLoaded, forceRefresh: false, waitForLoad: false);
            }
        }
    }
    private async void OrderStatusCardViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // A change of the order status card's child cards reruns the pass so the children replace
        // or follow their parent card.
        if (e.PropertyName == nameof(orderStatusCardViewModel.ChildCards))
        {
            await LoadCardsAsync(currentCards, currentTags, cacheOnly: !pageLoaded, forceRefresh: false, waitForLoad: false);
        }
    }

    #endregion

    /// <summary>
    /// For signed-in users on a real device only. Once foreground location permission is granted,
    /// Radar tracks the device once and one Braze custom event is logged for each geofence the user
    /// is in, carrying its tag, its external id and the two joined as "tag:externalId". The
    /// continuations are not awaited; faulted tasks are skipped and errors inside are swallowed.
    /// </summary>
    private void RadarToBrazeEvent()
    {
        if (!this.IsAuthenticated)
        {
            return;
        }
        
        if (DeviceInfo.IsSimulator) 
        {
            return;
        }

        this.locationPermissionsProvider.GetLocationPermissionStatuses().ContinueWith(async locationPermission =>
        {
            if (!locationPermission.IsFaulted)
            {
                if (locationPermission.Result.ForegroundAccessStatus == PermissionStatus.Granted)
                {
                    Radar.TrackOnceAsync().ContinueWith(radarData =>
                    {
                        if (!radarData.IsFaulted)
                        {
                            try
                            {
                                RadarUser? user = radarData.Result?.User;
                                LocalLogger.Log(user?.ToString());
                                if (user?.Geofences?.Any() == true)
                                {
                                    foreach (RadarGeofence geoFence in user?.Geofences)
                                    {
                                        var eventAttribute = new Dictionary<string, object> {
                                            { "geofence_tag", geoFence.Tag },
                                            { "geofence_external_id", geoFence.ExternalId },
                                            { "geofence", geoFence.Tag + ":" + geoFence.ExternalId }
                                        };

                                        Braze.LogCustomEvent("home_screen_geofence", eventAttribute);
                                    };
                                }
                            }
                            catch
                            {
                            }
                        }
                    });
                }
            }
        });
    }

    /// <summary>
    /// Signed-in users only. When the user is not on the latest terms and no other popup is open, a
    /// dialog that neither the back button nor a background tap can dismiss asks the user to
    /// accept, or to view the terms in the browser.
    /// </summary>
    private async Task HandleTermAndConditionsAsync(bool fromCache)
    {
        if (!this.IsAuthenticated)
        {
            return;
        }

        bool isOnLatestTermsAndConditions = await this.IsOnLatestTermsAndConditions(fromCache);

        LocalLogger.Log(isOnLatestTermsAndConditions.ToString());
        
        if (isOnLatestTermsAndConditions)
        {
            return;
        }

        if (Dialog.IsPopupVisible)
        {
            return;
        }

        List<IDialogItem> items = new List<IDialogItem> {
                new DialogButtonItem
                {
                    Title = AppStrings.IHaveReadNAccepted,
                    ButtonStyle = ButtonStyle.Primary,
                    ButtonAction = async () =>
                    {
                        await this.OnTermsAndConditionsAcceptedAsync();
                    }
                },
                new DialogButtonItem
                {
                    Title = AppStrings.ViewTermsNCondition,
                    ButtonStyle = ButtonStyle.Secondary,
                    ButtonAction = async () =>
                    {
                        await Launcher.OpenUriAsync("https://www.burgers.example/home/termsandconditions");
                    }
                }
            };

        await Dialog.ShowAlertAsync(items, AppStrings.OurTermsNConditionChanged, null, dismissOnPlatformBack: false, dismissOnPopupBackgroundTap: false);
    }

    /// <summary>
    /// From cache, the profile flag is used, and an unknown profile counts as up to date; otherwise
    /// the server is asked and its answer is written to the cached profile.
    /// </summary>
    private async Task<bool> IsOnLatestTermsAndConditions(bool fromCache)
    {
        if (fromCache)
        {
            return this.SecurityContext?.User?.IsOnLatestTermsAndConditions ?? true;
        }

        bool isOnLatestTermsAndConditions = await this.accountService.GetIsTermsAndConditionLatestAsync();
        await this.SetIsOnLatestTermsAndConditionsCacheAsync(isOnLatestTermsAndConditions);
        return isOnLatestTermsAndConditions;
    }

    /// <summary>
    /// The profile is written to the cache only when a user exists and the stored flag actually
    /// changes.
    /// </summary>
    private async Task SetIsOnLatestTermsAndConditionsCacheAsync(bool value)
    {
        if (SecurityContext.User == null)
        {
            return;
        }

        if (SecurityContext.User.IsOnLatestTermsAndConditions == value)
        { 
            return; 
        }

        SecurityContext.User.IsOnLatestTermsAndConditions = value;
        await accountService.InsertProfileToCacheAsync(SecurityContext.User);
    }

    /// <summary>
    /// The terms popup is closed before the busy indicator shows; the cached flag turns true only
    /// after the server accepts.
    /// </summary>
    private async Task OnTermsAndConditionsAcceptedAsync()
    {
        await Navigation.PopModalPopupAsync();
        await SetIsBusyAsync(true);

        try
        {
            await accountService.AcceptTermsAndConditionsAsync();
            await SetIsOnLatestTermsAndConditionsCacheAsync(true);
            await SetIsBusyAsync(false);
        }
        catch (Exception ex)
        {
            await SetIsBusyAsync(false);
            await ExceptionHandler.HandleExceptionAsync(ex, this.ScreenName);
        }
    }

    #region Braze methods

    /// <summary>
    /// Runs on Android only.
    /// </summary>
    public void HandleAdvertisingIdForAndroid()
    {
        if (!IsAndroid)
        {
            return;
        }

        Braze.RegisterAdvertisingId();

    }

    /// <summary>
    /// Without "q", the link is a plain route. Otherwise the first result of a search becomes
    /// the selected location.
    /// </summary>
    private async Task HandleLocationNavigationAsync(DeepLinkUrlInfo deepLinkUrlInfo)
    {
        var queryText = deepLinkUrlInfo?.GetValueOrDefault<string>("q");

        if (string.IsNullOrEmpty(queryText))
        {
            await this.NavigateToRouteAsync(deepLinkUrlInfo);
            return;
        }

        var locations = await this.locationsService.SearchAsync(queryText);

        // The first search result becomes the selected location; when the search finds none, null
        // is passed to SetLocation.
        var selectedLocation = new UnitLocationService();
        selectedLocation.SetLocation(locations.Locations?.FirstOrDefault());

        var locationViewContext = new LocationViewContext
        {
            Location = selectedLocation,
            InitialSelectedTab = OrderFlowType.Pickup
        };

        // The location screen receives both the prepared context and the original link.
        var navData = new Dictionary<string, object>
            {
                { "LocationViewContext", locationViewContext },
                { "DeepLinkUrlInfo", deepLinkUrlInfo }
            };

        await this.NavigateToLocationAsync(deepLinkUrlInfo, navData);
    }

    /// <summary>
    /// Lowers the busy flag, then posts the navigation to the main thread without waiting for it; a
    /// missing route becomes an empty string.
    /// </summary>
    private async Task NavigateToLocationAsync(DeepLinkUrlInfo deepLinkUrlInfo, Dictionary<string, object> navData)
    {
        await SetIsBusyAsync(false);

        MainThread.BeginInvokeOnMainThread(async () =>
        {
            await this.Navigation.NavigateToAsync(deepLinkUrlInfo.Route ?? "", navData, animate: false);
        });
    }

    /// <summary>
    /// The orderType value is compared with the enum names: Pickup goes to the link's route with no
    /// data, Delivery opens that route on the delivery tab, and any other value is handled as a
    /// location link.
    /// </summary>
    private async Task HandleStartOrderNavigationAsync(DeepLinkUrlInfo deepLinkUrlInfo)
    {
        string orderFlowType = deepLinkUrlInfo?.GetValueOrDefault<string>("orderType");
        if (orderFlowType == OrderFlowType.Pickup.ToString())
        {
           await this.NavigateToLocationAsync(deepLinkUrlInfo, null);
        }
        else if (orderFlowType == OrderFlowType.Delivery.ToString())
        {
            var locationViewContext = new LocationViewContext
            {
                InitialSelectedTab = OrderFlowType.Delivery
            };

            var navData = new Dictionary<string, object>
            {
                { "LocationViewContext", locationViewContext },
                { "DeepLinkUrlInfo", deepLinkUrlInfo }
            };

            await this.NavigateToLocationAsync(deepLinkUrlInfo, navData);
        }
        else 
        {
            await this.HandleLocationNavigationAsync(deepLinkUrlInfo);
        }
    }

    /// <summary>
    /// Loads the signed-in user's order by the link's order id and opens the status screen that
    /// fits the order; a missing or non-positive id and any failure just lower the busy flag.
    /// </summary>
    private async Task HandleViewOrderNavigationAsync(DeepLinkUrlInfo deepLinkUrlInfo)
    {
        if (!this.IsAuthenticated)
        {
            await SetIsBusyAsync(false);
            return;
        }

        var orderId = deepLinkUrlInfo?.GetValueOrDefault<long>("orderId") ?? 0;
        if (orderId <= 0)
        {
            await SetIsBusyAsync(false);
            return;
        }

        try
        {
            UserOrderInfo? userOrderInfo = await this.orderService.GetUserOrderAsync(orderId);
            var name = this.Navigation.GetOrderStatusViewType(userOrderInfo)?.Name;
            await this.NavigateToOrderStatus(name, userOrderInfo);
        }
        catch (Exception ex)
        {
            _ = ex;
            await SetIsBusyAsync(false);
        }
    }

    /// <summary>
    /// Guest orders need both a positive order id and a guest order guid; failures lower the busy
    /// flag without a message.
    /// </summary>
    private async Task HandleGuestOrderNavigationAsync(DeepLinkUrlInfo deepLinkUrlInfo)
    {
        var orderId = deepLinkUrlInfo?.GetValueOrDefault<long>("orderId") ?? 0;
        var guestOrderGuid = deepLinkUrlInfo?.GetValueOrDefault<string>("guestOrderGuid");

        if (orderId <= 0 || string.IsNullOrEmpty(guestOrderGuid))
        {
            await SetIsBusyAsync(false);
            return;
        }
        try
        {
            UserOrderInfo? userOrderInfo = await this.orderService.GetGuestUserOrderAsync(orderId, guestOrderGuid);
            var viewType = this.Navigation.GetOrderStatusViewType(userOrderInfo);
            await this.NavigateToOrderStatus(viewType.Name, userOrderInfo);
        }
        catch (Exception ex)
        {
            _ = ex;
            await SetIsBusyAsync(false);
        }
    }

    /// <summary>
    /// The route is the view type's name followed by "Model"; for example, "OrderStatusView"
    /// becomes "OrderStatusViewModel". The navigation is posted to the main thread after the busy
    /// flag is lowered.
    /// </summary>
    private async Task NavigateToOrderStatus(string typeName, object userOrderInfo)
    {
        await SetIsBusyAsync(false);
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            await this.Navigation.NavigateToAsync($"{typeName}Model", userOrderInfo, animate: false);
        });
    }

    /// <summary>
    /// Loads the signed-in user's order by id and opens the Order tab with a location context that
    /// continues to My Order with that order; the view type looked up here is not passed on.
    /// </summary>
    private async Task HandleReorderNavigationAsync(DeepLinkUrlInfo deepLinkUrlInfo)
    {
        if (!this.IsAuthenticated)
        {
            await SetIsBusyAsync(false);
            return;
        }

        var orderId = deepLinkUrlInfo?.GetValueOrDefault<long>("orderId") ?? 0;
        if (orderId <= 0)
        {
            await SetIsBusyAsync(false);
            return;
        }

        try
        {
            UserOrderInfo? userOrderInfo = await this.orderService.GetUserOrderAsync(orderId);
            var viewType = this.Navigation.GetOrderStatusViewType(userOrderInfo);

            var locationViewContext = new LocationViewContext
            {
                IsOrderModeToggleVisible = false,   // Return back to caller after location selection
                LocationCardButtonTitle = "Select",
                Route = nameof(MyOrderViewModel),
                RouteContext = userOrderInfo,
                RouteContextName = nameof(UserMealInfo),
                InitialSelectedTab = OrderFlowType.Pickup
            };

            await SetIsBusyAsync(false);

            MainThread.BeginInvokeOnMainThread(async () =>
            {

                await this.Navigation.NavigateToAsync($"//{NavigationTabs.Order}", locationViewContext);
            });
        }
        catch (Exception ex)
        {
            _ = ex;
            await SetIsBusyAsync(false);
        }
    }

    /// <summary>
    /// A sub-route wins and is opened with animation, posted to the main thread; otherwise the
    /// route is awaited without animation; a link with neither only lowers the busy flag.
    /// </summary>
    private async Task NavigateToRouteAsync(DeepLinkUrlInfo deepLinkUrlInfo)
    {
        await SetIsBusyAsync(false);
        if (!string.IsNullOrEmpty(deepLinkUrlInfo.SubRoute))
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await Navigation.NavigateToAsync(deepLinkUrlInfo.SubRoute, deepLinkUrlInfo, animate: true);
            });
        }
        else if (!string.IsNullOrEmpty(deepLinkUrlInfo.Route))
        {
            await Navigation.NavigateToAsync(deepLinkUrlInfo.Route, deepLinkUrlInfo, animate: false);
        }
    }

    /// <summary>
    /// The pending link is wrapped as a navigation query and handed to ApplyQueryAttributes, which
    /// is async void, so the pending value is cleared while that handling may still be running.
    /// </summary>
    private void HandleDeferredDeepLink()
    {
        if (DeepLinkService.DeferredDeepLinkUrlInfo is null)
        {
            return;
        }

        var navData = new Dictionary<string, object>
                {
                    { "DeepLinkUrlInfo", DeepLinkService.DeferredDeepLinkUrlInfo }
                };

        this.ApplyQueryAttributes(navData);
        DeepLinkService.DeferredDeepLinkUrlInfo = null;
    }

    /// <summary>
    /// Initializes the SDK on every visit. For signed-in users, it registers the user and the
    /// device for push only when the user id differs from the last registered one, then logs a
    /// launch event with the app version. Errors are swallowed.
    /// </summary>
    private async Task InitBrazeAsync()
    {
        Braze.InitSDK();
        if (!IsAuthenticated)
        {
            return;
        }

        try
        {
            var currentUserId = this.SecurityContext.User?.Id;
            if (currentUserId != null && !string.Equals(this.lastRegisteredBrazeUserId, currentUserId))
            {
                Braze.RegisterUserAsync(this.SecurityContext.User);
                await PushNotification?.RegisterDeviceForPushAsync();
                this.lastRegisteredBrazeUserId = currentUserId;
            }

            this.Braze?.LogCustomEvent("home_screen_launch", "version", DeviceInfo.AppVersion);
        }
        catch
        {
        }
    }
    #endregion
}
