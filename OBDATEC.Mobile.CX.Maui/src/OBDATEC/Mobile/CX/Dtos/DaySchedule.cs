namespace OBDATEC.Mobile.CX.Dtos;

public class DaySchedule
{
    public DayOfWeek DayOfWeek { get; set; }
    public TimeSpan OpenTime { get; set; }
    // A close time at or before the open time runs past midnight.
    public TimeSpan CloseTime { get; set; }
}
