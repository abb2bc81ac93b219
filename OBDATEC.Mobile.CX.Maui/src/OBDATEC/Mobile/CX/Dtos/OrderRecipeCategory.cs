/*
 * A menu category by id, holding parent recipes that each list their child recipes.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class OrderRecipeCategory
{
    public int Id { get; set; }
    public List<OrderParentRecipe> Recipes { get; set; }
}
