/*
 * Lists pickup stores as cards and map pins under two tabs, nearby and favorites. InitializeAsync,
 * a typed search and the map's refresh button each refill the nearby list, while the favorites
 * list is reloaded from the service after a heart is toggled. ShowCurrentTab is the single step
 * that copies the chosen list into ActiveLocations and PinnedLocations, marks nearby hearts from
 * the favorites, clears the selection and frames the map, so every path that changes a list or the
 * tab ends by calling it. The order button carries the tapped card's store on to the menu or to
 * the route the view context names.
 */
using Microsoft.Maui.Maps;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Favorite;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using SensorsLocation = Microsoft.Maui.Devices.Sensors.Location;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Location;

/// <summary>
/// The pickup side of LocationView: stores near the user (or near a searched place or the map
/// centre) and the user's favorite stores, as cards and map pins.
/// </summary>
public partial class PickupLocationViewModel : BasePickupLocationViewModel
{
    /// <summary>
    /// Radius in miles passed to each of the three searches: by position at start, by typed text,
    /// and around the map centre.
    /// </summary>
    private const int SearchMiles = 25;

    private readonly INearbyLocationService nearbyLocationService;
    private readonly IFavoritesService favoritesService;

    /// <summary>
    /// Holds the last search's results apart from ActiveLocations, so switching tabs sends no new
    /// request.
    /// </summary>
    private List<PickupLocationCardViewModel> nearbyLocations = new();
    /// <summary>
    /// Built from the remote favorites and empty when signed out. It also sets the hearts on nearby
    /// cards.
    /// </summary>
    private List<PickupLocationCardViewModel> favoriteLocations = new();

    [ObservableProperty]
    private bool shouldRenderScreenInSmallMode;

    [ObservableProperty]
    private string searchBarText;

    [ObservableProperty]
    private List<ITabViewItem> locationTabs;

    /// <summary>
    /// Chooses which list ShowCurrentTab shows. The tab control changes it, and every successful
    /// search sets it back to Nearby.
    /// </summary>
    [ObservableProperty]
    private LocationCardType currentActiveLocationType;

    [ObservableProperty]
    private bool hasLocationsOfCurrentType;

    [ObservableProperty]
    private bool hasUserGrantedLocationPermissions;

    /// <summary>
    /// ShowCurrentTab sets this to the box around the shown stores. It keeps its old value when the
    /// list is empty.
    /// </summary>
    [ObservableProperty]
    private Bounds mapBounds;

    /// <summary>
    /// Written by the map (one way to source): the region in view.
    /// </summary>
    [ObservableProperty]
    private MapSpan currentVisibleMapRegion;

    [ObservableProperty]
    private PickupLocationCardViewModel selectedLocationCard;

    public RangeObservableCollection<PickupLocationCardViewModel> ActiveLocations { get; } = new();

    public LocationSearchType? MapScope => LocationSearchType.FulfillmentType;

    public PickupLocationViewModel(ILocationsService locationsService, INearbyLocationService nearbyLocationService, IFavoritesService favoritesService)
        : base(locationsService)
    {
        this.nearbyLocationService = nearbyLocationService;
        this.favoritesService = favoritesService;
        // PinnedLocations is created here so that ShowCurrentTab can fill it on the first redraw.
        PinnedLocations = new();
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // The ??= keeps the existing tabs, and their selection, across repeated initializations.
        LocationTabs ??= new List<ITabViewItem>
        {
            new TabViewItem { Title = "Nearby", TabViewType = TabViewType.Nearby, IsSelected = true },
            new TabViewItem { Title = AppStrings.FavoritesText, TabViewType = TabViewType.Favorites }
        };
        HasUserGrantedLocationPermissions = nearbyLocationService.IsLocationServiceEnabled;

        try
        {
            await SetIsBusyAsync(true);
            // Tries the device position first and falls back to an IP-based position only when
            // that is null. If both are null, nearbyLocations keeps whatever it held before.
            var origin = await nearbyLocationService.GetCurrentLocationAsync() ?? await locationsService.GetLocationByIPAddressAsync();
            if (origin.HasValue)
            {
                nearbyLocations = ToCards(await locationsService.SearchAsync(origin.Value.Latitude, origin.Value.Longitude, SearchMiles), LocationCardType.Nearby);
            }

            // Favorites load even without a position, so the favorites tab and nearby hearts still
            // work.
            await LoadFavoritesAsync();
            ShowCurrentTab();
        }
        catch (Exception ex)
        {
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
        }
        finally
        {
            await SetIsBusyAsync(false);
        }
    }

