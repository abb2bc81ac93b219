namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A recipe as the child-recipe routes return it, with whether the original recipe's group is
/// offered while customizing it.
/// </summary>
public class ChildRecipeInfo : ExpandedOrderRecipeInfo
{
    public bool AllowOriginalRecipeGroup { get; set; }
}
