/*
 * Templates numbered 1 to 3, so the zero default matches none of them.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum RewardTemplate
{
    MyRewards=1,
    AllRewards=2,
    Offers=3
}
