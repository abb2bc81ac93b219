namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A child recipe id with the AttachToOffer flag that Validate checks, and its price filter.
/// </summary>
public class OfferChildRecipe
{
    public int ChildRecipeId { get; set; }
    public bool AttachToOffer { get; set; }
    public OfferPriceFilter PriceFilter { get; set; }
}
