/*
 * Declares the menu endpoints as a Refit interface, where each method maps to one GET request.
 * Arguments named in a route's {placeholders} fill those segments, and any other argument is sent
 * as a query-string pair named after the parameter. None of these calls carries an Authorization
 * header. Several methods share a route and differ only in the query they add, such as the
 * concurrency stamp on the hash variants.
 */
using Refit;
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.RestApis
{
    public interface IMenuApi
    {
        #region Menu
        [Get("/menu")]
        Task<Dtos.Menu> GetMenu(int menuVersion);

        /// <summary>
        /// With a stamp the request becomes /menu/ordermenu?concurrencyStamp=value, while
        /// GetOrderMenu below hits the same route with no query at all.
        /// </summary>
        [Get("/menu/ordermenu")]
        Task<OrderMenu> GetOrderMenuByHash(string concurrencyStamp);

        [Get("/menu/ordermenu")]
        Task<OrderMenu> GetOrderMenu();

        [Get("/locations/{locationId}/menu/prices")]
        Task<LocationEntityPrices> GetMenuPricesByLocation(int locationId);

        [Get("/locations/{locationId}/menu/prices")]
        Task<LocationEntityPrices> GetMenuPricesByLocationAndHash(int locationId, string concurrencyStamp);

        /// <summary>
        /// The ids travel as one string under the recipeIds query key, sent as given, so the caller
        /// must already have joined them.
        /// </summary>
        [Get("/menu/recipes")]
        Task<List<OrderRecipeBasicInfo>> GetRecipesById(string recipeIds);

        [Get("/menu/modifiers")]
        Task<List<OrderModifierBasicInfo>> GetModifiersById(string modifierIds);

        [Get("/locations/{locationId}/menu/categories")]
        Task<List<CategoryInfo>> GetMenuCategories(int locationId);

        [Get("/locations/{locationId}/menu/categories/{categoryId}/recipes")]
        Task<List<ParentRecipeInfo>> GetCategoryRecipes(int locationId, int categoryId);

        [Get("/locations/{locationId}/menu/recipes/{parentRecipeId}/child-recipes")]
        Task<ParentRecipeInfo> GetParentRecipeByLocationAndParentRecipeAsync(int locationId, int parentRecipeId);

        [Get("/locations/{locationId}/menu/child-recipes/{childRecipeId}")]
        Task<ExpandedOrderRecipe> GetExpandedChildRecipeByLocationAndIdAsync(int locationId, int childRecipeId);

        /// <summary>
        /// The template writes recipeTypeId into the query itself: locationId 3, childRecipeId 12
        /// and recipeTypeId 2 give /locations/3/menu/child-recipes/12?recipeTypeId=2.
        /// </summary>
        [Get("/locations/{locationId}/menu/child-recipes/{childRecipeId}?recipeTypeId={recipeTypeId}")]
        Task<ExpandedOrderRecipe> GetExpandedChildRecipeByLocationAndIdAsync(int locationId, int childRecipeId, int recipeTypeId);

        [Get("/locations/{locationId}/menu/child-recipes/?ids={childRecipeIds}")]
        Task<ExpandedOrderRecipes> GetExpandedChildRecipesByLocationAndIdsAsync(int locationId, string childRecipeIds);

        [Get("/menu/customization-groups")]
        Task<CustomizationGroupResponse> GetCustomizationGroupDetails(string ids);

        [Get("/menu/modifier-groups")]
        Task<ModifierGroupResponse> GetModifierGroupDetails(string ids);

        /// <summary>
        /// Shares the /menu/modifiers route with GetModifiersById but sends its list under the
        /// query key ids rather than modifierIds, and reads a different response type.
        /// </summary>
        [Get("/menu/modifiers")]
        Task<ModifierResponse> GetModifierDetails(string ids);

        [Get("/menu/special-instructions")]
        Task<SpecialInstructionResponse> GetSpecialInstructionsDetails(string ids);
        #endregion
    }
}
