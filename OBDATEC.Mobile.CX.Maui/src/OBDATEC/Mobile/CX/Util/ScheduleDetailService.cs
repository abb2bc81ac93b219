/*
 * Answers opening-hour questions for one location. For each question it builds a ScheduleWeek from
 * that service area's schedules and the location's TimeZoneHelper. It then asks that week about
 * either a UTC instant or a store-time day. A null location, null schedules or an area with no
 * schedule give an empty week, which is never open. The week is rebuilt on every call, so nothing
 * is cached between calls.
 */
using OBDATEC.Mobile.CX.Dtos;
using Location = OBDATEC.Mobile.CX.Dtos.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;

namespace OBDATEC.Mobile.CX.Util;

public class ScheduleDetailService
{
    private readonly Location location;
    private readonly TimeZoneHelper timeZone;

    // Opening hours of the location's service areas, read in the location's time zone.
    public ScheduleDetailService(Location location, TimeZoneHelper timeZone)
    {
        this.location = location;
        this.timeZone = timeZone;
    }

    /// <summary>
    /// False when location or its schedules are null, or when no scheduled service area is open
    /// right now.
    /// </summary>
    public bool IsOpen => location?.ServiceAreaSchedules?.Any(s => IsServiceAreaOpen(s.ServiceArea)) == true;

    public DateTime GetStoreTime() => timeZone.Now;

    public DateTime GetStoreTime(DateTime dateTimeUtc) => timeZone.ConvertTimeFromUtc(dateTimeUtc);

    public bool IsServiceAreaOpen(ServiceArea serviceArea) => Week(serviceArea).IsOpen(DateTime.UtcNow);

    /// <summary>
    /// minutes is added to the current UTC time; a negative value looks back.
    /// </summary>
    public bool IsStoreOpenAfter(int minutes, ServiceArea serviceArea) => Week(serviceArea).IsOpen(DateTime.UtcNow.AddMinutes(minutes));

    public bool IsOpeningInTwentyFourHours(ServiceArea serviceArea)
    {
        var week = Week(serviceArea);
        var now = GetStoreTime();
        // True if another opening is still ahead today, or if tomorrow's earliest opening is at or
        // before now's time of day. For example, at 20:00 with tomorrow opening at 08:00, 08:00 <=
        // 20:00 gives true. With no opening tomorrow the null comparison is false.
        return week.GetNextOpeningHour(now).HasValue || week.GetNextOpeningHour(now.Date.AddDays(1)) <= now.TimeOfDay;
    }

    // When the service area opens next on the day of the store-time pickup, or null.
    public TimeSpan? GetNextOpeningHour(DateTime pickupDateTime, ServiceArea serviceArea) => Week(serviceArea).GetNextOpeningHour(pickupDateTime);

    // For each day from today, the hours of each pickup method the location serves.
    public List<PickupTypeHoursGroupByDayViewModel> GetLocationHours()
    {
        // A pickup type is listed only when IncludeInPickupTime is set and at least one of its
        // service areas has a schedule at this location.
        var pickupTypes = new PickupTypeItems().Where(p => p.IncludeInPickupTime && p.ServiceAreas.Any(a => location?.ServiceAreaSchedules?.Any(s => s.ServiceArea == a) == true)).ToList();
        var today = GetStoreTime().Date;
        // Seven entries, starting from today in store time, each named by DayOfWeek.ToString().
        return Enumerable.Range(0, 7).Select(i => today.AddDays(i).DayOfWeek).Select(day => new PickupTypeHoursGroupByDayViewModel
        {
            DayOfWeek = day.ToString(),
            PickupTypeHours = pickupTypes.Select(p => new KeyValuePair<string, string>(p.Text, FormatHours(p.ServiceAreas.SelectMany(a => Week(a).GetDays(day))))).ToList()
        }).ToList();
    }

    /// <summary>
    /// Merges the days of every schedule for the area; a schedule with null Days adds nothing.
    /// </summary>
    private ScheduleWeek Week(ServiceArea serviceArea) =>
        new ScheduleWeek(timeZone, location?.ServiceAreaSchedules?.Where(s => s.ServiceArea == serviceArea).SelectMany(s => s.Days ?? new List<DaySchedule>()));

    private static string FormatHours(IEnumerable<DaySchedule> days)
    {
        // Each span is written with the h:mm tt pattern, so 08:00 to 17:00 reads "8:00 AM - 5:00
        // PM" in an English culture. Distinct drops identical spans that several service areas
        // share, and no spans at all gives "Closed".
        var hours = days.Select(d => $"{DateTime.Today.Add(d.OpenTime):h:mm tt} - {DateTime.Today.Add(d.CloseTime):h:mm tt}").Distinct().ToList();
        return hours.Count == 0 ? "Closed" : string.Join(", ", hours);
    }
}
