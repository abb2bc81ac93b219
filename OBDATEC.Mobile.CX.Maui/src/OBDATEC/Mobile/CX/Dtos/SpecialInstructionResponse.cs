/*
 * A response holding a list of special instructions.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class SpecialInstructionResponse
{
    public List<SpecialInstructionDetails> SpecialInstructions { get; set; }
}
