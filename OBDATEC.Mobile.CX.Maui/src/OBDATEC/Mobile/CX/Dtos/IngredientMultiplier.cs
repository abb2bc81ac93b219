/*
 * Refers to an ingredient by id, with a prominence flag and a decimal multiplier.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class IngredientMultiplier
{
    public int IngredientId { get; set; }
    public bool IsProminent { get; set; }
    public decimal Multiplier { get; set; }
}
