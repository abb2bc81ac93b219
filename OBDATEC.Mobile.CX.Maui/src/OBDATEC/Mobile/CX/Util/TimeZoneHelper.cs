/*
 * Wraps one TimeZoneInfo for a store and converts UTC times into that zone. The constructor is
 * private, so instances come only from FromLocation. A null zone falls back to the device's local
 * zone.
 */
namespace OBDATEC.Mobile.CX.Util;

public class TimeZoneHelper
{
    private readonly TimeZoneInfo timeZone;

    private TimeZoneHelper(TimeZoneInfo timeZone)
    {
        this.timeZone = timeZone ?? TimeZoneInfo.Local;
    }

    public DateTime Now => ConvertTimeFromUtc(DateTime.UtcNow);

    // The named zone (IANA or Windows id); failing that, a fixed offset from the longitude.
    public static TimeZoneHelper FromLocation(string timeZoneName, double latitude, double longitude)
    {
        if (!string.IsNullOrEmpty(timeZoneName) && TimeZoneInfo.TryFindSystemTimeZoneById(timeZoneName, out var found))
        {
            return new TimeZoneHelper(found);
        }

        // Each 15 degrees of longitude is one hour, rounded to the nearest whole hour. For
        // example, -87.6 / 15 = -5.84, which becomes -6 and the zone is named UTC-6. The zone has
        // no daylight saving rules.
        var offset = TimeSpan.FromHours(Math.Round(Math.Clamp(longitude, -180, 180) / 15));
        return new TimeZoneHelper(TimeZoneInfo.CreateCustomTimeZone($"UTC{offset.TotalHours:+0;-0;0}", offset, null, null));
    }

    public static string GetCurrentTimeZoneName() => TimeZoneInfo.Local.Id;

    /// <summary>
    /// The kind is forced to Utc, because ConvertTimeFromUtc rejects a Local-kind input; any input
    /// is read as UTC.
    /// </summary>
    public DateTime ConvertTimeFromUtc(DateTime dateTimeUtc) =>
        TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(dateTimeUtc, DateTimeKind.Utc), timeZone);

    public bool IsAmbiguousTime(DateTime dateTime) => timeZone.IsAmbiguousTime(dateTime);

    public bool IsDaylightSavingTime(DateTimeOffset dateTimeOffset) => timeZone.IsDaylightSavingTime(dateTimeOffset);
}
