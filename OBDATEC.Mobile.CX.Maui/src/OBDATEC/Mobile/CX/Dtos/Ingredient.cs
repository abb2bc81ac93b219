/*
 * Holds an ingredient's id, nutrition info and allergens; ExpandedIngredient adds its name.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class Ingredient
{
    public int Id { get; set; }
    public NutritionInfo NutritionInfo { get; set; }
    public List<Allergen> Allergens { get; set; }
}
