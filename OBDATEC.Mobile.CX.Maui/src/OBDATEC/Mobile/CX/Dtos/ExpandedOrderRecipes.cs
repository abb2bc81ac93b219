/*
 * Holds several expanded recipes next to a single list of full ingredient records.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class ExpandedOrderRecipes
{
    public List<ExpandedOrderRecipeInfo> Recipes { get; set; }
    public List<ExpandedIngredient> Ingredients { get; set; }
}
