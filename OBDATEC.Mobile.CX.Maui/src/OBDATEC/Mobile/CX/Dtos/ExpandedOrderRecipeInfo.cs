/*
 * Extends ChildRecipeInfo with the recipe's type, its parent recipe and its category,
 * availability, and oversize, default-child and meal-builder flags. It also adds display texts and
 * lists of associated items, components, customization groups, group incompatibilities, meal
 * builder groups and ingredient multipliers. Its Ingredients list holds IngredientMultiplier
 * entries that point to ingredients only by id. ExpandedOrderRecipe and ExpandedOrderRecipes carry
 * the full ExpandedIngredient records beside it.
 */
namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A recipe with everything needed to customize it: its groups, ingredients and meal builder.
/// </summary>
public class ExpandedOrderRecipeInfo : ChildRecipeInfo
{
    public int RecipeTypeId { get; set; }
    public int ParentRecipeId { get; set; }
    public int CategoryId { get; set; }
    public string CategoryName { get; set; }
    public string CategorySlugName { get; set; }
    public Availability Availability { get; set; }
    public bool IsOversize { get; set; }
    public bool IsDefaultChild { get; set; }
    public bool UseMealBuilder { get; set; }
    public string ComesWithText { get; set; }
    public string IncludesTitle { get; set; }
    public string IncludesDescription { get; set; }
    public string IngredientsDescription { get; set; }
    public OrderRecipeBasicInfo RecipeBasicInfo { get; set; }
    public List<AssociatedItem> AssociatedItems { get; set; }
    public List<RecipeComponent> Components { get; set; }
    public List<ExpandedCustomizationGroup> CustomizationGroups { get; set; }
    public List<GroupIncompatibility> GroupIncompatibilities { get; set; }
    public List<MealBuilderGroup> MealBuilderGroups { get; set; }
    public List<IngredientMultiplier> Ingredients { get; set; }
}
