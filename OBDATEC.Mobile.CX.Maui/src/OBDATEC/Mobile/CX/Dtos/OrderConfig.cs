using OBDATEC.Mobile.CX.Dtos.Pricing;

namespace OBDATEC.Mobile.CX.Dtos;

public class OrderConfig
{
    public int ScheduleInterval { get; set; }
    public decimal OrderTotalToPointsMultiplier { get; set; }
    public List<LargeOrderConfig> LargeOrders { get; set; }

    // The large-order rule whose amount range holds the subtotal, or null.
    public LargeOrderConfig GetOrderConfigForTotal(OrderTotal orderTotal) =>
        orderTotal == null ? null : LargeOrders?.FirstOrDefault(c => orderTotal.SubTotal >= c.MinAmount && (!c.MaxAmount.HasValue || orderTotal.SubTotal <= c.MaxAmount));
}
