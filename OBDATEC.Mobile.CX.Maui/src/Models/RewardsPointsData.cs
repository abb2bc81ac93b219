/*
 * Groups a loyalty flow mode, a reward template, an optional location id, and flags for
 * refreshing, redemption and coupon success.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public class RewardsPointsData
{
    public LoyaltyPointsFlowMode LoyaltyPointsFlowMode { get; set; }
    public RewardTemplate RewardTemplate { get; set; }
    public bool ShouldRefreshDataOnTabLoad { get; set; }
    public int? LocationId { get; set; }
    public bool IsRedeemingReward { get; set; }
    public bool WasSucessfulCouponAdded { get; set; }
}
