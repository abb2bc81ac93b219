namespace OBDATEC.Mobile.CX.Dtos;

public class RewardRefundedForPoints
{
    public List<RewardPointMenuItem> Rewards { get; set; }
}
