namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Price filter kinds; None, value zero and the default, leaves the price unchanged.
/// </summary>
public enum OfferPriceFilterType
{
    None,
    FixedPrice,
    AmountOff,
    PercentOff
}
