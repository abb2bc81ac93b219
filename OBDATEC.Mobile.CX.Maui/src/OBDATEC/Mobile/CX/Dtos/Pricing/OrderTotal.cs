/*
 * Computes an order's price from its subtotal, tax rate and service fees. Tax, Total, TipAmount,
 * ServiceFeeAmounts and LineItems are recomputed on every read, so any change to SubTotal, TaxRate
 * or ServiceFees shows in them at once. Tax adds the rounded tax on the subtotal to the rounded
 * tax on each taxable fee.
 */
using OBDATEC.Mobile.CX.Dtos.Fees;

namespace OBDATEC.Mobile.CX.Dtos.Pricing;

public class OrderTotal
{
    public decimal SubTotal { get; set; }
    public EffectiveTaxRate TaxRate { get; set; }
    public List<ServiceFee> ServiceFees { get; set; }

    /// <summary>
    /// The amount of the first fee marked as a tip, or null when no fee is a tip or ServiceFees is
    /// null.
    /// </summary>
    public decimal? TipAmount => ServiceFees?.FirstOrDefault(f => f.IsTip)?.Amount;

    public List<ServiceFeeAmount> ServiceFeeAmounts => ServiceFees?.Select(f => new ServiceFeeAmount { Name = f.Name, Amount = f.Amount, Tax = f.IsTaxable ? GetTax(f.Amount) : 0 }).ToList();

    /// <summary>
    /// At 8.25%, a 10.00 subtotal gives 0.825, rounded to 0.83; a taxable 2.00 fee adds 0.165,
    /// rounded to 0.17; so Tax is 1.00.
    /// </summary>
    public decimal Tax => GetTax(SubTotal) + (ServiceFeeAmounts?.Sum(f => f.Tax) ?? 0);

    /// <summary>
    /// Every fee counts, taxable or not; continuing the example, 10.00 + 2.00 + 1.00 = 13.00.
    /// </summary>
    public decimal Total => SubTotal + (ServiceFees?.Sum(f => f.Amount) ?? 0) + Tax;

    // Subtotal, each fee (the tip as the one custom line), tax and total.
    public OrderLineItems LineItems
    {
        get
        {
            var items = new OrderLineItems { Subtotal = new OrderLineItem { Description = "Subtotal", Amount = SubTotal, ItemType = OrderLineItemType.Subtotal } };
            items.Add(items.Subtotal);
            // With a null fee list, only the Subtotal, Tax and Total lines are produced.
            foreach (var fee in ServiceFees ?? new List<ServiceFee>())
            {
                items.Add(new OrderLineItem { Description = fee.Name, Amount = fee.Amount, ItemType = fee.IsTip ? OrderLineItemType.Custom : OrderLineItemType.Fee });
            }

            items.Add(new OrderLineItem { Description = "Tax", Amount = Tax, ItemType = OrderLineItemType.Tax });
            items.Add(new OrderLineItem { Description = "Total", Amount = Total, ItemType = OrderLineItemType.Total });
            return items;
        }
    }

    // The fees already gathered plus the location fees that apply to the pickup type and time.
    public List<ServiceFee> GetLocationServiceFees(List<ServiceFee> locationFees, List<ServiceFee> serviceFees, DateTime? pickupDateTimeUtc, PickupType pickupType) =>
        (serviceFees ?? new List<ServiceFee>()).Concat(locationFees?.Where(f => f.AppliesTo(pickupType, pickupDateTimeUtc)) ?? Enumerable.Empty<ServiceFee>()).ToList();

    // The rate is a percentage, rounded to the cent.
    private decimal GetTax(decimal amount) => Math.Round(amount * (TaxRate?.TaxRate ?? 0) / 100, 2, MidpointRounding.AwayFromZero);
}
