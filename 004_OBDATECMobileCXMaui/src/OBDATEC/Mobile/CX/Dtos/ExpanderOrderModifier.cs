namespace OBDATEC.Mobile.CX.Dtos;

public class ExpanderOrderModifier
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Slug { get; set; }
    public string Description { get; set; }
    public string DisplayText { get; set; }
    public string SubTitle { get; set; }
    public string SummaryDescription { get; set; }
    public string ImageUrl { get; set; }
    public int SortIndex { get; set; }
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
