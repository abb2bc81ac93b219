/*
 * A service area's schedule, given as a list of day schedules.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class ServiceAreaSchedule
{
    public ServiceArea ServiceArea { get; set; }
    public List<DaySchedule> Days { get; set; }
}
