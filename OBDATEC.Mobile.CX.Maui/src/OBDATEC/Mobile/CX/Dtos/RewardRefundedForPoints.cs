/*
 * A refund result: the revised points total and a list of reward items.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class RewardRefundedForPoints
{
    public int RevisedPointsTotal { get; set; }
    public List<RewardPointMenuItem> Rewards { get; set; }
}
