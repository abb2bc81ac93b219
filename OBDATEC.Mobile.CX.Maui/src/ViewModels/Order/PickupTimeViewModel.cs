/*
 * Lets the user choose between an ASAP pickup and a scheduled pickup time, then sends them either
 * to tip entry or to checkout. The constructor registers LoadDataAsync with the cache state
 * service. InitializeAsync captures IsDelivery, awaits the cache load and starts the remote load
 * without awaiting it, so each command first waits for the remote load. Pickup times come from the
 * PickupTimeContext received from the pickup method page, or from a fetch that is then filtered
 * and updated. PopulatePickupTimeItemsAsync builds the ASAP item from the first selectable range,
 * adds the scheduled item and fills PickupTimeRanges for the schedule picker. Choosing the
 * scheduled item hands control to ViewCallback; an ASAP choice or a scheduled range is saved
 * before NavigateToAsync picks the route.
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
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order
{
    public partial class PickupTimeViewModel : BaseOrderViewModel
    {
        private readonly ILocationsService locationsService;
        private readonly ICacheStateService cacheStateService;
        private readonly IUnitLocationService unitLocation;
        /// <summary>
        /// Starts with only the scheduled item, so that option shows before any times load.
        /// </summary>
        private readonly Utilities.RangeObservableCollection<PickupTimeItemViewModel> pickupTimeItems
            = new Utilities.RangeObservableCollection<PickupTimeItemViewModel>(GetDefaultPickupTimeItems());
        /// <summary>
        /// Ranges offered by the schedule picker; SchedulePickupTimeSelectedAsync falls back to
        /// these when nothing is selected.
        /// </summary>
        private readonly Utilities.RangeObservableCollection<PickupTimeRangeViewModel> pickupTimeRanges
            = new Utilities.RangeObservableCollection<PickupTimeRangeViewModel>();


        /// <summary>
        /// Received in ApplyQueryAttributes and forwarded on navigation, with its Route set when
        /// the tip page comes first.
        /// </summary>
        private PickupTimeContext pickupTimeContext;
        [ObservableProperty]
        private bool isDelivery;
        [ObservableProperty]
        private PickupTimeItemViewModel selectedPickupTimeItem;
        [ObservableProperty]
        private PickupTimeRangeViewModel selectedSchedulePickupTime;

        public Utilities.RangeObservableCollection<PickupTimeItemViewModel> PickupTimeItems => pickupTimeItems;
        public Utilities.RangeObservableCollection<PickupTimeRangeViewModel> PickupTimeRanges => pickupTimeRanges;
        /// <summary>
        /// Set from outside; PickupTimeItemSelectedAsync calls it with null when the scheduled item
        /// is chosen.
        /// </summary>
        public Utilities.IViewCallback ViewCallback { get; set; }

        public PickupTimeViewModel(
            ILocationsService locationsService,
            ICacheStateService cacheStateService)
        {
            this.locationsService = locationsService;
            this.cacheStateService = cacheStateService;

            this.unitLocation = ShoppingCart.PickupLocation;

            this.cacheStateService.InternalLoadAsync = LoadDataAsync;
            this.cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
            this.cacheStateService.CatchExceptions = true;
        }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            // Read before loading because PopulatePickupTimeItemsAsync formats DetailText by it
            // and NavigateToAsync checks it.
            IsDelivery = ShoppingCart.IsDelivery;

            await cacheStateService.LoadFromCacheAsync();

            // Not awaited, which is why both commands call WaitForRemoteAsync before using the
            // items.
            cacheStateService.LoadFromRemoteInBackground();
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            if (query != null)
            {
                if (query.TryGetValue(nameof(PickupTimeContext), out var context))
                {
                    pickupTimeContext = context as PickupTimeContext;
                }
            }

            query?.Clear();

            base.ApplyQueryAttributes(query);
        }

        public static IEnumerable<PickupTimeItemViewModel> GetDefaultPickupTimeItems()
        {
            return new List<PickupTimeItemViewModel>
            {
                GetScheduledPickupTimeItemViewModel()
            };
        }

        /// <summary>
        /// Template only; PopulatePickupTimeItemsAsync replaces its Text and DetailText with the
        /// first selectable range's values and attaches that range.
        /// </summary>
        private static PickupTimeItemViewModel GetASAPPickupTimeItemViewModel()
        {
            return new PickupTimeItemViewModel
            {
                IconImage = "ic_togobag_dark",
                Text = AppStrings.PickupTimeImmediateTitle,
                DetailText = AppStrings.PickupTimeImmediateMessage,
                IsASAP = true
            };
        }

        /// <summary>
        /// Carries no PickupTime, which lets the default lookup in SchedulePickupTimeSelectedAsync
        /// skip it.
        /// </summary>
        private static PickupTimeItemViewModel GetScheduledPickupTimeItemViewModel()
        {
            return new PickupTimeItemViewModel
            {
                IconImage = "ic_clock",
                Text = AppStrings.PickupTimeScheduledTitle,
                DetailText = AppStrings.PickupTimeScheduledMessage,
            };
        }

        [RelayCommand]
        private async Task PickupTimeItemSelectedAsync()
        {
            await cacheStateService.WaitForRemoteAsync();

            if (SelectedPickupTimeItem == null)
            {
                return;
            }

            // Any item other than ASAP is the scheduled one; it saves nothing here and only opens
            // the schedule view through the callback.
            if (!SelectedPickupTimeItem.IsASAP)
            {
                // selected receive on schedule, go to schedule pickup time page
                await ViewCallback.ExecuteAsync(null);
                
                SelectedPickupTimeItem = null;
                return;
            }

            //Else we want to store the selection and move on
            await ShoppingCart.SavePickupTimeAsync(SelectedPickupTimeItem.PickupTime);

            await NavigateToAsync();

            // Clean up selection
            SelectedPickupTimeItem = null;
        }

        [RelayCommand]
        private async Task SchedulePickupTimeSelectedAsync()
        {
            await cacheStateService.WaitForRemoteAsync();

            // With an ASAP item present this picks its range; in schedule-only mode no item has a
            // PickupTime, so it picks the first selectable range.
            if (SelectedSchedulePickupTime == null)
            {
                // Get the first item as by default
                SelectedSchedulePickupTime = PickupTimeItems.FirstOrDefault(i => i.PickupTime != null)?.PickupTime
                    ?? PickupTimeRanges.FirstOrDefault(pt => pt.IsSelectable);
            }

            if (SelectedSchedulePickupTime == null)
            {
                return;
            }

            await ShoppingCart.SavePickupTimeAsync(SelectedSchedulePickupTime);

            await NavigateToAsync();
        }

        /// <summary>
        /// The tip page comes first only for a delivery where tipping is allowed and no tip amount
        /// is set yet; the context then carries the checkout route. Otherwise navigation goes
        /// straight to checkout.
        /// </summary>
        private async Task NavigateToAsync()
        {
            const string route = "//Order/CheckoutViewModel";
            if (IsDelivery && ShoppingCart.IsTippingAllowed)
            {
                if (!ShoppingCart.TipAmount.HasValue)
                {
                    pickupTimeContext.Route = route;

                    await Navigation.NavigateToAsync(
                        $"{nameof(AddTipViewModel)}",
                        pickupTimeContext);

                    return;
                }
            }

            //Load the next view
            await Navigation.NavigateToAsync(
                route,
                pickupTimeContext);
        }

        private async Task LoadDataAsync(bool fromCache)
        {
            var isImmediate = !ShoppingCart.ForScheduleOrderOnly;

            List<PickupTimeRangeViewModel>? pickupTimes;
            var cachedPickupType = await ShoppingCart.GetCachedPickupType();

            if (fromCache)
            {
                // Unlike the pickup method page, a null context here yields null times and an
                // early return.
                pickupTimes = pickupTimeContext?.PickupTimes; // load from the pickupTimeContext cache
            }
            else
            {
                var remotePickupTimeRanges = await locationsService.GetPickupTimeRangesAsync(
                    unitLocation.Id,
                    ShoppingCart.OrderTotal.LineItems,
                    cachedPickupType?.PickupType,
                    isImmediate);

                // The filtered list is then updated against the unfiltered remote ranges together
                // with the location, delivery flag and delivery info.
                pickupTimes = remotePickupTimeRanges
                        .FilterPickupTimeRageViewModelsForBreakfast(ShoppingCart.RecipeViewModels, unitLocation);

                pickupTimes?.UpdatePickupTimeRangeViewModels(
                    remotePickupTimeRanges,
                    unitLocation,
                    ShoppingCart.IsDelivery,
                    ShoppingCart.OrderDeliveryInfo);
            }

            // Null or empty times leave the default scheduled item and the ranges unchanged.
            if (pickupTimes?.Any() != true)
            {
                return;
            }

            await PopulatePickupTimeItemsAsync(pickupTimes);
        }

        private async Task PopulatePickupTimeItemsAsync(List<PickupTimeRangeViewModel> pickupTimes)
        {
            var pickupTimeItemViewModels = new List<PickupTimeItemViewModel>();

            var firstAvailablePickupTime = pickupTimes
                .FirstOrDefault(pt => pt.IsSelectable);

            // With no selectable range, neither collection changes and the schedule selection is
            // not set.
            if (firstAvailablePickupTime == null)
            {
                return;
            }

            // Auto generate text and detailText if missing from response
            var timeRangeSplit = firstAvailablePickupTime.DisplayTimeRange.SplitAndFilter('-');

            if (timeRangeSplit != null && timeRangeSplit.Any())
            {
                firstAvailablePickupTime.Text = timeRangeSplit.FirstOrDefault()?.Trim();

                firstAvailablePickupTime.DetailText = IsDelivery
                    ? $"{timeRangeSplit.Skip(1).FirstOrDefault()?.Trim()}-{timeRangeSplit.LastOrDefault()?.Trim()}"
                    : $"{timeRangeSplit.LastOrDefault()?.Trim()}";
            }

            // The ASAP item comes first and shares the first selectable range, which also takes
            // the ASAP icon.
            if (!ShoppingCart.ForScheduleOrderOnly)
            {
                var asapPickupTimeItemViewModel = GetASAPPickupTimeItemViewModel();
                asapPickupTimeItemViewModel.PickupTime = firstAvailablePickupTime;
                asapPickupTimeItemViewModel.Text = firstAvailablePickupTime.Text; // hot fix
                asapPickupTimeItemViewModel.DetailText = firstAvailablePickupTime.DetailText; // hot fix
                firstAvailablePickupTime.IconImage = asapPickupTimeItemViewModel.IconImage;

                pickupTimeItemViewModels.Add(asapPickupTimeItemViewModel);
            }

            // The scheduled item is added in every case and always comes last.
            pickupTimeItemViewModels.Add(GetScheduledPickupTimeItemViewModel());

            PickupTimeItems.AddRange(pickupTimeItemViewModels, true);
            PickupTimeRanges.AddRange(pickupTimes, true);

            // A cached pickup time wins; otherwise the first selectable range that is not
            // immediate is preselected.
            var selectedPickupTimeViewModel = await ShoppingCart.GetCachedPickupTimeAsync(pickupTimes);
            SelectedSchedulePickupTime = selectedPickupTimeViewModel ?? pickupTimes.FirstOrDefault(pt => pt.IsSelectable && !pt.IsImmediate);
        }
    }
}
