/*
 * Pairs one expanded recipe with the full ingredient records it can refer to.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class ExpandedOrderRecipe
{
    public ExpandedOrderRecipeInfo Recipe { get; set; }
    public List<ExpandedIngredient> Ingredients { get; set; }
}
