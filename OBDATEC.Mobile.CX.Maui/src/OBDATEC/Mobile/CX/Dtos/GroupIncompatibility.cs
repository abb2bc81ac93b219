namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Modifier groups that cannot be chosen together with a modifier of ModifierGroupId.
/// </summary>
public class GroupIncompatibility
{
    public int ModifierGroupId { get; set; }
    public List<int> IncompatibleModifierGroupIds { get; set; }
}