    [RelayCommand]
    private async Task SearchBarSearchAsync()
    {
        // Blank text sends no request and leaves the lists as they are.
        if (string.IsNullOrWhiteSpace(SearchBarText))
        {
            return;
        }

        // The search is passed as a delegate so that SearchAndShowNearbyAsync wraps it in the busy
        // state and exception handling.
        await SearchAndShowNearbyAsync(() => locationsService.SearchAsync(SearchBarText, SearchMiles));
    }

    [RelayCommand]
    private async Task RefreshMapButtonTappedAsync()
    {
        // Null until the map has reported a region, so the button does nothing before then.
        if (CurrentVisibleMapRegion is null)
        {
            return;
        }

        // Searches around the centre of the visible region using SearchMiles, whatever the zoom.
        var center = CurrentVisibleMapRegion.Center;
        await SearchAndShowNearbyAsync(() => locationsService.SearchAsync(center.Latitude, center.Longitude, SearchMiles));
    }

    [RelayCommand]
    private void MapPinSelected(CustomMapPin pin)
    {
        // Only the current tab's cards are searched, so a null pin or a pin with no matching card
        // is ignored.
        var card = ActiveLocations.FirstOrDefault(x => x.Id == pin?.LocationId);
        if (card != null)
        {
            LocationCardSelected(card);
        }
    }

    [RelayCommand]
    private void LocationTabChanged(ITabViewItem tab)
    {
        CurrentActiveLocationType = tab?.TabViewType == TabViewType.Favorites ? LocationCardType.Favorite : LocationCardType.Nearby;
        ShowCurrentTab();
    }

    [RelayCommand]
    private void LocationCardSelected(BaseLocationCardViewModel card)
    {
        // Deselects every other card so that only one stays highlighted. card is dereferenced
        // below, so it must not be null.
        foreach (var other in ActiveLocations.Where(x => x != card))
        {
            other.IsSelected = false;
        }

        card.IsSelected = true;
        // Both selection properties get the same card. A card of another type leaves them null.
        SelectedLocation = SelectedLocationCard = card as PickupLocationCardViewModel;
    }

    [RelayCommand]
    private async Task LocationCardFavoriteIconTappedAsync(PickupLocationCardViewModel card)
    {
        // A signed-out user is sent to sign in, and the heart is left unchanged.
        if (!IsAuthenticated)
        {
            await SignInAsync(string.Empty);
            return;
        }

        await ToggleFavoriteAsync(card);
    }

    [RelayCommand]
    private async Task LocationDetailsTappedAsync(BaseLocationCardViewModel card)
    {
        // Passes ToggleFavoriteAsync to the details page, so a heart tapped there also updates
        // this page's lists.
        var parameters = new Dictionary<string, object>
        {
            { nameof(PickupLocationCardViewModel), card },
            { nameof(LocationViewContext), ViewContext },
            { "LocationDetailsFavoriteLocationFuncKey", (Func<PickupLocationCardViewModel, Task>)ToggleFavoriteAsync }
        };

        await Navigation.NavigateToAsync("LocationDetailsViewModel", parameters, true, true);
    }

    [RelayCommand]
    private async Task LocationCTAButtonTappedAsync(PickupLocationCardViewModel card)
    {
        if (await CheckCanPlaceOrderAndNotifyAsync(card) == false)
        {
            return;
        }

        await OrderButtonTappedAsync(card);
    }

