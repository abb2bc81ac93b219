/*
 * Drives a delivery-location screen with a Recents tab and a Favorites tab of saved addresses, an
 * address autocomplete search, favorite save and remove actions, and navigation to
 * DeliveryDetailsViewModel. The constructor hands LoadDataAsync and SetIsBusyAsync to the cache
 * state service, and InitializeAsync then asks that service for a cached load followed by a
 * background remote load. Every list load first fills the private deliveryAddressList buffer, then
 * RefreshView copies it into the bound DeliveryAddresses collection and recomputes the empty-state
 * flags. ViewContext carries the chosen address to the details screen, and didEditInformation with
 * IsInitialized decides how much is reloaded when the screen appears again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Favorite;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location.Templates;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using System.Web;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Dialog;
using OBDATEC.Mobile.CX.Maui.Validations;
using RegexRule = OBDATEC.Mobile.CX.Maui.Validations.RegexRule;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Location
{
    public partial class DeliveryLocationViewModel : BaseViewModel
    {
        #region Property

        private readonly IFavoritesService favoritesService;
        private readonly IOrderService orderService;
        private readonly IAccountService accountService;
        private readonly INearbyLocationService nearbyLocationService;
        /// <summary>
        /// Runs the cached-then-remote load sequence through the callbacks assigned in the
        /// constructor, and is reset on disappear so the next appearance starts over.
        /// </summary>
        private readonly ICacheStateService cacheStateService;
        /// <summary>
        /// Captured on the first initialization and sent with every autocomplete query; it stays
        /// default when the location lookup returns no value.
        /// </summary>
        private GeoCoordinate geoCoordinate;
        /// <summary>
        /// Set when a favorite is opened for editing, so the next InitializeAsync reloads the list
        /// directly instead of running the full cache and location sequence.
        /// </summary>
        private bool didEditInformation;
        /// <summary>
        /// Staging buffer that both loaders clear and refill before RefreshView pushes its items
        /// into DeliveryAddresses.
        /// </summary>
        private List<DeliveryLocationItemViewModel> deliveryAddressList = new List<DeliveryLocationItemViewModel>();

        /// <summary>
        /// Shared with DeliveryDetailsViewModel through navigation; only SelectionChangedAsync
        /// creates one when it is null, while the edit, order-now and recent-load paths expect it
        /// to be set already.
        /// </summary>
        public LocationViewContext ViewContext;

        [ObservableProperty]
        private bool forUpdate;

        [ObservableProperty]
        private bool isGuest;

        [ObservableProperty]
        private string noFavoriteMessage;

        [ObservableProperty]
        private string noFavoriteTitle;

        [ObservableProperty]
        private List<ITabViewItem> deliveryViewTabs;

        [ObservableProperty]
        private RangeObservableCollection<DeliveryLocationItemViewModel> deliveryAddresses;

        [ObservableProperty]
        private bool isAddressesAvailable;

        /// <summary>
        /// Records which tab was loaded last (true for Favorites), not whether the list is empty;
        /// emptiness is tracked by IsAddressesAvailable.
        /// </summary>
        [ObservableProperty]
        private bool isNoFavoritesViewVisible;

        [ObservableProperty]
        private RangeObservableCollection<AutoCompleteAddressItem> suggestions = new RangeObservableCollection<AutoCompleteAddressItem>();

        [ObservableProperty]
        private AutoCompleteAddressItem selectedAddressItem;

        [ObservableProperty]
        private string searchBarText;

        #endregion

        #region Constructor

        public DeliveryLocationViewModel(
            IFavoritesService favoritesService,
            IOrderService orderService,
            IAccountService accountService,
            INearbyLocationService nearbyLocationService,
            ICacheStateService cacheStateService)
        {
            this.favoritesService = favoritesService;
            this.orderService = orderService;
            this.accountService = accountService;
            this.nearbyLocationService = nearbyLocationService;
            this.cacheStateService = cacheStateService;

            // The cache service calls back into LoadDataAsync with its fromCache flag and toggles
            // the busy indicator itself, with exception catching enabled.
            this.cacheStateService.InternalLoadAsync = LoadDataAsync;
            this.cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
            this.cacheStateService.CatchExceptions = true;

            DeliveryAddresses = new RangeObservableCollection<DeliveryLocationItemViewModel>();

            // Built before any load because LoadDataAsync chooses what to load from whichever tab
            // has IsSelected set.
            InItDeliveryLocationTabs();
        }

        #endregion

        #region Command

        [RelayCommand]
        private async Task EditDeliveryDetails(DeliveryLocationItemViewModel address)
        {
            ViewContext.DeliveryAddress = address.DeliveryAddress;
            // True marks this navigation as editing an existing favorite, unlike the order-now and
            // search paths that set it false.
            ViewContext.UpdateDeliveryAddressForFavorite = true;
            // Clearing IsInitialized together with didEditInformation makes InitializeAsync take
            // its reload branch when the user comes back.
            IsInitialized = false;
            didEditInformation = true;

            await Navigation.NavigateToAsync(nameof(DeliveryDetailsViewModel), ViewContext, true);
        }

        [RelayCommand]
        private async Task DeliveryTabSelectedChangedAsync(ITabViewItem tabViewItem)
        {
            await SetIsBusyAsync(true);

            var viewType = tabViewItem.TabViewType;
            // Recents are always read from the account service; any other tab reloads favorites
            // with fromCache false, bypassing the cache.
            if (viewType == TabViewType.Recent)
            {
                await LoadRecentDeliveryAddressAsync();

                await SetIsBusyAsync(false);
            }
            else
            {
                await LoadFavoriteDeliveryAddressAsync(false);

                await SetIsBusyAsync(false);
            }
        }

        [RelayCommand]
        private async Task FavoriteAsync(DeliveryLocationItemViewModel address)
        {
            // Guests cannot save or remove favorites, so the command returns without feedback.
            if (!IsAuthenticated)
            {
                return;
            }

            // Three cases: a non-favorite recent item opens the save prompt; a favorite asks for
            // removal confirmation; an item from the favorites list that is no longer marked
            // favorite does nothing.
            if (!address.IsFavorite && !address.ForFavorites)
            {
                await SaveAddressToFavoritesAsync(address);
            }
            else
            {
                if (address.IsFavorite)
                {
                    var result = await Dialog.ShowAlertAsync(
                        new List<IDialogItem>
                        {
                            new DialogButtonItem
                            {
                                Title = AppStrings.RemoveFavoriteText
                            }
                        },
                        AppStrings.RemoveThisFavoriteText,
                        AppStrings.RemoveFavoriteLocationConfirmationMsg);

                    // Only the primary button continues; a dismissed dialog returns null and also
                    // exits here.
                    if (result?.IsPrimary != true)
                    {
                        return;
                    }

                    await SetIsBusyAsync(true);

                    try
                    {
                        var favoriteId = address.Id;
                        // A recent entry can carry Id 0, so the favorite's id is found by matching
                        // Title against a fresh (non-cached) saved list; if no title matches, 0 is
                        // passed to the delete call.
                        if (favoriteId == default)
                        {
                            var cachedData = await accountService.GetDeliveryAddressListAsync(false);
                            favoriteId = cachedData?.FirstOrDefault(x => x.Title == ((ExpandedDeliveryAddress)address.DeliveryAddress)?.Title)?.Id ?? favoriteId;
                        }

                        var isDeleted = await accountService.DeleteDeliveryAddressAsync(favoriteId);
                        // Local favorite state is cleared whether or not the delete reported
                        // success.
                        address.Id = 0;
                        address.IsFavorite = false;

                        await accountService.UpdateRecentDeliveryAddressFavoriteAsync(
                            address.DeliveryAddress, false);

                        // Only cards shown on the Favorites tab leave the list, and only after a
                        // confirmed delete; recent cards stay and just lose their favorite mark.
                        if (isDeleted && address.ForFavorites)
                        {
                            DeliveryAddresses.Remove(address);
                        }

                        // Recomputed so the empty-state view appears once the last favorite is
                        // removed.
                        IsAddressesAvailable = DeliveryAddresses?.Any() == true;

                        await SetIsBusyAsync(false);
                    }
                    catch (Exception exception)
                    {
                        await SetIsBusyAsync(false);
                        await this.ExceptionHandler.HandleExceptionAsync(exception, this.ScreenName);
                    }
                }
            }
        }

        [RelayCommand]
        private async Task DeliveryAddressCardOrderNow(DeliveryLocationItemViewModel address)
        {
            ViewContext.DeliveryAddress = address.DeliveryAddress;
            ViewContext.UpdateDeliveryAddressForFavorite = false;

            await Navigation.NavigateToAsync(nameof(DeliveryDetailsViewModel), ViewContext, true);
        }

        private Dictionary<string, object> HandleNavigationDataToDeliveryDetailsView(
            DeliveryLocationItemViewModel address,
            bool isEditAddressFlow,
            DeliveryAddressNavigateEnum navEnum)
        {
            // Packs the address, edit flag, navigation mode and shared ViewContext under fixed
            // query-parameter keys.
            return new Dictionary<string,object>()
            {
                { "EditDeliveryLocationSelectedLocationQueryParam", address.DeliveryAddress },
                { "IsEditAddressFlowQueryParam", isEditAddressFlow },
                { "DeliveryAddressNavigationEnumQueryParam", navEnum },
                { "LocationViewContext", ViewContext }
            };
        }

        private async Task SearchItemsAsync(string query)
        {
            // A blank or whitespace query empties the suggestion list instead of calling the
            // search service.
            if (string.IsNullOrWhiteSpace(query))
            {
                Suggestions.Clear();

                return;
            }

            // The query is URL-encoded before it goes to the Radar autocomplete search together
            // with the stored coordinate.
            var encodedString = HttpUtility.UrlEncode(query);
            var suggestionList = await Radar.AutocompleteLocationSearchAsync(encodedString, 3, "address", geoCoordinate);

            if(suggestionList != null && suggestionList.Any())
            {
                var autoCompleteItemList = suggestionList?.Select(x =>
                {
                    // Falls back to the place label when no street label exists; the first part
                    // ends in a newline so the second part, for example "Austin, TX 78701",
                    // renders below it.
                    var addressLabel = !string.IsNullOrWhiteSpace(x.AddressLabel) ? x.AddressLabel : x.PlaceLabel;
                    return new AutoCompleteAddressItem()
                    {
                        AddressFirstPart = addressLabel + "\n" ,
                        AddressSecondPart = $"{x.City}, {x.StateCode} {x.PostalCode}",
                        Address = x,
                        DisplayAddress = x.FormattedAddress,
                        CanSelectItem = true
                    };
                });

                // Passing true replaces the previous suggestions rather than appending to them.
                Suggestions.AddRange(autoCompleteItemList, true);
            }
            else
            {
                // No results produce a single placeholder with no Address and CanSelectItem false,
                // which SelectionChangedAsync ignores.
                var noLocationFoundItem = new List<AutoCompleteAddressItem>{ Capacity = 1};
                noLocationFoundItem.Add(new AutoCompleteAddressItem
                {
                    CanSelectItem = false
                });

                Suggestions.AddRange(noLocationFoundItem, true);
            }
        }
        [RelayCommand]
        private async Task SearchCommandAsync(string text)
        {
            // The nearby location service decides when SearchItemsAsync actually runs, so rapid
            // keystrokes do not each trigger a search.
            await nearbyLocationService.DebounceAndThrottleSearchAsync(text, SearchItemsAsync);
        }

        [RelayCommand]
        private async Task SelectionChangedAsync()
        {
            // Skips the no-result placeholder and cleared selections, both of which have no
            // Address.
            if(SelectedAddressItem?.Address == null)
            {
                return;
            }

            if (ViewContext == null)
            {
                ViewContext = new LocationViewContext();
            }

            // Only Radar results are handled; a new response object is built from the suggestion's
            // street label, city, state code and postal code.
            if (SelectedAddressItem.Address is RadarAddress radarAddress)
            {
                ViewContext.DeliveryAddress = new ExpandedDeliveryAddressResponse
                {
                    Line1 = radarAddress.AddressLabel,
                    City = radarAddress?.City,
                    State = radarAddress?.StateCode,
                    ZipCode = radarAddress?.PostalCode
                };
                ViewContext.UpdateDeliveryAddressForFavorite = false;
                // Clears the suggestions and search text before leaving, so the list is empty on
                // return.
                SearchBarClearButtonTapped();
                await Navigation.NavigateToAsync(nameof(DeliveryDetailsViewModel), ViewContext, true);
            }
        }
        [RelayCommand]
        public void SearchBarClearButtonTapped()
        {
            Suggestions?.Clear();
            SearchBarText = string.Empty;
        }
        #endregion

        #region Helpers

        private void InItDeliveryLocationTabs()
        {
            DeliveryViewTabs = new List<ITabViewItem>
            {
                new TabViewItem
                {
                    // Recents is the default tab, which makes the first LoadDataAsync call load
                    // recent addresses.
                    IsSelected = true,
                    Title = AppStrings.RecentsText,
                    TabViewType = TabViewType.Recent
                },
                new TabViewItem
                {
                    Title = AppStrings.FavoritesText,
                    TabViewType = TabViewType.Favorites
                }
            };
        }

        private async Task LoadDataAsync(bool fromCache)
        {
            // While Recents is selected, a call with fromCache false does nothing and only the
            // cached pass loads; favorites load on both passes and forward the flag.
            if (DeliveryViewTabs?.FirstOrDefault(x => x.IsSelected)?.TabViewType == TabViewType.Recent)
            {
                if (!fromCache) return;

                await LoadRecentDeliveryAddressAsync();
            }
            else
            {
                await LoadFavoriteDeliveryAddressAsync(fromCache);
            }
        }

        /// <summary>
        /// loading favorite
        /// </summary>
        private async Task LoadFavoriteDeliveryAddressAsync(bool fromCache)
        {
            // Cleared before the authentication check, so guests get an empty list and the
            // no-favorites view.
            deliveryAddressList.Clear();

            if (!IsAuthenticated)
            {
                RefreshView(true);

                return;
            }

            var data = await accountService.GetDeliveryAddressListAsync(fromCache);
            if (data != null && data.Any())
            {
                foreach (var item in data)
                {
                    // True as the last argument marks items built from the saved-favorites list;
                    // recent items pass false.
                    deliveryAddressList.Add(new DeliveryLocationItemViewModel(item, IsAuthenticated, true));
                }
            }

            RefreshView(true);
        }

        private async Task LoadRecentDeliveryAddressAsync()
        {
            // Copies the order-flow update flag from the shared context each time recents load.
            ForUpdate=ViewContext.UpdateForOrderFlow;
            deliveryAddressList.Clear();
            var data = await accountService.GetRecentDeliveryAddressesAsync();
            if (data == null || !data.Any())
            {
                RefreshView(false);

                return;
            }

            // Newest first, ordered by creation time.
            data = data
                .OrderByDescending(r => r.CreatedDateTime)
                .ToList();

            foreach (var item in data)
            {
                deliveryAddressList.Add(new DeliveryLocationItemViewModel(item, IsAuthenticated, false));
            }

            RefreshView(false);
        }

        private async Task SaveAddressToFavoritesAsync(DeliveryLocationItemViewModel address)
        {
            string favoriteName = default;
            var saveToFavorites = await this.Dialog.ShowAlertAsync(
                new List<IDialogItem>
                {
                    new DialogTextBoxItem
                    {
                        // The name field is capped at Constants.FavoriteNameMaxChar and must be
                        // non-empty and match the pattern: letters, digits, accented Latin letters
                        // from U+00C0 to U+017F, periods, straight and curly apostrophes, hyphens
                        // and whitespace, at most 24 characters.
                        LabelText = AppStrings.LocationNameText,
                        MaxLength = Constants.FavoriteNameMaxChar,
                        Validations = new List<IValidationRule<string>>
                        {
                            new IsNotNullOrEmptyRule<string>
                            {
                                ValidationMessage = AppStrings.EnterValidFavoriteName

                            },
                             new RegexRule(new Regex("(^$)|^[a-zA-Z0-9Àÿs.‘'’\\-\\s\\u00C0-\\u017F]{0,24}$"), AppStrings.EnterValidFavoriteName)
                        }
                    },
                    new DialogButtonItem
                    {
                        Title = AppStrings.SaveFavoriteLocationText
                    }
                },
                AppStrings.SaveToFavoritesText,
                AppStrings.FavoriteLocationOrderText);

            // Cancelling the dialog, or getting no result, saves nothing.
            if (saveToFavorites?.IsPrimary != true)
            {
                return;
            }

            // The typed name is keyed by the text box label, so this lookup must use the same
            // AppStrings.LocationNameText as the label above.
            if (saveToFavorites?.TextBoxItemValues?.TryGetValue(key: AppStrings.LocationNameText,
                    value: out favoriteName) == true)
            {
                try
                {
                    await this.SetIsBusyAsync(true);

                    ((ExpandedDeliveryAddress)address.DeliveryAddress).Title = favoriteName;

                    // The returned id goes onto both the address and the card, and the card counts
                    // as a favorite only when the id is positive, so a returned 0 leaves it
                    // unmarked.
                    var id = await accountService.SaveDeliveryAddressAsync(address.DeliveryAddress);
                    address.DeliveryAddress.Id = id;
                    address.Id = id;
                    address.IsFavorite = address.Id > 0;

                    // Keeps the recent-address record's favorite flag in step with the new
                    // favorite.
                    await accountService.UpdateRecentDeliveryAddressFavoriteAsync(address.DeliveryAddress, true);

                    await this.SetIsBusyAsync(false);
                }
                catch (Exception exception)
                {
                    await this.SetIsBusyAsync(false);
                    await this.ExceptionHandler.HandleExceptionAsync(exception, this.ScreenName);
                }
            }
        }

        private void RefreshView(bool isFavoriteSelected)
        {
            // Replaces the bound collection's items with the buffered ones, then recomputes the
            // empty-state flags from that collection.
            DeliveryAddresses.AddRange(deliveryAddressList, true);
            // Callers pass true after a favorites load and false after a recents load.
            IsNoFavoritesViewVisible = isFavoriteSelected;
            IsAddressesAvailable = DeliveryAddresses?.Any() == true;
        }

        #endregion

        #region LifeCycle

        public override async Task InitializeAsync()
        {
            // Guests see a different title and no message, because they cannot save favorites.
            NoFavoriteTitle = IsAuthenticated ? AppStrings.YouHaveNoFavorites : AppStrings.NoFavoriteAddressTitle;
            NoFavoriteMessage = IsAuthenticated ? AppStrings.DontForgetSaveLocations : string.Empty;

            // Returning from editing: reload once from cache, skip the cache service sequence and
            // location lookup, then clear the flag so later appearances take the normal path.
            if (didEditInformation)
            {
                await SetIsBusyAsync(true);
                await LoadDataAsync(true);
                IsInitialized = true;
                didEditInformation = false;
                await SetIsBusyAsync(false);
                return;
            }

            if (!IsInitialized)
            {
                // The cached load is awaited before the remote load starts in the background, and
                // the location is then captured for later searches.
                await cacheStateService.LoadFromCacheAsync();
                cacheStateService.LoadFromRemoteInBackground();
                geoCoordinate = (await nearbyLocationService.GetCurrentLocationAsync()).GetValueOrDefault();
            }
                
                // Set on every appearance, so further appearances skip loading until
                // DisappearAsync or an edit clears it.
                IsInitialized = true;
        }

        public override Task DisappearAsync()
        {
            SearchBarClearButtonTapped();
            // Clearing IsInitialized and resetting the cache service makes the next appearance run
            // the full cache, remote and location sequence again.
            IsInitialized = false;
            cacheStateService.Reset();
            SearchBarText = string.Empty;

            return Task.CompletedTask;
        }

        #endregion
    }
}
