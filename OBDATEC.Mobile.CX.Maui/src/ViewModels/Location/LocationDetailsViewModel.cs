/*
 * Backs the details screen for one pickup location, which is read from the navigation query along
 * with an optional view context and favorite callback. ApplyQueryAttributes must set
 * SelectedLocation before InitializeAsync runs, because initialization, sharing, maps and ordering
 * all dereference it. Initialization looks up today's hours, logs the screen view and, when the
 * base check allows ordering, moves straight on to ordering. The commands favorite, call, share,
 * map or order the selected location, and ordering picks its destination from the view context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Analytics;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Tracking.Traceables;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using Action = OBDATEC.Mobile.CX.Maui.Tracking.Traceables.Action;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Location
{
    public partial class LocationDetailsViewModel : BasePickupLocationViewModel
    {
        /// <summary>
        /// Callback passed in by the caller through the query; while it stays null, the favorite
        /// icon does nothing.
        /// </summary>
        private Func<PickupLocationCardViewModel, Task> favoriteLocationFunc;

        public LocationDetailsViewModel(ILocationsService locationsService)
            : base(locationsService)
        {
            // Created here so ApplyQueryAttributes can add to it without first checking for null.
            PinnedLocations = new();
        }

        [ObservableProperty]
        private PickupLocationCardViewModel selectedLocation;

        [ObservableProperty]
        private RangeObservableCollection<IUnitLocationService> pinnedLocations;

        /// <summary>
        /// Setting this also raises a change notification for HasScheduleForToday, which is derived
        /// from it.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(HasScheduleForToday))]
        private PickupTypeHoursGroupByDayViewModel currentDayBusinessHours;

        /// <summary>
        /// Fixed to FulfillmentType for this screen.
        /// </summary>
        public LocationSearchType? MapScope => LocationSearchType.FulfillmentType;

        public bool HasScheduleForToday => CurrentDayBusinessHours != null;

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            // Matches the day name from DayOfWeek.ToString(), so a Tuesday looks for "Tuesday". If
            // there is no hours list or no matching day, this stays null and HasScheduleForToday
            // is false.
            CurrentDayBusinessHours = SelectedLocation.UnitLocationService.Scheduling.GetLocationHours()
                    ?.FirstOrDefault(x => x.DayOfWeek == DateTime.Now.DayOfWeek.ToString());

            FirebaseAnalytics.TrackScreenView(AnalyticsScreen.LocationDetail);

            // Only a true result goes straight on to ordering; any other result leaves the user on
            // the details screen.
            if (await CheckCanPlaceOrderAndNotifyAsync(SelectedLocation) == true)
            {
                await OrderButtonTappedAsync(SelectedLocation);
            }
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);

            // The card arrives under its type name as the key, and its service is added to
            // PinnedLocations as a one-item range.
            if (query != null && query.TryGetValue(nameof(PickupLocationCardViewModel), out var model))
            {
                SelectedLocation = (PickupLocationCardViewModel)model;
                PinnedLocations.AddRange(new List<IUnitLocationService>() { SelectedLocation.UnitLocationService }, true);
            }

            if (query != null && query.TryGetValue(nameof(LocationViewContext), out var context))
            {
                ViewContext = (LocationViewContext)context;
            }

            // This key is a literal string, unlike the type-name keys above, so callers must pass
            // exactly this text.
            if (query != null && query.TryGetValue("LocationDetailsFavoriteLocationFuncKey", out var favoriteFunc))
            {
                favoriteLocationFunc = (Func<PickupLocationCardViewModel, Task>)favoriteFunc;
            }
        }

        [RelayCommand]
        private async Task FavoriteIconTappedAsync()
        {
            if (favoriteLocationFunc != null)
            {
                await favoriteLocationFunc.Invoke(SelectedLocation);
            }
        }

        [RelayCommand]
        private async Task PhoneNumberTappedAsync()
        {
            // Returns early when there is no phone number; the null-conditional chain also covers
            // a missing selection or location.
            if (string.IsNullOrEmpty(SelectedLocation?.UnitLocationService?.Location?.Phone))
            {
                return;
            }

            // The sheet has no title and no destructive button, so it offers only Cancel and a
            // single "Call <phone>" option.
            var btn = await ActionSheetService.DisplayActionSheetAsync(string.Empty, AppStrings.CancelButton, null, $"Call {SelectedLocation.UnitLocationService.Location.Phone}");

            switch (btn)
            {
                // Cancel is compared by its localized text; a dismissal returning null also does
                // nothing, and any other result places the call.
                case var _ when btn == AppStrings.CancelButton || btn == null:
                    return;
                default:
                    Launcher.Call(SelectedLocation.UnitLocationService.Location.Phone.CleanPhone());
                    break;
            }
        }

        [RelayCommand]
        private async Task ShareLocationButtonTappedAsync()
        {
            // Logs the share event with the location's nickname and unit before building the text.
            FirebaseAnalytics.Location(AnalyticsScreen.LocationDetail.Value, Action.Share.ToString(), Option.Share.ToString(),
                SelectedLocation.UnitLocationService.NickName, SelectedLocation.UnitLocationService.Unit.ToString());

            // The shared text has four lines: nickname, street address, "City, State Zip", then
            // phone. City and state are joined by a comma and a space, and state and zip by a
            // space.
            var builder = new StringBuilder();
            builder.AppendLine(SelectedLocation.UnitLocationService.NickName);
            builder.AppendLine(SelectedLocation.UnitLocationService.Location.Address1);
            builder.Append($"{SelectedLocation.UnitLocationService.Location.City}, ");
            builder.Append($"{SelectedLocation.UnitLocationService.Location.State} ");
            builder.AppendLine($"{SelectedLocation.UnitLocationService.Location.Zip}");
            builder.AppendLine($"{SelectedLocation.UnitLocationService.Location.Phone}");

            await Launcher.ShareAsync(AppStrings.LocationDetailsShareLocationBtnText, builder.ToString());
        }

        [RelayCommand]
        private async Task OrderNowButtonTappedAsync()
        {
            await OrderButtonTappedAsync(SelectedLocation);
        }

        [RelayCommand]
        private async Task ShowMapsAsync()
        {
            // Opens an external map at the service's latitude and longitude.
            await ExternalMapsService.OpenExternalMapAsync(SelectedLocation.UnitLocationService.Latitude, SelectedLocation.UnitLocationService.Longitude);
        }

        /// <summary>
        /// Builds the analytics event and the navigation parameters from SelectedLocation rather
        /// than from the cardViewModel argument, so SelectedLocation must already be set.
        /// </summary>
        protected override async Task OrderButtonTappedAsync(PickupLocationCardViewModel cardViewModel)
        {
            Task navigateTask;

            // The zip code for the event is extracted from AddressLine1, and a missing distance is
            // sent as null.
            FirebaseAnalytics.Location(AnalyticsScreen.Locations.Value, Action.StartOrder.ToString(),
                SelectedLocation.UnitLocationService.AddressLine1.GetZipcode(), SelectedLocation.UnitLocationService.Location.Distance?.ToString(),
                SelectedLocation.UnitLocationService?.NickName, SelectedLocation.UnitLocationService?.Unit.ToString());

            // Every destination receives the location's service under the key
            // "UnitLocationService".
            var navigationParams = new Dictionary<string, object>() { { nameof(SelectedLocation.UnitLocationService), SelectedLocation.UnitLocationService } };

            // A route with a named context object also passes that object along. A route on its
            // own navigates without it, and with no route the app falls back to the categories
            // page.
            if (!string.IsNullOrEmpty(ViewContext?.Route) && !string.IsNullOrEmpty(ViewContext?.RouteContextName) && ViewContext?.RouteContext != null)
            {
                navigationParams.Add(ViewContext.RouteContextName, ViewContext.RouteContext);
                navigateTask = Navigation.NavigateToAsync(ViewContext.Route, navigationParams, true, true);
            }
            else if (ViewContext != null && !string.IsNullOrEmpty(ViewContext?.Route))
            {
                navigateTask = Navigation.NavigateToAsync(ViewContext.Route, navigationParams, true, true);
            }
            else
            {
                navigateTask = Navigation.NavigateToAsync("CategoriesViewModel", navigationParams, true, true);
            }

            await navigateTask;
        }
    }
}
