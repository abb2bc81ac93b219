/*
 * Drives a menu screen that lists categories beside either the selected category's recipes or the
 * user's favorite meals. Three cache-state services each wrap a loader: the categories cache calls
 * LoadCategoriesDataAsync, the favorites cache calls LoadFavoritesAsync, and the base CacheService
 * reloads the chosen recipe category. ApplyQueryAttributes stores the navigation data that
 * InitializeAsync later reads to set the title and mode and to create the list providers.
 * InitializeAsync then subscribes to provider events and loads categories from cache, followed by
 * a background remote refresh. When the provider's Items change, the entry whose title matches
 * ViewTitle is selected and passed to ViewCallback.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Favorite;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Menu;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Common;
using OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu.MenuList;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu.MenuList.Providers;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu.Templates;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Menu;

public partial class CategoryViewModel : BaseMenuViewModel, IOrdersCardItemViewCommands
{
    private readonly IFavoritesService favoritesService;

    private readonly ICacheStateService categoriesCacheService;
    private readonly ICacheStateService favoritesCacheService;

    /// <summary>
    /// Starts out holding GetDefaultItems(); RefreshCategoriesItems later replaces these only when
    /// a load yields a non-empty list that differs from them.
    /// </summary>
    private RangeObservableCollection<MenuListItemViewModel> categories = new (GetDefaultItems());
    private RangeObservableCollection<OrdersCardItemViewModel> favorites = [];

    private BaseMenuListProvider? categoriesItemListProvider;

    [ObservableProperty]
    private MenuListItemViewModel selectedCategoryItem;

    [ObservableProperty]
    private bool isFavoriteView;

    [ObservableProperty]
    private bool isEmptyFavoriteView;

    [ObservableProperty]
    private string viewTitle;

    public CategoryViewModel(
        IMenuService menuService,
        IFavoritesService favoritesService,
        ILocationsService locationsService,
        ICacheStateService categoriesCacheService,
        ICacheStateService favoritesCacheService,
        ICacheStateService categoryCacheService) : base(menuService, locationsService, categoryCacheService)
    {
        this.favoritesService = favoritesService;
        this.categoriesCacheService = categoriesCacheService;
        this.favoritesCacheService = favoritesCacheService;
        // Hands this view model's loaders to the two cache services, so their cache and remote
        // loads call back LoadCategoriesDataAsync and LoadFavoritesAsync with the fromCache flag
        // and report busy state through SetIsBusyAsync.
        this.categoriesCacheService.InternalLoadAsync = this.LoadCategoriesDataAsync;
        this.categoriesCacheService.SetIsBusyAsync = this.SetIsBusyAsync;
        this.categoriesCacheService.CatchExceptions = true;
        this.favoritesCacheService.InternalLoadAsync = this.LoadFavoritesAsync;
        this.favoritesCacheService.SetIsBusyAsync = this.SetIsBusyAsync;
        this.favoritesCacheService.CatchExceptions = true;
    }

    /// <summary>
    /// The base CacheService is the categoryCacheService constructor argument; it reloads the
    /// recipes of the selected recipe category.
    /// </summary>
    private ICacheStateService categoryCacheService => this.CacheService;

    public IViewCallback ViewCallback { get; set; }

    public RangeObservableCollection<MenuListItemViewModel> Categories => categories;

    public RangeObservableCollection<OrdersCardItemViewModel> Favorites => favorites;

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // Title, mode and providers are set up only while IsInitialized is false, so the providers
        // created here persist when the screen appears again.
        if (!this.IsInitialized)
        {
            this.ViewTitle = this.MenuNavigationData.Title;
            this.IsFavoriteView = MenuNavigationData.MenuListMode == MenuListMode.ViewFavorites;
            this.categoriesItemListProvider = new CategoryListProvider(MenuService, favoritesService);
            this.MenuItemListProvider = new CategoryRecipeListProvider(MenuService);
        }

        await SetLocationBannerPropertiesAsync(IsDelivery);
        // Subscribing before the load lets Items changes raised during the load reach
        // CategoriesItemListProvider_PropertyChanged. The cached categories are awaited, and the
        // remote refresh is started without being awaited.
        SubscribeEvents();
        await categoriesCacheService.LoadFromCacheAsync();
        categoriesCacheService.LoadFromRemoteInBackground();
    }

    public override Task DisappearAsync()
    {
        // Pairs with SubscribeEvents in InitializeAsync, so repeated appearances do not stack
        // handlers on the provider.
        this.UnsubscribeEvents();
        return base.DisappearAsync();
    }

    public override void ApplyQueryAttributes(IDictionary<string, object>? query)
    {
        if (query is not null)
        {
            if (query.TryGetValue("MenuNavigationData", out object? viewMenuData) &&
                viewMenuData is MenuNavigationData menuNavigationData)
            {
                this.MenuNavigationData = menuNavigationData;
                this.UnitLocationService = this.MenuNavigationData.Location;
                this.PickupType = this.MenuNavigationData.PickupType;
                // A missing PickupType counts as not delivery.
                this.IsDelivery = this.PickupType?.IsDelivery ?? false;
                this.ClientIdForReplaceUnavailableRecipe = menuNavigationData.ClientIdForReplaceUnavailableRecipe;
            }

            // The separate UnitLocationService entry is used only when the navigation data did not
            // already supply a location.
            if (query.TryGetValue("UnitLocationService", out object? locationData) && this.UnitLocationService is null)
            {
                this.UnitLocationService = locationData is IUnitLocationService unitLocation ? unitLocation : null;
            }
        }
    }

    /// <summary>
    /// Runs before the new value is stored, so the previous item loses its IsSelected flag;
    /// CategoryItemSelectedAsync sets the flag on the new item.
    /// </summary>
    partial void OnSelectedCategoryItemChanging(MenuListItemViewModel value)
    {
        if (this.SelectedCategoryItem is not null)
        {
            this.SelectedCategoryItem.IsSelected = false;
        }
    }

    [RelayCommand]
    private async Task CategoryItemSelectedAsync()
    {
        if (this.SelectedCategoryItem == null)
        {
            return;
        }

        if (this.SelectedCategoryItem.ItemType == MenuLandingItemType.FavoriteCategory)
        {
            // Resetting first makes the favorites cache load again, shown from cache right away
            // and then refreshed remotely in the background.
            favoritesCacheService.Reset();
            await favoritesCacheService.LoadFromCacheAsync();

            favoritesCacheService.LoadFromRemoteInBackground();
        }
        else if (this.SelectedCategoryItem.ItemType == MenuLandingItemType.RecipeCategory &&
                 this.SelectedCategoryItem.TryGetProperty<int>("CategoryId", out int categoryId) &&
                 this.SelectedCategoryItem.TryGetProperty<string>("CategoryName", out string? categoryName))
        {
            // This branch runs only when the item carries both CategoryId and CategoryName;
            // otherwise no cache reloads, but the title and selection below still change. The
            // navigation data is updated before the category cache is reset and reloaded.
            this.MenuNavigationData.Title = categoryName;
            this.MenuNavigationData.Properties ??= [];
            this.MenuNavigationData.Properties["CategoryId"] = categoryId;

            this.categoryCacheService.Reset();
            await this.categoryCacheService.LoadFromCacheAsync();

            this.categoryCacheService.LoadFromRemoteInBackground();
        }

        this.ViewTitle = SelectedCategoryItem.ItemTitleText;
        this.IsFavoriteView = SelectedCategoryItem.ItemType == MenuLandingItemType.FavoriteCategory;
        this.SelectedCategoryItem.IsSelected = true;

        // Not awaited; the callback receives null here, whereas the Items handler passes the
        // matched item.
        ViewCallback?.ExecuteAsync(null);
    }

    [RelayCommand]
    private async Task MenuItemSelectedAsync()
    {
        if (this.SelectedItem == null)
        {
            return;
        }

        // Waits for the pending remote category refresh so the tap is handled against the
        // refreshed items.
        await this.categoryCacheService.WaitForRemoteAsync();

        await this.MenuItemListProvider.OnItemTappedAsync(GetContext(), this.SelectedItem);

        // Clearing SelectedItem lets a later tap on the same item register as a change again.
        this.SelectedItem = null;
    }

    [RelayCommand]
    public async Task ExpandOrderAsync(OrdersCardItemViewModel ordersCardItemViewModel)
    {
        try
        {
            await ordersCardItemViewModel.ExpandOrderAsync(favoritesService, null, SetIsBusyAsync);
        }
        catch (Exception ex)
        {
            await this.ExceptionHandler.HandleExceptionAsync(ex, this.ScreenName);
        }
    }

    [RelayCommand]
    public async Task ReorderAsync(OrdersCardItemViewModel ordersCardItemViewModel)
    {
        try
        {
            await SetIsBusyAsync(true);

            // Waits for any background favorites refresh before reading the single favorite meal.
            await favoritesCacheService.WaitForRemoteAsync();

            UserMealInfo? userMealInfo = await favoritesService.GetFavoriteMealAsync(ordersCardItemViewModel.Id);
            // Each recipe gets a new ClientId and loses its reward use and offer before the meal
            // is reordered.
            userMealInfo?.Recipes?.ForEach(r =>
            {
                r.UseReward = false;
                r.OfferId = null;
                r.ClientId = Guid.NewGuid().ToString();
            });

            // When the cart already has content, the meal is passed on as a non-favorite with an
            // empty favorite name.
            if (!ShoppingCart.IsEmptyStatus)
            {
                userMealInfo.IsFavorite = false;
                userMealInfo.FavoriteName = "";
            }

            PickupTypeViewModel pickupType = await ShoppingCart.GetCachedPickupType();

            // Stores the screen's pickup type only when the cached one is None and this screen is
            // in delivery mode.
            if (pickupType?.PickupType == Dtos.PickupType.None && IsDelivery)
            {
                await ShoppingCart.SavePickupTypeAsync(MenuNavigationData.PickupType);
            }

            // Busy state is cleared before navigating to the order view.
            await SetIsBusyAsync(false);

            await Navigation.NavigateToMyOrderViewAsync(
                new Dictionary<string, object>
                {
                    { "UnitLocationService", MenuNavigationData.Location },
                    { "UserMealInfo", userMealInfo }
                });
        }
        catch (Exception ex)
        {
            await SetIsBusyAsync(false);
            await this.ExceptionHandler.HandleExceptionAsync(ex, this.ScreenName);
        }
    }

    [RelayCommand]
    public Task ModifyAsync(OrdersCardItemViewModel ordersCardItemViewModel)
    {
        return Task.CompletedTask;
    }

    [RelayCommand]
    public async Task FavoriteAsync(OrdersCardItemViewModel ordersCardItemViewModel)
    {
        try
        {
            // UnfavoriteAsync returns true when the meal was unfavorited; only then is its card
            // removed.
            bool isUnfavorite =
                await ordersCardItemViewModel.Id.UnfavoriteAsync(favoritesService, Dialog, SetIsBusyAsync);

            if (isUnfavorite)
            {
                Favorites.Remove(ordersCardItemViewModel);

                // Removing the last card switches the view to its empty favorites state.
                if (favorites?.Any() != true)
                {
                    IsEmptyFavoriteView = true;
                }
            }

            await SetIsBusyAsync(false);
        }
        catch (Exception ex)
        {
            await SetIsBusyAsync(false);
            await this.ExceptionHandler.HandleExceptionAsync(ex, this.ScreenName);
        }
    }

    private async Task LoadCategoriesDataAsync(bool fromCache)
    {
        // The provider gets a fresh context whose navigation data is fixed to Order flow and
        // Default list mode, not the screen's own navigation data.
        var context = GetContext();
        context.NavigationData = new MenuNavigationData
        {
            MenuFlowMode = MenuFlowMode.Order,
            MenuListMode = MenuListMode.Default
        };

        await categoriesItemListProvider.LoadAsync(context, fromCache);

        RefreshCategoriesItems();
    }

    private async Task LoadFavoritesAsync(bool fromCache)
    {
        var userMeals = await favoritesService.GetFavoriteMealsAsync(fromCache);
        // Only a non-null empty list sets the empty state; a null result leaves it false.
        this.IsEmptyFavoriteView = userMeals is not null && !userMeals.Any();
        RefreshFavoritesItems(userMeals.GetOrdersCardItemViewModels());
    }

    private void RefreshCategoriesItems() => RefreshCategoriesItems(categoriesItemListProvider!.Items);

    private void RefreshCategoriesItems(List<MenuListItemViewModel> items)
    {
        // An empty result leaves the current items in place, and a sequence equal to the current
        // one skips the update, so bindings are not refreshed for unchanged data.
        if (items.Any() && !items.SequenceEqual(Categories))
        {
            Categories.AddRange(items, true);
        }
    }

    private void RefreshFavoritesItems(IEnumerable<OrdersCardItemViewModel> items)
    {
        if (items.Any() && !items.SequenceEqual(Favorites))
        {
            Favorites.AddRange(items, true);
        }
    }

    protected override void SubscribeEvents()
    {
        base.SubscribeEvents();
        // Requires categoriesItemListProvider to exist, which InitializeAsync ensures before
        // calling SubscribeEvents.
        this.categoriesItemListProvider!.SubscribeEvents();
        this.categoriesItemListProvider.PropertyChanged += this.CategoriesItemListProvider_PropertyChanged;
    }

    protected override void UnsubscribeEvents()
    {
        base.UnsubscribeEvents();
        this.categoriesItemListProvider!.UnsubscribeEvents();
        this.categoriesItemListProvider.PropertyChanged -= this.CategoriesItemListProvider_PropertyChanged;
    }

    /// <summary>
    /// Async void event handler, so an exception thrown after the await is not observed by the
    /// provider raising the event.
    /// </summary>
    protected async void CategoriesItemListProvider_PropertyChanged(object? sender,
        System.ComponentModel.PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(BaseMenuListProvider.Items):
                // With no title there is nothing to match, so the selection stays as it is.
                if (string.IsNullOrEmpty(ViewTitle))
                {
                    return;
                }

                // Matches titles ignoring case; with ViewTitle "Salads", an item titled "SALADS"
                // becomes the selection, and no match leaves it null.
                this.SelectedCategoryItem = this.categoriesItemListProvider!.Items?
                    .FirstOrDefault(x => x.ItemTitleText?.Equals(ViewTitle, StringComparison.OrdinalIgnoreCase) == true);

                if (this.SelectedCategoryItem is null)
                {
                    return;
                }

                // The favorite-orders entry skips copying provider items into Categories; every
                // other match refreshes them before the callback runs.
                if (!SelectedCategoryItem.ItemTitleText.Equals(AppStrings.ViewYourFavoriteOrdersTitleText))
                {
                    this.RefreshCategoriesItems();
                }

                await ViewCallback?.ExecuteAsync(this.SelectedCategoryItem);
                break;

            case nameof(BaseMenuListProvider.IsBusy):
                // Mirrors the provider's busy state into this view model.
                this.UpdateIsBusy();
                break;
        }
    }
}
