/*
 * Declares favorite meals and locations: reading, saving, renaming, removing and reordering meals,
 * a reminder that can be disabled, local and remote location lists, and shared favorites found by
 * guid.
 */
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.Favorite;

public interface IFavoritesService
{
    Task<List<MealInfo>> GetFavoriteMealsAsync(bool fromCache = false);
    Task<UserMealInfo> GetFavoriteMealAsync(long id);
    Task<UserMealInfo> FavoriteMealAsync(UserMeal meal);
    Task FavoriteMealAsync(string orderId, string name);
    Task RenameFavoriteMealAsync(string mealId, string name);
    Task UnfavoriteMealAsync(string id);
    /// <summary>
    /// The ids come in their sorted order as params, so callers can pass an array or separate
    /// strings.
    /// </summary>
    Task SortFavoritesMealsAsync(params string[] favoriteIdsSorted);

    Task<bool> CheckIfAMealCanBeFavoritedAsync();
    Task DisableFavoriteMealReminderAsync();
    Task<bool> CheckIfFavoriteMealReminderIsDisabledAsync();

    Task<List<Dtos.Location>> GetFavoriteLocationsLocalAsync();
    /// <summary>
    /// The float and double overloads both take an origin latitude and longitude. Float arguments
    /// bind to this one, and the overload after the double one takes no origin at all.
    /// </summary>
    Task<List<Dtos.Location>> GetFavoriteLocationsRemoteAsync(float originLat, float originLng);
    Task<List<Dtos.Location>> GetFavoriteLocationsRemoteAsync(double originLat, double originLng);
    Task<List<Dtos.Location>> GetFavoriteLocationsRemoteAsync();
    Task FavoriteLocationAsync(Dtos.Location location);
    Task UnfavoriteLocationAsync(int locationId);

    bool HasStaleCache();
    Task<UserMealInfo> GetSharedFavoriteAsync(string guid);
    Task<UserMealInfo> GetSharedFavoriteAsync(string guid, bool fromCache);
    Task<List<MealInfo>> MakeFavoriteMealsAsync(MealInfo mealInfo);
}
