/*
 * A named special instruction with a publish flag and its modifiers.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class SpecialInstructionDetails
{
    public string Name { get; set; }
    public bool IsPublished { get; set; }
    public List<ModifierDetails> Modifiers { get; set; }
}
