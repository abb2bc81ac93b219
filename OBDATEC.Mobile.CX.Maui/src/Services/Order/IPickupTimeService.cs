/*
 * Turns a pickup time into a display string from a TimeZoneHelper and the start in both local and
 * UTC forms. One overload takes an interval in minutes and the other takes an explicit UTC end
 * time.
 */
using OBDATEC.Mobile.CX.Util;

namespace OBDATEC.Mobile.CX.Maui.Services.Order;

public interface IPickupTimeService
{
    string GetDisplayableTime(TimeZoneHelper timeZone, DateTime dateTimeLocal, DateTime dateTimeUtc, int intervalInMinutes);

    string GetDisplayableTime(TimeZoneHelper timeZone, DateTime dateTimeLocal, DateTime dateTimeUtc, DateTime endTimeUtc);

    string FormatTime(DateTime dateTime);
}
