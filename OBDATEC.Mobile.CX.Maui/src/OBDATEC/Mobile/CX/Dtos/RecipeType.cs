/*
 * Recipe kinds numbered 1 to 6, so the default value 0 has no name.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum RecipeType
{
    Ala = 1,
    ALaCarte = Ala,
    Child = 2,
    KidsMeal = Child,
    SmallComboMeal = 3,
    ComboMeal = 4,
    LargeComboMeal = 5,
    GroceryItem = 6
}
