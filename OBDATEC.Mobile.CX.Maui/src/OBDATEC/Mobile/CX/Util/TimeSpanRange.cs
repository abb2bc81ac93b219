namespace OBDATEC.Mobile.CX.Util;

public class TimeSpanRange
{
    public TimeSpan? StartTime { get; set; }
    public TimeSpan? EndTime { get; set; }

    // Whether the time of day falls in the range; a range past midnight wraps, and an open end means no limit.
    public bool IsAvailable(DateTime dateTime)
    {
        if (!StartTime.HasValue || !EndTime.HasValue)
        {
            return true;
        }

        var time = dateTime.TimeOfDay;
        return StartTime <= EndTime
            ? time >= StartTime && time < EndTime
            : time >= StartTime || time < EndTime;
    }
}
