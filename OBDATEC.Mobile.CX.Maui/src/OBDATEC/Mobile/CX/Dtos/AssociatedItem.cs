namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A side or drink that comes with a recipe.
/// </summary>
public class AssociatedItem
{
    public string Name { get; set; }
    public AssociatedItemType Type { get; set; }
}
