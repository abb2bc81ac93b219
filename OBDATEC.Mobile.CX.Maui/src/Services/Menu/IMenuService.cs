/*
 * Declares menu reads by location: the full menu, a priced order menu preloaded from remote or
 * local storage, recipes and modifiers by id, categories, parent and child recipes, and
 * customization, modifier and special instruction details. Batch lookups take id arrays, and the
 * detail calls take them as params.
 */
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.Menu;

public interface IMenuService
{
    Task<Dtos.Menu> GetMenuAsync();
    Task<OrderMenuWithPrices> GetPreloadedOrderMenuAsync(int locationId, bool forceReload = false);
    Task<List<OrderRecipeBasicInfo>> GetRecipesByIdAsync(int[] recipeIds, bool fromCache = false);
    Task<List<OrderModifierBasicInfo>> GetModifiersByIdAsync(int[] modifierIds);
    Task<List<OrderRecipeCategory>> GetCachedOrderRecipeCategories();
    Task<OrderMenuWithPrices> GetPreloadedOrderMenuLocalAsync(int locationId);
    Task<List<CategoryInfo>> GetMenuCategories(int locationId, bool fromCache);
    Task<List<ParentRecipeInfo>> GetCategoryRecipes(int locationId, int categoryId, bool fromCache);
    Task<ParentRecipeInfo> GetChildRecipes(int locationId, int parentRecipeId, bool fromCache);
    Task<ExpandedOrderRecipe> GetChildRecipe(int locationId, int childRecipeId, bool fromLocalCache);
    /// <summary>
    /// Only this overload defaults fromLocalCache to false and adds a pricing recipe type id. With
    /// a bool as the third argument, a call binds to the overload above.
    /// </summary>
    Task<ExpandedOrderRecipe> GetChildRecipe(int locationId, int childRecipeId, int pricingRecipeTypeId, bool fromLocalCache = false);
    Task<List<CustomizationGroupDetails>> GetCustomizationGroupDetailsAsync(params int [] ids);
    Task<List<ModifierGroupDetails>> GetModifierGroupDetailsAsync(params int [] ids);
    Task<List<ModifierDetails>> GetModifierDetailsAsync(params int [] ids);
    Task<List<SpecialInstructionDetails>> GetSpecialInstructionDetailsAsync(params int [] ids);
    Task<ExpandedOrderRecipes> GetChildRecipes(int locationId, bool fromLocalCache, params int[] childRecipeIds);

}
