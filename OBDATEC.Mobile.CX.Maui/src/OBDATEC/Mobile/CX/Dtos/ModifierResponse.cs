namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Wraps a list of modifier details.
/// </summary>
public class ModifierResponse
{
    public List<ModifierDetails> Modifiers { get; set; }
}
