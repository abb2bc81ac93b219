/*
 * Turns a price into an offer price. FixedPrice caps it at Value, AmountOff floors it at zero, and
 * PercentOff clamps Value above 100 and rounds to two places. Example: 8.00 at 25 percent off
 * gives 6.00, and None leaves the price unchanged.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class OfferPriceFilter
{
    public OfferPriceFilterType Type { get; set; }
    public decimal Value { get; set; }

    // The price to pay once the filter applies.
    public decimal FilterPrice(decimal price) => Type switch
    {
        OfferPriceFilterType.FixedPrice => Math.Min(price, Value),
        OfferPriceFilterType.AmountOff => Math.Max(0, price - Value),
        OfferPriceFilterType.PercentOff => Math.Round(price * (100 - Math.Min(Value, 100)) / 100, 2),
        _ => price
    };
}
