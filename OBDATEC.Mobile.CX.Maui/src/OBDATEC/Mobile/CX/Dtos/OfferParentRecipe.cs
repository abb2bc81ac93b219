namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A parent recipe id with the child recipes that match the offer.
/// </summary>
public class OfferParentRecipe
{
    public int RecipeId { get; set; }
    public List<OfferChildRecipe> ChildRecipes { get; set; }
}
