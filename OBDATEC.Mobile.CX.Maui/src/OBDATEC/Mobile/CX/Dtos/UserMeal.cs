/*
 * A saved meal: its recipes, location id and pickup type, a favorite flag and name, a meal hash
 * and a concurrency stamp.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class UserMeal
{
    public string Id { get; set; }
    public string FavoriteName { get; set; }
    public bool IsFavorite { get; set; }
    public string ConcurrencyStamp { get; set; }
    public string MealHash { get; set; }
    public int LocationId { get; set; }
    public PickupType PickupType { get; set; }
    public List<MealRecipe> Recipes { get; set; }
}
