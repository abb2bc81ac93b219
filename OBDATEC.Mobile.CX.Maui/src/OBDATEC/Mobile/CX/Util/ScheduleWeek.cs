using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Util;

public class ScheduleWeek
{
    private readonly TimeZoneHelper timeZone;
    private readonly List<DaySchedule> days;

    // Opening hours in store time; with no days given the week is never open.
    public ScheduleWeek(TimeZoneHelper timeZone, IEnumerable<DaySchedule> days = null)
    {
        this.timeZone = timeZone;
        this.days = days?.ToList() ?? new List<DaySchedule>();
    }

    public bool IsOpen(DateTime dateTimeUtc) => IsOpenAtStoreTime(timeZone.ConvertTimeFromUtc(dateTimeUtc));

    public bool IsOpenAtStoreTime(DateTime storeTime) => days.Any(d =>
        (d.DayOfWeek == storeTime.DayOfWeek && storeTime.TimeOfDay >= d.OpenTime && (d.CloseTime <= d.OpenTime || storeTime.TimeOfDay < d.CloseTime)) ||
        (d.CloseTime <= d.OpenTime && d.DayOfWeek == storeTime.AddDays(-1).DayOfWeek && storeTime.TimeOfDay < d.CloseTime));

    // The earliest opening on the day of storeTime at or after its time of day.
    public TimeSpan? GetNextOpeningHour(DateTime storeTime) => days
        .Where(d => d.DayOfWeek == storeTime.DayOfWeek && d.OpenTime >= storeTime.TimeOfDay)
        .Select(d => (TimeSpan?)d.OpenTime)
        .Min();

    public IEnumerable<DaySchedule> GetDays(DayOfWeek dayOfWeek) => days.Where(d => d.DayOfWeek == dayOfWeek).OrderBy(d => d.OpenTime);
}
