/*
 * Meal or à la carte choice, with None as the zero default.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum MealOptionType
{
    None = 0,
    Meal = 1,
    ALaCarte = 2
}
