/*
 * Carries one integer count of redeemed rewards in a settable property.
 */
namespace OBDATEC.Mobile.CX.Maui.Messages;

public class RewardRedeemedMsg
{
    public int RedeemedRewardCount { get; set; }
}
