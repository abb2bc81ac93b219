/*
 * Wraps a list of ExclusiveRewardItem values; Items is not initialized, so it stays null until
 * assigned.
 */
namespace OBDATEC.Mobile.CX.Dtos.ExclusiveRewards;

public class ExclusiveRewardsResponse
{
    public List<ExclusiveRewardItem> Items { get; set; }
}
