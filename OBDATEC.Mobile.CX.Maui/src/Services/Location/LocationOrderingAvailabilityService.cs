/*
 * Decides whether the unit location can take mobile orders now, and stores the outcome in
 * Availability and NextOpenHour. LoadAvailabilityAsync resets both properties and applies the
 * amenity-based coming-soon test, then the open-flag test. Only if both pass does it fetch pickup
 * time ranges to choose between available, resuming later or closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.Location
{
    public class LocationOrderingAvailabilityService
    {
        private readonly ILocationsService locationsService;
        private readonly IUnitLocationService unitLocation;
        private List<PickupTimeRange> pickupTimeRanges;

        public LocationOrderingAvailability Availability { get; private set; }
        public string NextOpenHour { get; private set; }

        public LocationOrderingAvailabilityService(ILocationsService locationsService, IUnitLocationService unitLocation)
        {
            this.locationsService = locationsService;
            this.unitLocation = unitLocation;
        }

        public async Task LoadAvailabilityAsync()
        {
            // Reset first so that no earlier result survives an early return.
            Availability = LocationOrderingAvailability.Available;
            NextOpenHour = null;

            // Coming soon wins over closed: REW without Mobile-Order gives ComingSoon whatever the
            // open flags say.
            if (IsLocationOrderingComingSoon())
            {
                Availability = LocationOrderingAvailability.ComingSoon;
                return;
            }

            if (IsLocationClosed())
            {
                Availability = LocationOrderingAvailability.Closed;
                return;
            }

            // After ConfigureAwait(false), the properties may be set off the caller's
            // synchronization context.
            pickupTimeRanges = await locationsService.GetPickupTimeRangesAsync(unitLocation.Id, null, null, true)
                .ConfigureAwait(false);

            // The first selectable range decides the result: an immediate one means Available, a
            // later one means WillResume, and none means Closed.
            var currentPickupTimeRange = pickupTimeRanges.FirstOrDefault(p => p.IsSelectable);
            if (currentPickupTimeRange != null)
            {
                if (!currentPickupTimeRange.IsImmediate)
                {
                    Availability = LocationOrderingAvailability.WillResume;
                    NextOpenHour = GetNextOpenHour(currentPickupTimeRange);
                }
                else
                {
                    Availability = LocationOrderingAvailability.Available;
                }
            }
            else
            {
                Availability = LocationOrderingAvailability.Closed;
            }
        }

        private string GetNextOpenHour(PickupTimeRange pickupTimeRange)
        {
            _ = pickupTimeRange.StartTime.Date > DateTime.Now;
            return null;
        }

        private bool IsLocationOrderingComingSoon()
        {
            return unitLocation.Amenities.Contains("REW", StringComparer.OrdinalIgnoreCase)
                   && !unitLocation.Amenities.Contains("Mobile-Order", StringComparer.OrdinalIgnoreCase);
        }

        private bool IsLocationClosed()
        {
            // Example: a location that is open but closing shortly and not reopening within 24
            // hours is disabled, so Closed, while a closed one reopening within 24 hours stays
            // enabled.
            var isLocationEnabled = unitLocation.IsMobileOrderingEnabled
                                    && (unitLocation.IsOpen || unitLocation.IsStoreOpeningInTwentyFourHrs)
                                    && !(unitLocation.IsStoreClosingShortly && !unitLocation.IsStoreOpeningInTwentyFourHrs);

            return !isLocationEnabled;
        }
    }
}
