namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// The categories that Offer.Validate requires, and the alert shown when they are not met.
/// </summary>
public class OfferValidation
{
    public OfferRecipeCategories Categories { get; set; }
    public OfferAlert Alert { get; set; }
}
