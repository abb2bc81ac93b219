namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A category id with its parent recipes, searched in list order.
/// </summary>
public class OfferRecipeCategory
{
    public int CategoryId { get; set; }
    public List<OfferParentRecipe> Recipes { get; set; }

    /// <summary>
    /// Returns the first recipe with the id, or null, which also happens when Recipes is null.
    /// </summary>
    public OfferParentRecipe RecipeFilter(int parentRecipeId) => Recipes?.FirstOrDefault(r => r.RecipeId == parentRecipeId);
}
