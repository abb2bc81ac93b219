/*
 * One priced line: its description and amount, tagged with a line item type.
 */
namespace OBDATEC.Mobile.CX.Dtos.Pricing;

public class OrderLineItem
{
    public string Description { get; set; }
    public decimal Amount { get; set; }
    public OrderLineItemType ItemType { get; set; }
}
