/*
 * Formats pickup times as lowercase 12-hour text and adds a " DST" marker when a slot touches a
 * daylight-saving change. The marker appears when the start's local time is ambiguous and not in
 * daylight time, or when daylight-saving state differs between the slot's start and its end (start
 * plus interval). The overload that takes an end time rounds the gap to whole minutes and
 * delegates.
 */
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Util;

namespace OBDATEC.Mobile.CX.Maui.Services.Order;

public class PickupTimeService : IPickupTimeService
{
    /// <summary>
    /// For 17:05 this yields "5:05PM", which FormatTime lowercases to "5:05pm".
    /// </summary>
    private const string pickupTimeFormat = "{0:h:mmtt}";
    private readonly ILocationsService locationsService;

    public PickupTimeService(ILocationsService locationsService)
    {
        this.locationsService = locationsService;
    }

    public string GetDisplayableTime(TimeZoneHelper timeZone, DateTime dateTimeLocal, DateTime dateTimeUtc, int intervalInMinutes)
    {
        string displayableTime = FormatTime(dateTimeLocal);

        if (ShouldDisplayDST(timeZone, dateTimeLocal, dateTimeUtc, intervalInMinutes))
        {
            return $"{displayableTime} DST";
        }
        return displayableTime;
    }

    public string GetDisplayableTime(TimeZoneHelper timeZone, DateTime dateTimeLocal, DateTime dateTimeUtc, DateTime endTimeUtc)
    {
        TimeSpan interval = endTimeUtc - dateTimeUtc;

        // A gap of 29.6 minutes rounds to 30.
        return GetDisplayableTime(timeZone, dateTimeLocal, dateTimeUtc, (int)Math.Round(interval.TotalMinutes));
    }

    public string FormatTime(DateTime dateTime)
    {
        return string.Format(pickupTimeFormat, dateTime).ToLower();
    }

    private bool ShouldDisplayDST(TimeZoneHelper timeZone, DateTime dateTimeLocal, DateTime dateTimeUtc, int intervalInMinutes)
    {
        // The offset is local minus UTC; local 01:30 with UTC 06:30 gives -05:00.
        var orderedDay = new DateTimeOffset(dateTimeLocal, dateTimeLocal - dateTimeUtc);

        var endTimeAdjusted = dateTimeUtc.AddMinutes(intervalInMinutes);
        var endTimeAdjustedLocal = timeZone.ConvertTimeFromUtc(endTimeAdjusted);
        var endOrderedDay = new DateTimeOffset(endTimeAdjustedLocal, endTimeAdjustedLocal - endTimeAdjusted);

        var isAmbiguous = timeZone.IsAmbiguousTime(dateTimeLocal);
        var isDST = timeZone.IsDaylightSavingTime(orderedDay);
        var isEndDST = timeZone.IsDaylightSavingTime(endOrderedDay);
        // An ambiguous time outside daylight time is the second pass through the hour repeated
        // when clocks fall back.
        return (isAmbiguous && isDST == false) || isDST != isEndDST;
    }
}
