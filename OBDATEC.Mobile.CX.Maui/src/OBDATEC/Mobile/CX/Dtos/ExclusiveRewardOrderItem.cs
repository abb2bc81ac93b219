/*
 * One ordered reward by Id, its quantity and chosen options.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class ExclusiveRewardOrderItem
{
    public int Id { get; set; }
    public int Quantity { get; set; }
    public List<ExclusiveRewardOrderItemOption> OptionGroups { get; set; }
}
