/*
 * A displayable special instruction with an enabled flag and its ingredient multipliers.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class ExpandedSpecialInstruction : PresentableObject
{
    public bool IsEnabled { get; set; }
    public List<IngredientMultiplier> Ingredients { get; set; }
}
