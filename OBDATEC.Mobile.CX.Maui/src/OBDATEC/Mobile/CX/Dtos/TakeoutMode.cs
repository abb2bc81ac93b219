/*
 * Takeout modes numbered 0 to 3, starting with Off.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum TakeoutMode
{
    Off,
    Disabled,
    QSR,
    UamTakeout
}
