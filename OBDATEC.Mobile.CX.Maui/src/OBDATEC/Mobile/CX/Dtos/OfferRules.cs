namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Groups an offer's filter menu and its validation with the items added after validation and the
/// modifier price overrides.
/// </summary>
public class OfferRules
{
    public OfferRecipeCategories FilterMenu { get; set; }
    public OfferValidation Validation { get; set; }
    public List<OfferParentRecipe> AddItemsAfterValidation { get; set; }
    public List<OfferCustomizationGroup> PriceOverrides { get; set; }
}
