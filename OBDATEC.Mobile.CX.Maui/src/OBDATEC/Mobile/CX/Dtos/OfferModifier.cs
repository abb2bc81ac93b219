namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A modifier id with the price filter that applies to it.
/// </summary>
public class OfferModifier
{
    public int ModifierId { get; set; }
    public OfferPriceFilter PriceFilter { get; set; }
}
