namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A menu with an integer version, its categories, ingredients and modifier groups.
/// </summary>
public class Menu
{
    public int Version { get; set; }
    public List<RecipeCategory> Categories { get; set; }
    public List<Ingredient> Ingredients { get; set; }
    public List<ModifierGroup> ModifierGroups { get; set; }
}
