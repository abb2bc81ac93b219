using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.Location;

public static class PickupTimeHelper
{
    /// <summary>
    /// A pickup window in the location's local time, such as "3:05pm - 3:15pm": it starts at
    /// StartTime and lasts as long as the UTC range does.
    /// </summary>
    public static string FormatPickupTimeRange(PickupTimeRange pickupTimeRange)
    {
        var endTime = pickupTimeRange.StartTime + (pickupTimeRange.EndTimeUtc - pickupTimeRange.StartTimeUtc);
        return $"{pickupTimeRange.StartTime:h:mmtt} - {endTime:h:mmtt}".ToLower();
    }
}
