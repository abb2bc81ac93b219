/*
 * Extends Ingredient with the display name it lacks.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class ExpandedIngredient : Ingredient
{
    public string Name { get; set; }
}
