namespace OBDATEC.Mobile.CX.Dtos;

public class OrderRecipeBasicInfo
{
    public int RecipeId { get; set; }
    public string Name { get; set; }
    public string ImageUrl { get; set; }
}
