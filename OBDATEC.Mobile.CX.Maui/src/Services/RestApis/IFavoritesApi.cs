/*
 * Describes the saved-meal and saved-location endpoints for the signed-in user as a Refit
 * interface, plus one shared-meal lookup by guid that sends no Authorization header. Meals are
 * created, updated, renamed, deleted, sorted and fetched, and locations are listed, added and
 * removed by id.
 */
using Refit;
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.RestApis;

using Location = OBDATEC.Mobile.CX.Dtos.Location;

public interface IFavoritesApi
{
	#region Favorites Meals

	[Get("/me/favorites/meals")]
	[Headers("Authorization: Bearer")]
	Task<IEnumerable<MealInfo>> GetFavoriteMealsAsync();

	[Post("/me/favorites/meals")]
	[Headers("Authorization: Bearer")]
	Task<UserMealInfo> CreateMealAsync([Body] UserMeal meal);

	[Put("/me/favorites/meals/{id}")]
	[Headers("Authorization: Bearer")]
	Task<UserMealInfo> UpdateMealAsync(string id, [Body] UserMeal meal);

	/// <summary>
	/// Sends the new name as a bare string body with an explicit JSON Content-Type header, as the
	/// order favorite call below also does.
	/// </summary>
	[Put("/me/favorites/meals/{id}/rename")]
	[Headers("Authorization: Bearer", "Content-Type: application/json")]
	Task RenameMealAsync(string id, [Body] string name);

	[Delete("/me/favorites/meals/{id}")]
	[Headers("Authorization: Bearer")]
	Task DeleteMealAsync(string id);

	/// <summary>
	/// [AliasAs] maps orderId onto the {id} route segment.
	/// </summary>
	[Put("/me/orders/{id}/favorite")]
	[Headers("Authorization: Bearer", "Content-Type: application/json")]
	Task FavoriteOrderMealAsync([AliasAs("id")] string orderId, [Body] string name);

	[Get("/me/meals/favorites/{id}")]
	[Headers("Authorization: Bearer")]
	Task<UserMealInfo> GetFavoriteMealAsync(long id);

	/// <summary>
	/// The concurrencyStamp query value is written into the route template, so it is substituted
	/// rather than appended.
	/// </summary>
	[Get("/me/meals/favorites/{id}?concurrencyStamp={concurrencyStamp}")]
	[Headers("Authorization: Bearer")]
	Task<UserMealInfo> GetFavoriteMealWithHashAsync(string id, string concurrencyStamp);

	[Put("/me/favorites/meals/sort")]
	[Headers("Authorization: Bearer")]
	Task SortFavoritesAsync([Body] string[] favoriteIdsSorted);

	#endregion

	#region Favorites Locations

	[Get("/me/favorites/locations")]
	[Headers("Authorization: Bearer")]
	Task<IEnumerable<Location>> GetFavoriteLocationsAsync(double originLat, double originLng);

	/// <summary>
	/// Shares the route of the previous call but sends no origin coordinates.
	/// </summary>
	[Get("/me/favorites/locations")]
	[Headers("Authorization: Bearer")]
	Task<IEnumerable<Location>> GetFavoriteLocationsByZipCodeAsync();

	[Put("/me/favorites/locations/{locationId}")]
	[Headers("Authorization: Bearer")]
	Task AddFavoriteLocationAsync(int locationId);

	[Delete("/me/favorites/locations/{locationId}")]
	[Headers("Authorization: Bearer")]
	Task RemoveFavoriteLocationAsync(int locationId);
	
	#endregion

	[Get("/meals/favorites/shared/{guid}")]
    Task<UserMealInfo> GetFavoriteMealFromDeeplinkAsync(string guid);
}
