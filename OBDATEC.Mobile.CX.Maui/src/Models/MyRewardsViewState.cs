/*
 * Only None is given a value, 0; the other states follow implicitly as 1, 2 and 3.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum MyRewardsViewState
{
    None = 0,
    NotEnoughPointsWithoutRedeemed,
    EnoughPointsWithoutRedeemed,
    RewardsRedeemed
}
