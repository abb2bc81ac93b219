namespace OBDATEC.Mobile.CX.Dtos;

public class ExpandedSpecialInstruction
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Slug { get; set; }
    public string Description { get; set; }
    public string DisplayText { get; set; }
    public string SubTitle { get; set; }
    public string ImageUrl { get; set; }
    public int SortIndex { get; set; }
    public bool IsEnabled { get; set; }
    public List<IngredientMultiplier> Ingredients { get; set; }
}
