/*
 * Tab kinds with implicit values 0 to 6, so WhatsNew is the default.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum TabViewType
{
    WhatsNew,
    Recent,
    Favorites,
    Nearby,
    All,
    Payment,
    Rewards
}
