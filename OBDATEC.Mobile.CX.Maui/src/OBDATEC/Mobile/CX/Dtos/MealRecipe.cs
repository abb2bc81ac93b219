namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// One recipe within a meal: its client id, category, recipe and type ids, custom name and
/// quantity. It also has reward use and an optional offer id, size, meal builder and oversize
/// flags, and the chosen customizations, each of which can nest further ones.
/// </summary>
public class MealRecipe
{
    public string ClientId { get; set; }
    public int CategoryId { get; set; }
    public int RecipeId { get; set; }
    public int RecipeTypeId { get; set; }
    public string CustomName { get; set; }
    public int Quantity { get; set; }
    public bool UseReward { get; set; }
    public int? OfferId { get; set; }
    public bool UseWhatASize { get; set; }
    public bool UseMealBuilder { get; set; }
    public bool IsOversize { get; set; }
    public List<MealRecipeCustomization> Customizations { get; set; }
}
