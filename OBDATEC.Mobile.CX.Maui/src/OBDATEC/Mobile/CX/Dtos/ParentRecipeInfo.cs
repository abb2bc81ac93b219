/*
 * A parent recipe with its names, two image urls, three boolean flags and the child recipes listed
 * under it.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class ParentRecipeInfo
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string ImageUrl { get; set; }
    public string MobileImageUrl { get; set; }
    public bool IsLTO { get; set; }
    public bool IsATF { get; set; }
    public bool UseMealBuilder { get; set; }
    public List<OrderRecipe> Recipes { get; set; }
}
