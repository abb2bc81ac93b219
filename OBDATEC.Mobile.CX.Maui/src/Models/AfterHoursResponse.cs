/*
 * Choices numbered 1 to 3, so the default value 0 matches no member.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum AfterHoursResponse
{
    ChangeLocation = 1,
    ScheduleNewTime = 2,
    Cancel = 3
}
