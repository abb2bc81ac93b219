/*
 * Wraps one pickup time range record for display and selection, keeping two references to it. One
 * is the availability range, which supplies times, selectability, immediacy and pickup types. The
 * other is the display range, which supplies text, prefix and suffix. The constructor points both
 * at the same object, but only the availability range can be swapped later, through
 * AvailablePickupTime, and that also clears the cached pickup types. AvailablePickupTypes resolves
 * the record's raw pickup types through the unit location service and drops those that resolve to
 * null. UpdateImmediate rewrites the availability record's times in place.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core
{
    public class PickupTimeRangeViewModel : BaseViewModel
    {
        public string IconImage { get; set; } = "ic_clock.png";
        private readonly IUnitLocationService unitLocationService;
        private PickupTimeRange availabilityPickupTimeRange;
        private PickupTimeRange displayPickupTimeRange;   
        /// <summary>
        /// Cache behind AvailablePickupTypes; null means the next read rebuilds it.
        /// </summary>
        private IEnumerable<PickupTypeViewModel>? availablePickupTypes = null!;

        /// <summary>
        /// Both ranges start as the same object, so in-place changes through the availability range
        /// also show through the display range until AvailablePickupTime replaces it.
        /// </summary>
        public PickupTimeRangeViewModel(PickupTimeRange pickupTimeRange, IUnitLocationService unitLocationService)
        {
            availabilityPickupTimeRange = pickupTimeRange;
            displayPickupTimeRange = pickupTimeRange;
            this.unitLocationService = unitLocationService;
        }
        public DateTime StartTime => availabilityPickupTimeRange.StartTime;

        public DateTime StartTimeUtc => availabilityPickupTimeRange.StartTimeUtc;

        public DateTime EndTimeUtc => availabilityPickupTimeRange.EndTimeUtc;

        public DateTime? EstimatedDeliveryPickupTimeUtc { get; set; }

        public DateTime? EstimatedDeliveryDropOffTimeUtc { get; set; }

        public string DisplayTimeRange => displayPickupTimeRange.DisplayTimeRange;

        /// <summary>
        /// The space is always inserted, so an empty Suffix leaves a trailing space;
        /// FormattedDisplayTimeRange trims instead.
        /// </summary>
        public string DisplayTimeRangeWithSuffix => $"{DisplayTimeRange} {Suffix}";

        public IEnumerable<PickupTypeViewModel> AvailablePickupTypes
        {
            // The cached value is a deferred LINQ query, so GetPickupType runs again on every
            // enumeration; a null list on the record yields an empty sequence rather than null.
            get => availablePickupTypes ??= availabilityPickupTimeRange.AvailablePickupTypes?
                .Select(p => unitLocationService.GetPickupType(p)).Where(p => p != null) ?? Enumerable.Empty<PickupTypeViewModel>();
        }

        public bool PickupTypeAvailable(PickupTypeViewModel pickupTypeViewModel)
        {
            // True when any resolved pickup type Matches the argument's PickupType; false when
            // none resolved.
            return AvailablePickupTypes?.Any(p => p.Matches(pickupTypeViewModel.PickupType)) ?? false;
        }

        public string FormattedDisplayTimeRange()
        {
            // Trim removes the separator when the suffix is null or empty, so "10:00 - 10:15" with
            // no suffix stays "10:00 - 10:15".
            return $"{displayPickupTimeRange?.DisplayTimeRange} {displayPickupTimeRange?.Suffix}".Trim();
        }

        public string Prefix => displayPickupTimeRange.Prefix;

        public string Suffix => displayPickupTimeRange.Suffix;
            

        public bool IsSelectable => availabilityPickupTimeRange.IsSelectable;

        public bool IsImmediate => availabilityPickupTimeRange.IsImmediate;

        public void UpdateImmediate()
        {
            if (IsImmediate)
            {
                // With now at 12:00 UTC this gives StartTimeUtc 12:05 and EndTimeUtc 12:07, while
                // StartTime is 12:00 in local time without the five minutes.
                var now = DateTime.UtcNow;
                availabilityPickupTimeRange.StartTimeUtc = now.AddMinutes(5);
                availabilityPickupTimeRange.StartTime = now.ToLocalTime();
                availabilityPickupTimeRange.EndTimeUtc = availabilityPickupTimeRange.StartTimeUtc.AddMinutes(2);
            }
        }

        /// <summary>
        /// Replacing the availability range leaves the display text from the constructor's range
        /// and resets the pickup type cache.
        /// </summary>
        public PickupTimeRange AvailablePickupTime
        {
            set
            {
                availabilityPickupTimeRange = value;
                availablePickupTypes = null;
            }
            get => availabilityPickupTimeRange;
        }

        public string Text { get; set; }
        public string DetailText { get; set; }
    }
}
