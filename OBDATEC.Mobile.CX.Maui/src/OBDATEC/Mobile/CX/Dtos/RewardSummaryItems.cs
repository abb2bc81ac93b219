/*
 * An optional points count together with a list of reward point menu items.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class RewardSummaryItems
{
    public int? Points { get; set; }
    public List<RewardPointMenuItem> Items { get; set; }
}
