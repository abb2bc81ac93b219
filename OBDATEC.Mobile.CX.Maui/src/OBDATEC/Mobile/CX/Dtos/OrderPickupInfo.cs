using OBDATEC.Mobile.CX.Util;

namespace OBDATEC.Mobile.CX.Dtos;

public class OrderPickupInfo
{
    public Location Location { get; set; }
    // StorePickup (None) until a pickup method is chosen; Undefined is a cleared type.
    public PickupType PickupType { get; set; } = PickupType.StorePickup;
    public DateTime? PickupDateTimeUtc { get; set; }
    public bool ForScheduleOrderOnly { get; set; }

    // The pickup time in the store's time zone, or null when none is chosen.
    public DateTime? PickupDateTime() => PickupDateTimeUtc.HasValue
        ? TimeZoneHelper.FromLocation(Location?.TimeZone, Location?.Latitude ?? 0, Location?.Longitude ?? 0).ConvertTimeFromUtc(PickupDateTimeUtc.Value)
        : null;
}
