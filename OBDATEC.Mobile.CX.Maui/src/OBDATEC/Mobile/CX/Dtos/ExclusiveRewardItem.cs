/*
 * An exclusive reward offered for points, with HTML and summary descriptions, a delivery type, and
 * region lists that include or exclude where it is offered.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class ExclusiveRewardItem
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string DescriptionHtml { get; set; }
    public string ImageUrl { get; set; }
    public int Points { get; set; }
    public string SummaryDescription { get; set; }
    public int? RewardTypeId { get; set; }
    public ExclusiveRewardDeliveryType DeliveryType { get; set; }
    public List<string> IncludedRegions { get; set; }
    public List<string> ExcludedRegions { get; set; }
}