    /// <summary>
    /// Goes on to the route the context names (with its context), or to the menu, with the chosen
    /// store; the cart's route makes the cart the Order tab's page, as the delivery side does.
    /// </summary>
    protected override async Task OrderButtonTappedAsync(PickupLocationCardViewModel cardViewModel)
    {
        var navigationParams = new Dictionary<string, object> { { nameof(cardViewModel.UnitLocationService), cardViewModel.UnitLocationService } };
        // The context is forwarded only when it has both a name and a value. Only then does the
        // cart route use NavigateToMyOrderViewAsync; otherwise a cart route falls through to the
        // generic navigation below.
        if (!string.IsNullOrEmpty(ViewContext?.RouteContextName) && ViewContext.RouteContext != null)
        {
            navigationParams.Add(ViewContext.RouteContextName, ViewContext.RouteContext);
            if (ViewContext.Route == nameof(MyOrderViewModel))
            {
                await Navigation.NavigateToMyOrderViewAsync(navigationParams);
                return;
            }
        }

        var route = string.IsNullOrEmpty(ViewContext?.Route) ? "CategoriesViewModel" : ViewContext.Route;
        await Navigation.NavigateToAsync(route, navigationParams, true, true);
    }

    private async Task ToggleFavoriteAsync(PickupLocationCardViewModel card)
    {
        try
        {
            // The service call depends on the card's current state, and the flag flips only after
            // the call succeeds, so on failure the card keeps its heart.
            if (card.IsFavorite)
            {
                await favoritesService.UnfavoriteLocationAsync(card.UnitLocationService.Location.Id);
            }
            else
            {
                await favoritesService.FavoriteLocationAsync(card.UnitLocationService.Location);
            }

            card.IsFavorite = !card.IsFavorite;
            // Reloads favorites from the server rather than editing the local list, then redraws
            // so the nearby hearts and the favorites tab agree.
            await LoadFavoritesAsync();
            ShowCurrentTab();
        }
        catch (Exception ex)
        {
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
        }
    }

    private async Task LoadFavoritesAsync()
    {
        // A signed-out user gets an empty list without a request, and a null response also gives
        // an empty list.
        favoriteLocations = IsAuthenticated
            ? (await favoritesService.GetFavoriteLocationsRemoteAsync() ?? new()).Select(x => new PickupLocationCardViewModel(LocationCardType.Favorite, x)).ToList()
            : new();
    }

    private async Task SearchAndShowNearbyAsync(Func<Task<LocationListResponse>> search)
    {
        try
        {
            await SetIsBusyAsync(true);
            // Also selects Nearby in the tab control so the results are shown. If the search
            // throws, the previous list and tab stay.
            nearbyLocations = ToCards(await search(), LocationCardType.Nearby);
            CurrentActiveLocationType = LocationCardType.Nearby;
            foreach (var tab in LocationTabs ?? new())
            {
                tab.IsSelected = tab.TabViewType == TabViewType.Nearby;
            }

            ShowCurrentTab();
        }
        catch (Exception ex)
        {
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
        }
        finally
        {
            await SetIsBusyAsync(false);
        }
    }

    private static List<PickupLocationCardViewModel> ToCards(LocationListResponse response, LocationCardType cardType) =>
        (response?.Locations ?? new()).Select(x => new PickupLocationCardViewModel(cardType, x)).ToList();

    /// <summary>
    /// Shows the current tab's stores as cards and pins, and frames them on the map. Nearby's hearts
    /// are the member's favorites, whichever search found the stores.
    /// </summary>
    private void ShowCurrentTab()
    {
        // Matches by Id on every redraw, so a store shows its heart whichever search found it.
        nearbyLocations.ForEach(x => x.IsFavorite = favoriteLocations.Any(f => f.Id == x.Id));
        var cards = CurrentActiveLocationType == LocationCardType.Favorite ? favoriteLocations : nearbyLocations;
        ActiveLocations.AddRange(cards, true);
        PinnedLocations.AddRange(cards.Select(x => x.UnitLocationService), true);
        HasLocationsOfCurrentType = cards.Count > 0;
        // Clears the selection on each redraw, because the selected card may not be in the new
        // list.
        SelectedLocation = SelectedLocationCard = null;
        if (cards.Count > 0)
        {
            MapBounds = Bounds.FromPositions(cards.Select(x => new SensorsLocation(x.UnitLocationService.Latitude, x.UnitLocationService.Longitude)));
        }
    }
}
