/*
 * One priced line of a receipt's totals, shaped like OrderLineItem but with a hex display color.
 */
using OBDATEC.Mobile.CX.Dtos.Pricing;

namespace OBDATEC.Mobile.CX.Dtos;

public class OrderTotalLineItem
{
    public string Description { get; set; }
    public decimal Amount { get; set; }
    public OrderLineItemType ItemType { get; set; }
    public string HexColor { get; set; }
}
