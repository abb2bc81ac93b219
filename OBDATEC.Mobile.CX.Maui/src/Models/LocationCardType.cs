/*
 * Card kinds with implicit values 0 to 2, so Nearby is the default.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum LocationCardType
{
    Nearby,
    Recent,
    Favorite,
}
