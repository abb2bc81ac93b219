/*
 * Drives the page that starts an order: it lists menu categories, searches recipes and opens a
 * recipe's builder or customize page. ApplyQueryAttributes takes the location, pickup type, offer
 * and replace-recipe id from navigation. InitializeAsync reads the offer stored there to choose
 * offer mode or default mode, then loads cached data and starts a remote refresh in the
 * background. LoadDataAsync fills the recipe list that search filters into suggestions and that
 * selection looks up. DisappearAsync undoes the event subscriptions and resets the cache state.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Favorite;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Menu;
using OBDATEC.Mobile.CX.Maui.Services.Offers;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu.MenuList.Providers;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu.Templates;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Menu;

public partial class CategoriesViewModel : BaseMenuViewModel
{
    /// <summary>
    /// Holds either up to five matching recipes or the single placeholder that cannot be selected.
    /// </summary>
    [ObservableProperty]
    private RangeObservableCollection<RecipeItemViewModel> suggestions = new();

    [ObservableProperty]
    private RecipeItemViewModel selectedRecipeItem;

    [ObservableProperty]
    private bool isDelivery;

    [ObservableProperty]
    private string searchBarText;

    [ObservableProperty]
    private string pageTitle;

    [ObservableProperty]
    private bool isNotForOffer;
    
    [ObservableProperty]
    private bool showRewardBanner;

    /// <summary>
    /// A non-null offer puts the page in offer mode. It is only assigned in ApplyQueryAttributes
    /// and is not cleared in this class.
    /// </summary>
    private Offer offer;
    private readonly IOffersService offersService;
    private readonly IFavoritesService favoritesService;
    /// <summary>
    /// Null until LoadDataAsync first completes; search and selection both tolerate null.
    /// </summary>
    private IEnumerable<ParentRecipeInfo> parentRecipeInfos;
    /// <summary>
    /// Created on the first search with no match, then reused for every later miss.
    /// </summary>
    private IEnumerable<RecipeItemViewModel> noMatchPlaceholder;

    private RangeObservableCollection<MenuListItemViewModel> items = new(GetDefaultItems());

    public CategoriesViewModel(
        IMenuService menuService,
        IOffersService offersService,
        IFavoritesService favoritesService,
        ILocationsService locationsService,
        ICacheStateService cacheService) : base(menuService, locationsService, cacheService)
    {
        this.offersService = offersService;
        this.favoritesService = favoritesService;
    }

    public override async Task InitializeAsync()
    {
        bool isInOfferMode = this.offer != null;

        // Offer names longer than 32 characters are shortened by TruncateIfLong.
        this.PageTitle = isInOfferMode ? this.offer.Name.TruncateIfLong(32) : "START ORDER";
        this.IsNotForOffer = !isInOfferMode;
        // The reward banner needs an authenticated user and is hidden in offer mode.
        this.ShowRewardBanner = IsAuthenticated && !isInOfferMode;

        this.MenuNavigationData = new MenuNavigationData
        {
            MenuListMode = MenuListMode.Default,
            MenuFlowMode = MenuFlowMode.Order,
            Location = this.UnitLocationService,
            PickupType = this.PickupType,
            Offer = this.offer
        };

        // In offer mode the recipe provider gets only the menu service; the default category
        // provider also gets favorites.
        if (this.offer != null)
        {
            MenuItemListProvider = new CategoryRecipeListProvider(MenuService);
        }
        else
        {
            MenuItemListProvider = new CategoryListProvider(this.MenuService, this.favoritesService);
        }

        await SetLocationBannerPropertiesAsync(this.IsDelivery);
        SubscribeEvents();

        // first loading
        await CacheService.LoadFromCacheAsync();
        // The cached load is awaited so the page fills quickly, while the remote load runs on;
        // commands call WaitForRemoteAsync before they use the data.
        CacheService.LoadFromRemoteInBackground();
    }

    public override Task DisappearAsync()
    {
        UnsubscribeEvents();
        // Resetting the cache state makes the next appearance load again.
        CacheService.Reset();
        return base.DisappearAsync();
    }

    /// <summary>
    /// Each key is optional, and a missing key leaves the current value unchanged.
    /// </summary>
    public override async void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        object pickupTypeViewModel = null;
        object mealContextObject = null;
        object clientIdForReplaceRecipe = null;

        if (query?.TryGetValue("UnitLocationService", out object unitLocationServiceObject) == true)
        {
            await SetLocationAsync(unitLocationServiceObject as IUnitLocationService);
        }

        if (query?.TryGetValue("PickupTypeViewModel", out pickupTypeViewModel) == true)
        {
            this.PickupType = pickupTypeViewModel as PickupTypeViewModel;
            // IsDelivery falls back to false when the value is not a PickupTypeViewModel.
            this.IsDelivery = this.PickupType?.IsDelivery ?? false;
        }

        if (query?.TryGetValue("MealContext", out mealContextObject) == true)
        {
            if (mealContextObject is MealContext mealContext)
            {
                // A MealContext with no offer keeps any offer already set.
                if (mealContext.Offer != null)
                {
                    this.offer = mealContext.Offer;
                }
            }
        }

        if (query?.TryGetValue("ClientIdForReplaceUnavailableRecipe", out clientIdForReplaceRecipe) == true)
        {
            this.ClientIdForReplaceUnavailableRecipe = clientIdForReplaceRecipe?.ToString();
        }

        // The base implementation receives an emptied dictionary, so it sees none of these keys.
        query.Clear();
        base.ApplyQueryAttributes(query);
    }

    protected override async Task LoadDataAsync(bool fromCache)
    {
        await base.LoadDataAsync(fromCache);
        
        // -1 is passed when there is no location.
        this.parentRecipeInfos = await this.LocationsService.GetSearchRecipesAsync(fromCache, UnitLocationService?.Id ?? -1);
    }

    [RelayCommand]
    private async Task MenuItemSelectedAsync()
    {
        if (SelectedItem == null)
        {
            return;
        }

        // Waiting for the remote load makes the tap act on refreshed menu data rather than only
        // the cache.
        await this.CacheService.WaitForRemoteAsync();
        await MenuItemListProvider.OnItemTappedAsync(GetContext(), SelectedItem);

        // The selection is cleared after the tap has been handled.
        SelectedItem = null;
    }

    [RelayCommand]
    private async Task ViewOffersAndRewardsAsync()
    {
        await Navigation.NavigateToAsync($"//{NavigationTabs.Rewards}", null, true, true);
    }

    [RelayCommand]
    private async Task SearchCommandAsync(string text)
    {
        // Fewer than three characters clears the suggestions, so "ch" shows nothing and "chi"
        // searches.
        if (string.IsNullOrEmpty(text) || text?.Length < 3)
        {
            this.Suggestions.Clear();
            return;
        }

        await this.CacheService.WaitForRemoteAsync();

        SelectedRecipeItem = null;

        // Every word must appear in the name, ignoring case. For example, "spicy chicken" matches
        // "Chicken Spicy Wrap" but not "Chicken Wrap". Only the first five matches in source order
        // are kept.
        string[] searchWords = text.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var results = parentRecipeInfos?
            .Where(pr => pr.Name != null && searchWords.All(word => pr.Name.Contains(word, StringComparison.OrdinalIgnoreCase)))
            .Take(5)
            .Select(x =>
            new RecipeItemViewModel
            {
                Id = x.Id,
                ImageUrl = (x.MobileImageUrl ?? x.ImageUrl).GetFullImageUrl(AppSettings.FoodImageBaseUrl),
                Title = x.Name,
                CanSelectItem = true
            });

        // When parentRecipeInfos is still null, results is null too, and the placeholder is shown.
        if (results == null || !results.Any())
        {
            this.noMatchPlaceholder ??= new List<RecipeItemViewModel>
            {
                new RecipeItemViewModel
                {
                    CanSelectItem = false
                }
            };

            Suggestions.AddRange(this.noMatchPlaceholder, true);
        }
        else
        {
            Suggestions.AddRange(results, true);
        }
    }

    [RelayCommand]
    private async Task ChangeLocationAsync()
    {
        var locationViewContext = new LocationViewContext()
        {
            IsOrderModeToggleVisible = true,
            LocationCardButtonTitle = "Select",
            Location = this.UnitLocationService,
            UpdateForOrderFlow = true,
            InitialSelectedTab = IsDelivery? Dtos.OrderFlowType.Delivery : Dtos.OrderFlowType.Pickup,
        };

        await Navigation.NavigateToAsync("LocationViewModel", locationViewContext, true);
    }

    [RelayCommand]
    private async Task SelectionChangedAsync()
    {
        // The full recipe is looked up by the suggestion's Id; the method stops if there is no
        // selection or no recipe with that Id.
        var selectedRecipe = parentRecipeInfos?.FirstOrDefault(x => x.Id == SelectedRecipeItem?.Id);
        if (selectedRecipe == null)
        {
            return;
        }
        // The search text is cleared before leaving the page.
        SearchBarText = string.Empty;

        var mealContext = new MealContext
        {
            Location = this.MenuNavigationData.Location,
            ParentRecipeId = selectedRecipe.Id,
            PickupType = this.PickupType,
            ClientIdForReplaceUnavailableRecipe = this.ClientIdForReplaceUnavailableRecipe,
            Offer = this.offer
        };

        mealContext.UseMealBuilder = selectedRecipe.UseMealBuilder;
        // The recipe's UseMealBuilder flag picks the target page, and the same flag is copied onto
        // the context.
        string viewModelPage = selectedRecipe.UseMealBuilder ? "BuildYourMealViewModel" : "CustomizeViewModel";

        await Navigation.NavigateToAsync(viewModelPage, mealContext, true);
    }

    [RelayCommand]
    private void SearchBarClear()
    {
        SearchBarText = string.Empty;
        // The null-conditional call tolerates a Suggestions collection that was set to null.
        Suggestions?.Clear();
    }

    private async Task SetLocationAsync(IUnitLocationService unitLocationService)
    {
        // The view model always takes the new location. The cart is updated only when it already
        // has a pickup location with a different Id; a cart with no location is left untouched.
        this.UnitLocationService = unitLocationService;

        // In case user selected some other pickup location, we need to save it
        if (this.ShoppingCart.PickupLocation != null && this.ShoppingCart.PickupLocation.Id != unitLocationService.Id)
        {
            await this.ShoppingCart.SaveLocationAsync(unitLocationService);
        }
    }
}
