/*
 * Helpers that match pickup types to locations and fill the lists of pickup time slots shown for
 * an order. FilterPickupTimeRangesForBreakfast turns raw ranges into view models, keeping only
 * slots that every recipe's serve-time constraint allows, and FirstSelectablePickupTimeRangeIndex
 * picks a starting slot from such a list. For delivery orders, UpdatePickupTimeRangeViewModels
 * reads the ASAP and scheduled delivery quotes once. It then passes the derived times to
 * UpdateImmediatePickupTime or UpdateScheduledPickupTime for each slot, and prunes the list only
 * after the loop.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;
using OBDATEC.Mobile.CX.Util;

namespace OBDATEC.Mobile.CX.Maui.Extensions;

public static class PickupExtensions
{
    /// <summary>
    /// Whether the location takes mobile orders of this pickup type.
    /// </summary>
    public static bool MatchesAmenities(this PickupTypeViewModel pickupType, OBDATEC.Mobile.CX.Dtos.Location location) =>
        location?.IsPickupTypeSupported(pickupType?.PickupTypeItem) ?? false;

    /// <summary>
    /// Returns the first view model with the given pickup type, or null when none matches.
    /// </summary>
    public static PickupTypeViewModel GetPickupTypeViewModel(
        this IEnumerable<PickupTypeViewModel> locationPickupTypes,
        PickupType pickupType)
    {
        return locationPickupTypes.FirstOrDefault(p => p.PickupType == pickupType);
    }

    /// <summary>
    /// The default is the first entry flagged IsNone; null if the sequence has none.
    /// </summary>
    public static PickupTypeViewModel GetDefaultPickupTypeViewModel(this IEnumerable<PickupTypeViewModel> locationPickupTypes)
    {
        return locationPickupTypes.FirstOrDefault(p => p.IsNone);
    }

    public static IEnumerable<PickupTimeRangeViewModel> FilterPickupTimeRangesForBreakfast(
        this IEnumerable<PickupTimeRange> pickupTimeRanges,
        IEnumerable<RecipeViewModel> recipeViewModels,
        IUnitLocationService unitLocationService)
    {
        // Gathers constraints from every recipe; this query is lazy, so it is re-run for each
        // range tested below.
        var constraints = recipeViewModels.SelectMany(recipeViewModel => recipeViewModel.GetServeTimeConstraints());
        // A range is kept when there are no constraints or all of them allow its StartTime; a null
        // input gives null rather than an empty sequence.
        return pickupTimeRanges
            ?.Where(p => !constraints.Any() || constraints.All(c => c.IsAvailableAtCurrentTime(p.StartTime)))
            .Select(p => new PickupTimeRangeViewModel(p, unitLocationService));
    }

    /// <summary>
    /// Returns the absolute index of the first selectable slot at or after index, or -1 for null,
    /// empty, out-of-range or no match; a null immediate accepts both kinds.
    /// </summary>
    public static int FirstSelectablePickupTimeRangeIndex(
        this IEnumerable<PickupTimeRangeViewModel> pickupTimes, int index = 0, bool? immediate = null)
    {
        if (pickupTimes is null || !pickupTimes.Any())
            return -1;

        if (index < 0)
            return -1;

        if (index >= pickupTimes.Count())
            return -1;

        return pickupTimes
            .Skip(index)
            .Select((range, idx) => new { range, idx = idx + index })
            .FirstOrDefault(item => item.range.IsSelectable &&
                                    (!immediate.HasValue ||
                                     item.range.IsImmediate == immediate.Value))
            ?.idx ?? -1;
    }

    public static bool HasPickupType(
        this PickupTypeItem pickupTypeItem,
        params PickupType[] types)
    {
        // An empty types array gives false.
        return types.Any(p => p == pickupTypeItem.PickupType);
    }

    public static List<PickupTimeRangeViewModel> FilterPickupTimeRageViewModelsForBreakfast(
        this List<PickupTimeRange> pickupTimeRanges,
        List<RecipeViewModel> recipeViewModels,
        IUnitLocationService unitLocation)
    {
        var result = FilterPickupTimeRangesForBreakfast(pickupTimeRanges, recipeViewModels, unitLocation);
        return result?.ToList();
    }

    public static PickupTypeViewModel GetPickupTypeViewModel(
        this PickupType pickupType,
        PickupTypeItems pickupTypeItems,
        IUnitLocationService unitLocation)
    {
        // When no item has this type, pickupItem is null and is still passed to the constructor.
        var pickupItem = pickupTypeItems.FirstOrDefault(pt => pt.PickupType.Equals(pickupType));

        return new PickupTypeViewModel(
            pickupItem,
            unitLocation?.Location?.TakeoutMode ?? TakeoutMode.Disabled,
            unitLocation?.Location?.DriveThruMode ?? DriveThruMode.Disabled);
    }

    public static void UpdatePickupTimeRangeViewModels(
        this List<PickupTimeRangeViewModel> pickupTimes,
        List<PickupTimeRange> pickupTimeRanges,
        IUnitLocationService unitLocationService,
        bool isDelivery,
        OrderDeliveryInfo orderDeliveryInfo)
    {
        // Only delivery orders with quote data are changed; otherwise the list is left as it is.
        if (!isDelivery || orderDeliveryInfo == null)
            return;

        var dropOffTimeUtc = orderDeliveryInfo.DeliveryQuoteResponse?.EstimatedDropoffTime;
        var delayedPickupTimeUtc = orderDeliveryInfo.DeliveryQuoteResponse?.EstimatedPickupTime;
        var asapPickupTimeUtc = orderDeliveryInfo.ASAPQuoteResponse?.EstimatedPickupTime;
        var asapDropOffTimeUtc = orderDeliveryInfo.ASAPQuoteResponse?.EstimatedDropoffTime;

        // Without an ASAP request time, the scheduled quote's expiry minus 5 minutes is used; if
        // both are missing this is null.
        var quoteRequestTimeUtc = orderDeliveryInfo.ASAPQuoteRequestTimeUtc ??
                                  orderDeliveryInfo.DeliveryQuoteResponse?.ExpiresAtUtc.AddMinutes(-5);

        // This reads ASAPQuoteResponse with a null check, like the lines above.
        DateTime? earliestDropOffTimeUtc = orderDeliveryInfo.ASAPQuoteResponse?.EstimatedDropoffTime;

        var immediateTime = earliestDropOffTimeUtc - quoteRequestTimeUtc;

        // Rounds up to whole minutes, and a null difference counts as 0. Example: request
        // 12:00:00, earliest drop-off 12:23:10 gives 23.17, so 24 minutes; the template then gets
        // 24 and 34.
        var immediateTimeMinutes =
            Convert.ToInt32(Math.Ceiling(immediateTime.GetValueOrDefault().TotalMinutes));
        var dropOffOffSetTimeMinutes = immediateTimeMinutes + 10;
        var immediateItemTemplate = string.Format(AppStrings.DeliveryPickupTimeImmediateItemText,
            immediateTimeMinutes,
            dropOffOffSetTimeMinutes);
        // Failed slots are only collected here, because removing from pickupTimes inside the
        // foreach would throw.
        var removeTimes = new List<PickupTimeRangeViewModel>();
        foreach (var pickupTime in pickupTimes)
        {
            if (pickupTime.IsImmediate)
            {
                pickupTime.UpdateImmediatePickupTime(unitLocationService, asapPickupTimeUtc, asapDropOffTimeUtc, 10,
                    immediateItemTemplate, pickupTimeRanges, delayedPickupTimeUtc);
            }
            else
            {
                if (!pickupTime.UpdateScheduledPickupTime(dropOffTimeUtc, delayedPickupTimeUtc,
                        pickupTimeRanges))
                    removeTimes.Add(pickupTime);
            }
        }

        // Also drops scheduled slots whose drop-off is before the ASAP drop-off; a comparison with
        // a null time is false, so that rule removes nothing when either time is missing.
        pickupTimes.RemoveAll(p =>
            removeTimes.Contains(p) ||
            !p.IsImmediate &&
            p.EstimatedDeliveryDropOffTimeUtc < earliestDropOffTimeUtc);
    }

    /// <summary>
    /// Rewrites the immediate slot around the ASAP quote: start is the ASAP pickup time (or default
    /// DateTime when null), end is start plus dropOffEndTimeMinutes, and StartTime is the start
    /// converted to store time.
    /// </summary>
    public static void UpdateImmediatePickupTime(
        this PickupTimeRangeViewModel pickupTime,
        IUnitLocationService unitLocation,
        DateTime? asapPickupTimeUtc,
        DateTime? asapDropOffTimeUtc,
        int dropOffEndTimeMinutes,
        string immediateItemTitle,
        List<PickupTimeRange> pickupTimeRanges,
        DateTime? pickupTimeUtc)
    {
        var availablePickupTime = pickupTime.AvailablePickupTime;
        availablePickupTime.DisplayTimeRange = immediateItemTitle;
        availablePickupTime.StartTimeUtc = asapPickupTimeUtc.GetValueOrDefault();
        availablePickupTime.EndTimeUtc = availablePickupTime.StartTimeUtc.AddMinutes(dropOffEndTimeMinutes);
        availablePickupTime.StartTime = unitLocation.Scheduling.GetStoreTime(availablePickupTime.StartTimeUtc);
        pickupTime.EstimatedDeliveryDropOffTimeUtc = asapDropOffTimeUtc;
        pickupTime.EstimatedDeliveryPickupTimeUtc = asapPickupTimeUtc;

        if (pickupTimeRanges != null)
        {
            // Prefix, suffix, pickup types and selectability come from the first range containing
            // pickupTimeUtc, which the caller passes as the scheduled quote's pickup time.
            var scheduledPickupTimeItem = pickupTimeRanges.FirstOrDefault(p =>
                pickupTimeUtc.GetValueOrDefault().Between(p.StartTimeUtc, p.EndTimeUtc));
            if (scheduledPickupTimeItem != null)
            {
                availablePickupTime.Prefix = scheduledPickupTimeItem.Prefix;
                availablePickupTime.Suffix = scheduledPickupTimeItem.Suffix;
                availablePickupTime.AvailablePickupTypes = scheduledPickupTimeItem.AvailablePickupTypes;
                availablePickupTime.IsSelectable = scheduledPickupTimeItem.IsSelectable;
            }
        }

        pickupTime.AvailablePickupTime = availablePickupTime;
    }

    /// <summary>
    /// Returns false when no usable range is found; the caller removes such slots, though the
    /// estimated times below are set either way.
    /// </summary>
    public static bool UpdateScheduledPickupTime(
        this PickupTimeRangeViewModel pickupTime,
        DateTime? dropOffTimeUtc,
        DateTime? pickupTimeUtc,
        List<PickupTimeRange> pickupTimeRanges)
    {
        var dropOffStartTimeUtc = pickupTime.StartTimeUtc;
        // Shifts the slot start back by the quote's drop-off minus pickup lead time (zero if
        // either is null). Example: quote pickup 12:10, drop-off 12:40, slot 13:00 gives pickup
        // 12:30.
        var estimatedPickupTimeUtc = pickupTime.StartTimeUtc.Subtract(dropOffTimeUtc - pickupTimeUtc ?? TimeSpan.Zero);

        pickupTime.EstimatedDeliveryDropOffTimeUtc = dropOffStartTimeUtc;
        pickupTime.EstimatedDeliveryPickupTimeUtc = estimatedPickupTimeUtc;

        // Only non-immediate ranges containing the estimated pickup time can replace the slot, and
        // the range must also be selectable.
        var pickupTimeItem = pickupTimeRanges?.FirstOrDefault(p =>
            estimatedPickupTimeUtc.Between(p.StartTimeUtc, p.EndTimeUtc) && !p.IsImmediate);
        if (pickupTimeItem != null && pickupTimeItem.IsSelectable)
        {
            pickupTime.AvailablePickupTime = pickupTimeItem;
            return true;
        }

        return false;
    }
}
