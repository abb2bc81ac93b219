using System.Globalization;
using OBDATEC.Mobile.CX.Maui.Services.Order;
using OBDATEC.Mobile.CX.Util;

namespace OBDATEC.Mobile.CX.Tests.Jobs;

/// <summary>How a pickup slot reads in the cart's pickup time list, in the store's own time zone.</summary>
public class PickupTimeTests
{
    [Theory]
    [InlineData("2026-06-10T19:05:00", 15, "3:05pm")]          // an ordinary afternoon
    [InlineData("2026-11-01T05:30:00", 15, "1:30am")]          // clocks fall back: the first 1:30, still daylight time
    [InlineData("2026-11-01T06:30:00", 15, "1:30am DST")]      // the second 1:30, standard time again
    [InlineData("2026-03-08T06:45:00", 30, "1:45am DST")]      // clocks spring forward within the slot
    public void ASlotNamesItsLocalTimeAndWarnsWhereTheClocksChange(string startUtc, int minutes, string shown)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        var zone = TimeZoneHelper.FromLocation("America/New_York", 40.7, -74.0);
        var utc = DateTime.SpecifyKind(DateTime.Parse(startUtc, CultureInfo.InvariantCulture), DateTimeKind.Utc);

        Assert.Equal(shown, new PickupTimeService(null).GetDisplayableTime(zone, zone.ConvertTimeFromUtc(utc), utc, minutes));
    }
}
