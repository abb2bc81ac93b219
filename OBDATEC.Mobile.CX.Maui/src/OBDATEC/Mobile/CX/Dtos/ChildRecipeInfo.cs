namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A recipe of the menu, with whether the original recipe's group is offered while customizing
/// it.
/// </summary>
public class ChildRecipeInfo : PresentableObject
{
    public bool AllowOriginalRecipeGroup { get; set; }
}
