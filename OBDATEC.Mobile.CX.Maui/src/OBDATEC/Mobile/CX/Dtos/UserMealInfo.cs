/*
 * Adds the full Location object to a UserMeal, next to its LocationId.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class UserMealInfo : UserMeal
{
    public Location Location { get; set; }
}
