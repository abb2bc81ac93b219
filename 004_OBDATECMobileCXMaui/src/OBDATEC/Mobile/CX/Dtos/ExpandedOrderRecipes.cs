namespace OBDATEC.Mobile.CX.Dtos;

public class ExpandedOrderRecipes
{
    public List<ChildRecipeInfo> Recipes { get; set; }
    public List<ExpandedIngredient> Ingredients { get; set; }
}
