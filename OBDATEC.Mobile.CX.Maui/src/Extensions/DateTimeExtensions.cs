using System;

namespace OBDATEC.Mobile.CX.Maui.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// A time of day as the app shows it, e.g. "10:30 AM".
        /// </summary>
        public static string ToFormattedTimeString(this TimeSpan time) =>
            DateTime.Today.Add(time).ToString("h:mm tt", System.Globalization.CultureInfo.InvariantCulture);

        public static bool Between(this DateTime dateTime, DateTime start, DateTime end) => dateTime >= start && dateTime <= end;

        /// <summary>
        /// The time marked as the given kind: an unmarked time is taken to be in it, a marked one converted.
        /// </summary>
        public static DateTime EnsureKind(this DateTime dateTime, DateTimeKind kind) =>
            dateTime.Kind == kind || kind == DateTimeKind.Unspecified ? dateTime
            : dateTime.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(dateTime, kind)
            : kind == DateTimeKind.Utc ? dateTime.ToUniversalTime() : dateTime.ToLocalTime();

        public static DateTime? EnsureKind(this DateTime? dateTime, DateTimeKind kind) => dateTime?.EnsureKind(kind);

        /// <summary>
        /// The same pickup slot: equal to the minute.
        /// </summary>
        public static bool IsMatch(this DateTime dateTime, DateTime other) =>
            dateTime.Ticks / TimeSpan.TicksPerMinute == other.Ticks / TimeSpan.TicksPerMinute;

        /// <summary>
        /// Whether the time of day falls in the range; a range past midnight wraps, and an open end
        /// means no limit.
        /// </summary>
        public static bool IsAvailable(this TimeSpan? startTime, TimeSpan? endTime, DateTime dateTime) =>
            !startTime.HasValue || !endTime.HasValue || IsInBetweenRange(dateTime.TimeOfDay, startTime.Value, endTime.Value);

        public static bool IsInBetweenRange(TimeSpan time, TimeSpan startTime, TimeSpan endTime) =>
            startTime <= endTime ? time >= startTime && time < endTime : time >= startTime || time < endTime;

        /// <summary>
        /// Now, in the named time zone (an IANA name such as "America/Chicago").
        /// </summary>
        public static DateTime GetTimeZoneDateTime(string timeZoneName) => GetSelectedTimeZoneDateTime(timeZoneName, DateTime.UtcNow);

        public static DateTime GetSelectedTimeZoneDateTime(string timeZoneName, DateTime dateTimeUtc) =>
            TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(dateTimeUtc, DateTimeKind.Utc), TimeZoneInfo.FindSystemTimeZoneById(timeZoneName));

        /// <summary>
        /// A UTC time in the named time zone; without a zone, in the device's.
        /// </summary>
        public static DateTime GetLocalDateTime(DateTime dateTimeUtc, string timeZoneName) =>
            string.IsNullOrEmpty(timeZoneName)
                ? DateTime.SpecifyKind(dateTimeUtc, DateTimeKind.Utc).ToLocalTime()
                : GetSelectedTimeZoneDateTime(timeZoneName, dateTimeUtc);

        /// <summary>
        /// Whole years from the date of birth to today.
        /// </summary>
        public static int GetAge(DateTime dateOfBirth)
        {
            var today = DateTime.Today;
            var age = today.Year - dateOfBirth.Year;
            return dateOfBirth.Date > today.AddYears(-age) ? age - 1 : age;
        }

        /// <summary>
        /// The last local day a UTC end time fully covers: an end at local midnight closes the day
        /// before it.
        /// </summary>
        public static DateTime ToLocalLastFullDay(this DateTime dateTimeUtc)
        {
            var local = DateTime.SpecifyKind(dateTimeUtc, DateTimeKind.Utc).ToLocalTime();
            return local.TimeOfDay == TimeSpan.Zero ? local.Date.AddDays(-1) : local.Date;
        }

        /// <summary>
        /// A card expiry as shown on the card, MM/YY.
        /// </summary>
        public static string GetCCFormatedDate(this DateTime dateTime) => dateTime.ToString("MM/yy");

        public static string GetCCFormatedDate(this DateTime? dateTime) => dateTime?.GetCCFormatedDate();

        /// <summary>
        /// The day at the given hour, e.g. 14 gives 2 PM that day.
        /// </summary>
        public static DateTime GetDateWithHours(this DateTime date, int hour) => date.Date.AddHours(hour);

        public static string GetFormatedDate(this DateTime dateTime) => dateTime.ToString("MM/dd/yyyy");

        public static string GetFormatedTime(this DateTime dateTime) => dateTime.ToString("h:mm tt");

        /// <summary>
        /// Whether the value falls between start and end, both included.
        /// </summary>
        public static bool WithinRange(this DateTime start, DateTime end, DateTime value) => value >= start && value <= end;

        /// <summary>
        /// A time on this device's clock as UTC.
        /// </summary>
        public static DateTime GetUTCDateTime(this DateTime dateTime) => DateTime.SpecifyKind(dateTime, DateTimeKind.Local).ToUniversalTime();
    }
}
