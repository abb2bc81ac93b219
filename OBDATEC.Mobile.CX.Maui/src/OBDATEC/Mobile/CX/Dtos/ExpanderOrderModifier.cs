/*
 * Describes one selectable modifier with a summary text, optional quantity and intrinsic quantity,
 * default and invalid flags, and an optional selected child recipe id. It also has three nullable
 * prices, ingredient multipliers and special instructions. Each price and quantity is nullable, so
 * null stays distinct from zero.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class ExpanderOrderModifier : PresentableObject
{
    public string SummaryDescription { get; set; }
    public int? Quantity { get; set; }
    public int? IntrinsicQuantity { get; set; }
    public bool IsDefaultSelected { get; set; }
    public bool IsInvalid { get; set; }
    public int? SelectedChildRecipeId { get; set; }
    public decimal? Price { get; set; }
    public decimal? UnitPrice { get; set; }
    public decimal? SubUnitPrice { get; set; }
    public List<IngredientMultiplier> Ingredients { get; set; }
    public List<ExpandedSpecialInstruction> SpecialInstructions { get; set; }
}
