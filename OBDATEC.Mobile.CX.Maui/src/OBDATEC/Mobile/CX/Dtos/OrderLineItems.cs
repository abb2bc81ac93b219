using OBDATEC.Mobile.CX.Dtos.Pricing;

namespace OBDATEC.Mobile.CX.Dtos;

public class OrderLineItems : List<OrderLineItem>
{
    public OrderLineItem Subtotal { get; set; }
    public string TaxDisclaimer { get; set; }

    public OrderLineItems()
    {
    }

    // The items of an order already placed, so its pickup times can be offered again.
    public OrderLineItems(bool isOrderChain, UserOrderInfo userOrderInfo)
    {
        Subtotal = new OrderLineItem { Description = "Subtotal", ItemType = OrderLineItemType.Subtotal, Amount = userOrderInfo?.Subtotal ?? 0 };
        Add(Subtotal);
    }
}
