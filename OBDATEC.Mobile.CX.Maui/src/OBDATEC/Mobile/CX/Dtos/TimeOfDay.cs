/*
 * Seven dayparts numbered 0 to 6, from Breakfast to LateNight.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum TimeOfDay
{
    Breakfast,
    MorningDaypart,
    Lunch,
    AfternoonSnack,
    Dinner,
    Evening,
    LateNight
}
