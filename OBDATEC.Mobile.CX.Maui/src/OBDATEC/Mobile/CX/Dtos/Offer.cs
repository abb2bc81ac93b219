/*
 * Holds an offer's coupon code, display content and image size, validity window, redemption and
 * online-only state, and override content, plus rules that the methods search. Rules.FilterMenu
 * feeds the category lookups, the flattened parent recipe list and the child recipe matches.
 * PriceOverrides feeds the modifier price filters, and Validation decides Validate and
 * GetOfferAlert. A null link at any level of these chains yields null, an empty sequence or a
 * default OfferPriceFilter rather than an exception.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class Offer
{
    public int Id { get; set; }
    public string CouponCode { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string BannerImageUrl { get; set; }
    public int ImageWidth { get; set; }
    public int ImageHeight { get; set; }
    public DateTime ValidFrom { get; set; }
    public DateTime ValidTo { get; set; }
    public bool Redeemed { get; set; }
    public bool OnlineOnly { get; set; }
    public bool AllowDefaultContent { get; set; }
    public List<OfferContent> OverrideContent { get; set; }
    public OfferRules Rules { get; set; }

    /// <summary>
    /// Distinct drops repeated category ids; missing rules or filter menu give an empty sequence.
    /// </summary>
    public IEnumerable<int> GetCategoryIds() => Rules?.FilterMenu?.Select(c => c.CategoryId).Distinct() ?? Enumerable.Empty<int>();

    /// <summary>
    /// Returns the first category with this id, or null when there is none.
    /// </summary>
    public OfferRecipeCategory CategoryFilter(int categoryId) => Rules?.FilterMenu?.FirstOrDefault(c => c.CategoryId == categoryId);

    /// <summary>
    /// Counts distinct parent recipe ids across all categories, so a recipe listed in two
    /// categories counts once. Example: ids 5, 5 and 7 give 2.
    /// </summary>
    public int FilteredParentRecipeCount() => ParentRecipes().Select(r => r.RecipeId).Distinct().Count();

    /// <summary>
    /// The first match wins when a parent recipe appears in more than one category.
    /// </summary>
    public OfferParentRecipe GetMatchingMenuFilterForParentRecipe(int parentRecipeId) => ParentRecipes().FirstOrDefault(r => r.RecipeId == parentRecipeId);

    /// <summary>
    /// Searches only the child recipes of the first parent match, never those of later duplicates.
    /// </summary>
    public OfferChildRecipe GetMatchingMenuFilterForChildRecipe(int parentRecipeId, int childRecipeId) =>
        GetMatchingMenuFilterForParentRecipe(parentRecipeId)?.ChildRecipes?.FirstOrDefault(c => c.ChildRecipeId == childRecipeId);

    // No matching filter leaves the price as it is.
    public OfferPriceFilter GetMatchingPriceFilterForRecipe(int categoryId, int parentRecipeId, int childRecipeId) =>
        CategoryFilter(categoryId)?.RecipeFilter(parentRecipeId)?.ChildRecipes?.FirstOrDefault(c => c.ChildRecipeId == childRecipeId)?.PriceFilter ?? new OfferPriceFilter();

    /// <summary>
    /// Uses the same default fallback as for recipes. It walks PriceOverrides by customization
    /// group, then modifier group, then modifier id, and takes the first match at each level.
    /// </summary>
    public OfferPriceFilter GetMatchingPriceFilterForModifier(int customizationGroupId, int modifierGroupId, int modifierId) =>
        Rules?.PriceOverrides?.FirstOrDefault(cg => cg.CustomizationGroupId == customizationGroupId)?.ModifierGroups?
            .FirstOrDefault(mg => mg.ModifierGroupId == modifierGroupId)?.Modifiers?.FirstOrDefault(m => m.ModifierId == modifierId)?.PriceFilter ?? new OfferPriceFilter();

    // Met when some item attached to the offer is one the validation lists; no validation rule is always met.
    public bool Validate(OfferFilterItems filterItems)
    {
        var required = Rules?.Validation?.Categories;
        if (required == null)
        {
            return true;
        }

        // An item counts only when its child is flagged AttachToOffer and its category, parent
        // recipe and child recipe ids all match the validation list in turn. A null filterItems or
        // any null list on the way gives false.
        return filterItems?.Categories?.Any(c => c.Recipes?.Any(p => p.ChildRecipes?.Any(ch => ch.AttachToOffer &&
            required.FirstOrDefault(r => r.CategoryId == c.CategoryId)?.RecipeFilter(p.RecipeId)?.ChildRecipes?.Any(rc => rc.ChildRecipeId == ch.ChildRecipeId) == true) == true) == true) == true;
    }

    /// <summary>
    /// Validate returns false only when Rules.Validation.Categories exists, so Rules and Validation
    /// are non-null on the alert branch; the alert itself may be null.
    /// </summary>
    public OfferAlert GetOfferAlert(OfferFilterItems filterItems) => Validate(filterItems) ? null : Rules.Validation.Alert;

    /// <summary>
    /// Skips categories whose Recipes is null, so SelectMany never meets a null list.
    /// </summary>
    private IEnumerable<OfferParentRecipe> ParentRecipes() => Rules?.FilterMenu?.Where(c => c.Recipes != null).SelectMany(c => c.Recipes) ?? Enumerable.Empty<OfferParentRecipe>();
}
