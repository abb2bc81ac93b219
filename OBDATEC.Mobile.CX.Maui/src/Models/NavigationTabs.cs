/*
 * Because None is -1, Home gets 0 and is the default, and More ends at 4.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum NavigationTabs
{
    None = -1,
    Home,
    Rewards,
    Order,
    Earn,
    More
}
