namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Wraps a list of modifier group details.
/// </summary>
public class ModifierGroupResponse
{
    public List<ModifierGroupDetails> ModifierGroups { get; set; }
}
