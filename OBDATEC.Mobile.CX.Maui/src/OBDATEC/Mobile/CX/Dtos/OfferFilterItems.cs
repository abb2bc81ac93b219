namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// The categories and customization groups of items, passed to Offer.Validate as categories.
/// </summary>
public class OfferFilterItems
{
    public OfferRecipeCategories Categories { get; set; }
    public List<OfferCustomizationGroup> CustomizationGroups { get; set; }
}
