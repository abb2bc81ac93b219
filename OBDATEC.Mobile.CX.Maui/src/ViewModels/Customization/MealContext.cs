/*
 * Holds the mutable state shared while a meal item is customized: store location and pickup type,
 * category and recipe ids, expanded recipe and ingredient data, related view models, and ids used
 * for editing, replacement or rewards. It has no logic beyond one derived flag. No property has an
 * initializer, so reference properties stay null until a caller assigns them.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Templates;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization;

public class MealContext
{
    public IUnitLocationService Location { get; set; }
    public PickupTypeViewModel PickupType { get; set; }
    public int CategoryId { get; set; }
    public int ParentRecipeId { get; set; }
    public int RecipeId { get; set; }
    public List<int> ChildRecipeIds { get; set; }
    public ExpandedOrderRecipes ExpandedOrderRecipes { get; set; }
    public ExpandedOrderRecipeInfo MainRecipeInfo { get; set; }
    public List<ExpandedIngredient> AllIngredients { get; set; }
    public MealItemViewModel MealItemViewModel { get; set; }
    public RecipeViewModel MainRecipeViewModel { get; set; }
    
    public bool HasLinkedRecipe { get; set; }
    public CustomizeItemViewModel LinkedRecipeCustomizeItemViewModel { get; set; }
    public bool UseMealBuilder { get; set; }
    public int? SelectedChildRecipeId { get; set; }
    public CustomizationFor CustomizationFor { get; set; }

    public string ClientIdForEdit { get; set; }
    public string ClientIdForReplaceUnavailableRecipe { get; set; }
    public string RewardItemUniqueId { get; set; }
    /// <summary>
    /// Reads RewardItemUniqueId on every access, so it tracks later changes to that id. A null or
    /// empty id gives false, and any other text gives true.
    /// </summary>
    public bool IsRewardRecipe => !string.IsNullOrEmpty(RewardItemUniqueId);
    public Offer Offer { get; set; }
}
