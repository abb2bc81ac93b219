namespace OBDATEC.Mobile.CX.Dtos;

public class ExpandedOrderRecipe
{
    public ChildRecipeInfo Recipe { get; set; }
    public List<ExpandedIngredient> Ingredients { get; set; }
}
