/*
 * Shows the pickup methods offered at the cart's pickup location and turns each one on or off by
 * checking whether the first selectable pickup time supports it. The constructor registers
 * LoadDataAsync as the cache state service's load handler. Its fromCache flag decides whether
 * pickup times come from the shared PickupTimeContext or from a locations service request.
 * LoadDataAsync reads and writes that context's PickupTimes, so ApplyQueryAttributes needs to have
 * stored the context before loading starts. On a valid selection, the command saves the pickup
 * type, logs analytics and navigates to PickupTimeViewModel, passing the same context along.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Analytics;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Templates;
using OBDATEC.Mobile.CX.Maui.Views.Order;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order
{
    public partial class PickupMethodViewModel : BaseOrderViewModel
    {
        private readonly ILocationsService locationsService;
        private readonly ICacheStateService cacheStateService;
        /// <summary>
        /// Starts filled with the default items so the list has entries before any pickup times
        /// load; PopulatePickupMethodItems later replaces them through AddRange.
        /// </summary>
        private readonly Utilities.RangeObservableCollection<PickupMethodItemViewModel> pickupMethodItems
            = new Utilities.RangeObservableCollection<PickupMethodItemViewModel>(GetDefaultPickupMethodItems());

        /// <summary>
        /// Read once from ShoppingCart.PickupLocation in the constructor, so a later change to the
        /// cart's location does not reach this instance.
        /// </summary>
        private readonly IUnitLocationService unitLocation;

        /// <summary>
        /// Null until ApplyQueryAttributes finds the context key; its PickupTimes list is shared
        /// with the next page through navigation.
        /// </summary>
        private PickupTimeContext? pickupTimeContext;
        [ObservableProperty]
        private PickupMethodItemViewModel selectedItem;

        public Utilities.RangeObservableCollection<PickupMethodItemViewModel> PickupMethodItems => pickupMethodItems;

        public PickupMethodViewModel(
            ILocationsService locationsService,
            ICacheStateService cacheStateService)
        {
            this.locationsService = locationsService;
            this.cacheStateService = cacheStateService;

            this.unitLocation = ShoppingCart.PickupLocation;

            // Whichever load the service runs lands in LoadDataAsync, and SetIsBusyAsync lets the
            // service drive the busy state.
            this.cacheStateService.InternalLoadAsync = LoadDataAsync;
            this.cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
            this.cacheStateService.CatchExceptions = true;
        }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            // The cache load is awaited before the remote load, so cached times can fill the list
            // before the remote times refresh it.
            await cacheStateService.LoadFromCacheAsync();
            await cacheStateService.LoadFromRemoteAsync();
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            if (query != null)
            {
                if (query.TryGetValue(nameof(PickupTimeContext), out var context))
                {
                    // The as cast gives null when the value is some other type, which leaves the
                    // context null.
                    pickupTimeContext = context as PickupTimeContext;
                }
            }

            // The base method receives the emptied dictionary, or null when no query was given.
            query?.Clear();

            base.ApplyQueryAttributes(query);
        }

        /// <summary>
        /// Iterated lazily by the collection initializer, yielding every PickupTypeItems entry
        /// except those for which HasPickupType matches All, Delivery or DriveThru.
        /// </summary>
        public static IEnumerable<PickupMethodItemViewModel> GetDefaultPickupMethodItems()
        {
            var items = new PickupTypeItems();
            foreach (var pickupTypeItem in items)
            {
                if (pickupTypeItem.HasPickupType(PickupType.All,
                    PickupType.Delivery,
                    PickupType.DriveThru))
                {
                    continue;
                }

                yield return new PickupMethodItemViewModel(pickupTypeItem);
            }
        }

        [RelayCommand]
        private async Task PickupMethodItemSelectedAsync()
        {
            // Waits for the remote load so the Enabled flags checked below reflect refreshed
            // pickup times.
            await cacheStateService.WaitForRemoteAsync();

            if (SelectedItem == null)
            {
                return;
            }

            // Items disabled by SetPickupTimeAvailability stay on screen but cannot be chosen
            // here.
            if (!SelectedItem.Enabled)
            {
                return;
            }

            await ShoppingCart.SavePickupTypeAsync(SelectedItem.PickupType);

            // when digital driver through only
            await UpdateRadarDataForDigitalDriveThruOnlyAsync(SelectedItem.PickupType.PickupType, unitLocation);

            FirebaseAnalytics.SelectedPickupMethod(SelectedItem.Text);

            //Load the next view
            await Navigation.NavigateToAsync(
                $"../{nameof(PickupTimeViewModel)}",
                pickupTimeContext);

            // Clean up selection
            SelectedItem = null;
        }

        private async Task LoadDataAsync(bool fromCache)
        {
            // Asks for immediate times unless the cart is limited to scheduled orders.
            var isImmediate = !ShoppingCart.ForScheduleOrderOnly;

            var cachedPickupType = await ShoppingCart.GetCachedPickupType();

            // The remote result is filtered for breakfast; the null-conditional yields null when
            // the service returns null.
            List<PickupTimeRangeViewModel>? pickupTimes = fromCache
                ? pickupTimeContext.PickupTimes // load from the pickupTimeContext cache
                : (await locationsService.GetPickupTimeRangesAsync(
                    unitLocation.Id,
                    ShoppingCart.OrderTotal.LineItems,
                    cachedPickupType?.PickupType,
                    isImmediate))?
                        .FilterPickupTimeRageViewModelsForBreakfast(ShoppingCart.RecipeViewModels, unitLocation);

            // Null or empty results leave both the items and the context's PickupTimes unchanged.
            if (pickupTimes?.Any() != true)
            {
                return;
            }

            // Storing the times here lets PickupTimeViewModel's cache load reuse them without
            // another request.
            pickupTimeContext.PickupTimes = pickupTimes;

            PopulatePickupMethodItems(pickupTimes);
        }

        private void PopulatePickupMethodItems(List<PickupTimeRangeViewModel> pickupTimes)
        {
            var pickupMethodItemViewModels = new List<PickupMethodItemViewModel>();

            // The first selectable time is the reference each location pickup type is checked
            // against.
            var firstAvailablePickupTime = pickupTimes
                .FirstOrDefault(pt => pt.IsSelectable);

            foreach (var locationPickupType in unitLocation.MobileOrderingPickupTypes)
            {
                // NOTE: not display delivery here
                if (locationPickupType.IsDelivery)
                {
                    continue;
                }

                var pickupMethodItemViewModel = new PickupMethodItemViewModel(locationPickupType);

                // When no time is selectable at all, every non-delivery type stays enabled.
                if (firstAvailablePickupTime == null ||
                    firstAvailablePickupTime.PickupTypeAvailable(locationPickupType))
                {
                    // If the pickup type is available in the pickup time then set it enabled (most cases)
                    pickupMethodItemViewModel.Enabled = true;
                }
                else
                {
                    SetPickupTimeAvailability(pickupMethodItemViewModel, locationPickupType, firstAvailablePickupTime, pickupTimes);
                }

                pickupMethodItemViewModels.Add(pickupMethodItemViewModel);
            }

            // Sorting on !Enabled puts enabled items first because false orders before true, and
            // OrderBy keeps location order inside each group.
            PickupMethodItems.AddRange(pickupMethodItemViewModels.OrderBy(p => !p.Enabled), true);
        }


        /// <summary>
        /// Picks the first supporting time after the reference start, otherwise the first
        /// supporting time anywhere; e.g. reference 11:00 with support at 10:00 and 12:00 gives
        /// 12:00, shown as "Available at 12 PM" from StartTime, while support only at 10:00 falls
        /// back to 10:00. The item is disabled in every case.
        /// </summary>
        private void SetPickupTimeAvailability(
            PickupMethodItemViewModel viewModel,
            PickupTypeViewModel locationPickupType,
            PickupTimeRangeViewModel selectedPickupTime,
            List<PickupTimeRangeViewModel> pickupTimes)
        {
            // Select the next available pickup time based on pickup type
            var nextAvailableTrip = pickupTimes
                .FirstOrDefault(p => p.StartTimeUtc > selectedPickupTime.StartTimeUtc &&
                               p.PickupTypeAvailable(locationPickupType)) ??
                    pickupTimes
                .FirstOrDefault(p => p.PickupTypeAvailable(locationPickupType));

            if (nextAvailableTrip != null)
            {
                viewModel.DetailText = $"Available at {nextAvailableTrip.StartTime:h tt}";
                viewModel.Enabled = false;
            }
            else
            {
                viewModel.DetailText = "Not available";
                viewModel.Enabled = false;
            }
        }

        /// <summary>
        /// Apply logic to DigitalDriveThru
        /// </summary>
        /// <param name="digitalDrivethruData">The instance of digitaldrivethru data</param>
        private void HandleDigitalDriveThru(DigitalDrivethruData digitalDrivethruData, PickupMethodItemViewModel pickupMethodItemViewModel)
        {
            // check foreground services
            if ((digitalDrivethruData?.IsForegroundLocationAllowed) != true)
            {
                // Null data counts as location access not allowed, so the item is disabled and
                // deselected.
                pickupMethodItemViewModel.Enabled = false;
                pickupMethodItemViewModel.DetailText = "(Allow Location Services)";
                pickupMethodItemViewModel.Selected = false;
                return;
            }

            // check if within geofence
            if (digitalDrivethruData?.IsWithinGeofence == true)
            {
                // When location access is allowed and the user is outside the geofence, the item
                // keeps its current state.
                pickupMethodItemViewModel.Enabled = false;
                pickupMethodItemViewModel.DetailText = "(Order Off-Site Only)";
                pickupMethodItemViewModel.Selected = false;
            }
        }
    }
}
