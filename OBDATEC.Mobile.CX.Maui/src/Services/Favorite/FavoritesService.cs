/*
 * Manages a user's favorite meals, shared favorites and favorite locations by calling a remote
 * favorites API and keeping copies in a local key-value cache. Reads come either from the cache or
 * from the API, and a successful remote read overwrites the cached list. Meal writes go to the API
 * first and then patch the cached list, while location writes patch the cache first and put the
 * previous list back if the API call throws. Each API failure is passed to
 * HandleApiExceptionAsync, and then the same method is called again from its start. A static
 * staleCache flag marks when the cached meal list may differ from the server; the next successful
 * remote meal fetch clears it.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Services.Base;
using OBDATEC.Mobile.CX.Maui.Services.RestApis;
using Refit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Maui.Services.Providers;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Cache;

namespace OBDATEC.Mobile.CX.Maui.Services.Favorite;

using Location = OBDATEC.Mobile.CX.Dtos.Location;

public class FavoritesService : BaseService, IFavoritesService
{
    /// <summary>
    /// Refit-backed client for the favorites endpoints; every remote read and write in this class
    /// goes through it.
    /// </summary>
    private readonly IFavoritesApi favoritesApi;
    /// <summary>
    /// Favorite meal lists written to the local cache are kept for 30 days; the shared-favorite
    /// entries are stored without this lifetime argument.
    /// </summary>
    private static readonly TimeSpan FavoriteOrdersCacheTime = TimeSpan.FromDays(30);
    private static readonly TimeSpan FavoriteLocationsCacheTime = TimeSpan.FromDays(30);
    /// <summary>
    /// Upper bound checked by CheckIfAMealCanBeFavoritedAsync against the cached meal count only.
    /// </summary>
    private const int MaxFavoriteMeals = 12;
    private const string FavoriteOrdersCacheKey = "FavoriteOrders";
    /// <summary>
    /// Prefix for per-link cache keys built by GetSharedFavoriteCacheKey.
    /// </summary>
    private const string SharedFavoriteOrdersCacheKey = "SharedFavoriteOrders";
    private const string FavoriteLocationsCacheKey = "FavoriteLocations";
    private const string FavoriteReminderEnabledCacheKey = "FavoriteReminderEnabled";
    /// <summary>
    /// Static, so the flag is shared by every FavoritesService instance. It is set by writes that
    /// cannot patch the cached meal list and cleared only in GetFavoriteMealsRemoteAsync.
    /// </summary>
    private static bool staleCache = false;

    public FavoritesService(IFavoritesApi favoritesApi)
    {
        this.favoritesApi = favoritesApi;
    }

    public async Task<UserMealInfo> GetFavoriteMealAsync(long id)
    {
        // Runs before the try block, so a connectivity failure is thrown to the caller and never
        // reaches the retry path.
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        UserMealInfo favoriteOrder = null;
        try
        {
            favoriteOrder = await favoritesApi.GetFavoriteMealAsync(id).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            // The retry calls this method again from its start, including the connectivity check;
            // the fetched meal is not written to the cache.
            favoriteOrder = await GetFavoriteMealAsync(id).ConfigureAwait(false);
        }

        return favoriteOrder;
    }

    public async Task<List<MealInfo>> GetFavoriteMealsAsync(bool fromCache)
    {
        List<MealInfo> favoriteOrders = null;

        if (fromCache)
        {
            favoriteOrders = await GetFavoriteMealsLocalAsync().ConfigureAwait(false);
        }
        else
        {
            favoriteOrders = await GetFavoriteMealsRemoteAsync().ConfigureAwait(false);
        }
        // Never returns null: a null result from either source becomes an empty list.
        return favoriteOrders ?? new List<MealInfo>();
    }

    public bool HasStaleCache()
    {
        return staleCache;
    }

    /// <summary>
    /// Saves a full meal on the server, updating it when it already has an Id and creating it
    /// otherwise, then mirrors the change into the cached list.
    /// </summary>
    public async Task<UserMealInfo> FavoriteMealAsync(UserMeal meal)
    {
        if (meal == null)
        {
            throw new ArgumentNullException(nameof(meal));
        }

        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        UserMealInfo favorite = null;
        try
        {
            favorite = !string.IsNullOrWhiteSpace(meal.Id)
                ? await favoritesApi.UpdateMealAsync(meal.Id, meal).ConfigureAwait(false)
                : await favoritesApi.CreateMealAsync(meal).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            // Returns the result of the repeated call directly, so the cache update below runs
            // only once, in the call that succeeds.
            return await FavoriteMealAsync(meal).ConfigureAwait(false);
        }

        if (favorite != null)
        {
            // A freshly built list comes back from the cache each time, so the edits below take
            // effect only once the list is written back under the same key.
            var favoriteOrders = await GetFavoriteMealsLocalAsync().ConfigureAwait(false);
            var existingFavorite = favoriteOrders.FindIndex(x => x.Id == favorite.Id);
            if (existingFavorite >= 0)
            {
                // Item count is the total quantity over all recipes, e.g. recipes with quantities
                // 2 and 3 give 5.
                favoriteOrders[existingFavorite].ItemCount =
                    favorite.Recipes.Sum(x => x.Quantity);
                favoriteOrders[existingFavorite].LocationName = favorite.Location.NickName;
                favoriteOrders[existingFavorite].PickupType = favorite.PickupType;
                await LocalCache.InsertObjectAsync(
                    FavoriteOrdersCacheKey,
                    favoriteOrders,
                    FavoriteOrdersCacheTime).ConfigureAwait(false);
            }
            else
            {
                // A meal the cached list does not contain, such as a newly created one, is not
                // added here; the flag tells callers that a remote reload is needed.
                staleCache = true;
            }
        }

        return favorite;
    }

    /// <summary>
    /// Favorites a meal from an existing order under the given name. The cache is not updated, so
    /// the flag is raised instead.
    /// </summary>
    public async Task FavoriteMealAsync(string orderId, string name)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            // Set before the API call, so it stays raised even if the call throws.
            staleCache = true;
            // Wraps the name in double quotes, e.g. Lunch is sent as "Lunch".
            var formattedName = $"\"{name}\"";
            await favoritesApi.FavoriteOrderMealAsync(orderId, formattedName).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            await FavoriteMealAsync(orderId, name).ConfigureAwait(false);
        }
    }

    public async Task RenameFavoriteMealAsync(string mealId, string name)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            // As when favoriting from an order, the cached list is not renamed here; only the
            // stale flag signals the change.
            staleCache = true;
            var formattedName = $"\"{name}\"";
            await favoritesApi.RenameMealAsync(mealId, formattedName).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            await RenameFavoriteMealAsync(mealId, name).ConfigureAwait(false);
        }
    }

    public async Task UnfavoriteMealAsync(string id)
    {
        // Empty or whitespace ids are rejected too, though the exception type is
        // ArgumentNullException.
        if (string.IsNullOrWhiteSpace(id))
        {
            throw new ArgumentNullException(nameof(id));
        }

        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            await favoritesApi.DeleteMealAsync(id).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            // After a successful repeat, the cache removal below runs in both the inner and the
            // outer call; RemoveAll on an id already removed changes nothing.
            await UnfavoriteMealAsync(id).ConfigureAwait(false);
        }

        var favoriteOrders = await GetFavoriteMealsLocalAsync().ConfigureAwait(false);
        favoriteOrders.RemoveAll(x => x.Id == id);
        await LocalCache.InsertObjectAsync(
            FavoriteOrdersCacheKey,
            favoriteOrders,
            FavoriteOrdersCacheTime).ConfigureAwait(false);
    }

    /// <summary>
    /// Sends the new order to the server, then reorders the cached meals to match and renumbers
    /// their Sort values from 0.
    /// </summary>
    public async Task SortFavoritesMealsAsync(params string[] favoriteMealIdsSorted)
    {
        if (favoriteMealIdsSorted == null)
        {
            throw new ArgumentNullException(nameof(favoriteMealIdsSorted));
        }

        if (favoriteMealIdsSorted.Length == 0)
        {
            // An empty array returns without calling the server or touching the cache.
            return;
        }

        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            await favoritesApi.SortFavoritesAsync(favoriteMealIdsSorted).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            await SortFavoritesMealsAsync(favoriteMealIdsSorted).ConfigureAwait(false);
        }

        // Array.IndexOf returns -1 for cached meals missing from the array, so they move to the
        // front. OrderBy keeps their relative order. Example: ids [b, a] with cached [a, b, c]
        // gives c, b, a with Sort 0, 1, 2.
        var favoriteOrders = (await GetFavoriteMealsLocalAsync().ConfigureAwait(false))
            .OrderBy(m => Array.IndexOf(favoriteMealIdsSorted, m.Id))
            .Select((m, index) => { m.Sort = index; return m; })
            .ToList();

        await LocalCache.InsertObjectAsync(
            FavoriteOrdersCacheKey,
            favoriteOrders,
            FavoriteOrdersCacheTime).ConfigureAwait(false);
    }

    /// <summary>
    /// Uses only the cached list, so the answer depends on how recent the last remote fetch or
    /// local patch was; 11 cached meals give true, 12 give false.
    /// </summary>
    public async Task<bool> CheckIfAMealCanBeFavoritedAsync()
    {
        var favoriteOrders = await GetFavoriteMealsLocalAsync().ConfigureAwait(false);
        return favoriteOrders.Count < MaxFavoriteMeals;
    }

    public async Task DisableFavoriteMealReminderAsync()
    {
        // Stores true under this key. CheckIfFavoriteMealReminderIsDisabledAsync returns that
        // stored value, so after this call it reports true.
        await LocalCache.InsertObjectAsync(FavoriteReminderEnabledCacheKey, true)
            .ConfigureAwait(false);
    }

    public async Task<bool> CheckIfFavoriteMealReminderIsDisabledAsync()
    {
        // With nothing stored, the fetch delegate supplies false, meaning the reminder counts as
        // not disabled.
        return await LocalCache
            .GetOrFetchObjectAsync(FavoriteReminderEnabledCacheKey, () => Task.FromResult(false))
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Adds the location to the cache before the server call so readers see it at once; on failure
    /// the earlier list is restored before the retry adds it again.
    /// </summary>
    public async Task FavoriteLocationAsync(Location location)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        var cachedLocations = (await GetFavoriteLocationsLocalAsync().ConfigureAwait(false))
            .ToList();
        // A second copy is made so that cachedLocations stays the unmodified snapshot used for the
        // rollback.
        var locations = cachedLocations.ToList();
        locations.Add(location);
        await LocalCache.InsertObjectAsync(
            FavoriteLocationsCacheKey,
            locations,
            FavoriteLocationsCacheTime).ConfigureAwait(false);

        try
        {
            await favoritesApi.AddFavoriteLocationAsync(location.Id).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            // The rollback runs before HandleApiExceptionAsync, so the cache is back to its old
            // contents even if that handler throws.
            await LocalCache.InsertObjectAsync(
                FavoriteLocationsCacheKey,
                cachedLocations,
                FavoriteLocationsCacheTime).ConfigureAwait(false);
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            await FavoriteLocationAsync(location).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Mirrors FavoriteLocationAsync: it removes the location locally first, then restores the
    /// snapshot if the server call throws and tries again.
    /// </summary>
    public async Task UnfavoriteLocationAsync(int locationId)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        var cachedLocations = await GetFavoriteLocationsLocalAsync().ConfigureAwait(false);
        var locations = cachedLocations.ToList();
        locations.RemoveAll(x => x.Id == locationId);
        await LocalCache.InsertObjectAsync(
            FavoriteLocationsCacheKey,
            locations,
            FavoriteLocationsCacheTime).ConfigureAwait(false);

        try
        {
            await favoritesApi.RemoveFavoriteLocationAsync(locationId).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await LocalCache.InsertObjectAsync(
                FavoriteLocationsCacheKey,
                cachedLocations,
                FavoriteLocationsCacheTime).ConfigureAwait(false);
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            await UnfavoriteLocationAsync(locationId).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Reads the cached meal list, using an empty sequence when the key is missing and an empty
    /// list when the stored value is null. Callers get a new list they may change freely.
    /// </summary>
    private async Task<List<MealInfo>> GetFavoriteMealsLocalAsync()
    {
        var favoriteOrders = await LocalCache.GetOrFetchObjectAsync(
            FavoriteOrdersCacheKey,
            () => Task.FromResult(Enumerable.Empty<MealInfo>())).ConfigureAwait(false);

        return favoriteOrders?.ToList() ?? new List<MealInfo>();
    }

    /// <summary>
    /// Loads the full meal list from the server and replaces the cached list with it, which is the
    /// only place the stale flag is cleared.
    /// </summary>
    private async Task<List<MealInfo>> GetFavoriteMealsRemoteAsync()
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        IEnumerable<MealInfo> result = null;
        try
        {
            result = await favoritesApi.GetFavoriteMealsAsync().ConfigureAwait(false);
            await LocalCache.InsertObjectAsync(
                FavoriteOrdersCacheKey,
                result,
                FavoriteOrdersCacheTime).ConfigureAwait(false);
            staleCache = false;
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            result = await GetFavoriteMealsRemoteAsync().ConfigureAwait(false);
        }
        return result?.ToList() ?? new List<MealInfo>();
    }

    /// <summary>
    /// Same cache read pattern as for meals: a missing key or a null value gives an empty list.
    /// </summary>
    public async Task<List<Location>> GetFavoriteLocationsLocalAsync()
    {
        var favoriteLocations = await LocalCache.GetOrFetchObjectAsync(
            FavoriteLocationsCacheKey,
            () => Task.FromResult(Enumerable.Empty<Location>())).ConfigureAwait(false);

        return favoriteLocations?.ToList() ?? new List<Location>();
    }

    /// <summary>
    /// Fetches favorite locations relative to a float origin and replaces the cached list. A 404
    /// response counts as having no favorites and caches an empty list instead of retrying.
    /// </summary>
    public async Task<List<Location>> GetFavoriteLocationsRemoteAsync(float originLat, float originLng)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        IEnumerable<Location> result = null;
        try
        {
            result = await favoritesApi.GetFavoriteLocationsAsync(originLat, originLng).ConfigureAwait(false);
            await LocalCache.InsertObjectAsync(
                FavoriteLocationsCacheKey,
                result,
                FavoriteLocationsCacheTime).ConfigureAwait(false);
        }
        catch (ApiException ex)
        {
            // Only NotFound is treated as a valid empty answer; any other API status goes through
            // the handler and a repeated call.
            if (ex.StatusCode == HttpStatusCode.NotFound)
            {
                result = new List<Location>();
                await LocalCache.InsertObjectAsync(
                FavoriteLocationsCacheKey,
                result,
                FavoriteLocationsCacheTime).ConfigureAwait(false);
            }
            else
            {
                await HandleApiExceptionAsync(ex).ConfigureAwait(false);
                result = await GetFavoriteLocationsRemoteAsync(originLat, originLng).ConfigureAwait(false);
            }
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            result = await GetFavoriteLocationsRemoteAsync(originLat, originLng).ConfigureAwait(false);
        }
        return result?.ToList() ?? new List<Location>();
    }

    /// <summary>
    /// Same flow as the float overload, with double coordinates passed to the API and to its own
    /// retry.
    /// </summary>
    public async Task<List<Location>> GetFavoriteLocationsRemoteAsync(double originLat, double originLng)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        IEnumerable<Location> result = null;
        try
        {
            result = await favoritesApi.GetFavoriteLocationsAsync(originLat, originLng).ConfigureAwait(false);
            await LocalCache.InsertObjectAsync(
                FavoriteLocationsCacheKey,
                result,
                FavoriteLocationsCacheTime).ConfigureAwait(false);
        }
        catch (ApiException ex)
        {
            if (ex.StatusCode == HttpStatusCode.NotFound)
            {
                result = new List<Location>();
                await LocalCache.InsertObjectAsync(
                FavoriteLocationsCacheKey,
                result,
                FavoriteLocationsCacheTime).ConfigureAwait(false);
            }
            else
            {
                await HandleApiExceptionAsync(ex).ConfigureAwait(false);
                result = await GetFavoriteLocationsRemoteAsync(originLat, originLng).ConfigureAwait(false);
            }
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            result = await GetFavoriteLocationsRemoteAsync(originLat, originLng).ConfigureAwait(false);
        }
        return result?.ToList() ?? new List<Location>();
    }

    /// <summary>
    /// Same 404-as-empty and retry flow, but the list comes from the zip-code endpoint with no
    /// coordinates.
    /// </summary>
    public async Task<List<Location>> GetFavoriteLocationsRemoteAsync()
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        IEnumerable<Location> result = null;
        try
        {
            result = await favoritesApi.GetFavoriteLocationsByZipCodeAsync().ConfigureAwait(false);
            await LocalCache.InsertObjectAsync(
                FavoriteLocationsCacheKey,
                result,
                FavoriteLocationsCacheTime).ConfigureAwait(false);
        }
        catch (ApiException ex)
        {
            if (ex.StatusCode == HttpStatusCode.NotFound)
            {
                result = new List<Location>();
                await LocalCache.InsertObjectAsync(
                FavoriteLocationsCacheKey,
                result,
                FavoriteLocationsCacheTime).ConfigureAwait(false);
            }
            else
            {
                await HandleApiExceptionAsync(ex).ConfigureAwait(false);
                result = await GetFavoriteLocationsRemoteAsync().ConfigureAwait(false);
            }
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            result = await GetFavoriteLocationsRemoteAsync().ConfigureAwait(false);
        }
        return result?.ToList() ?? new List<Location>();
    }

    /// <summary>
    /// Tries the cache first and treats any exception from that path as a miss. It then asks the
    /// server and finally falls back to an empty UserMealInfo, so the result is never null.
    /// </summary>
    public async Task<UserMealInfo> GetSharedFavoriteAsync(string guid)
    {
        UserMealInfo favorite = null;
        try
        {
            favorite = await GetSharedFavoriteAsync(guid, true);
        }
        catch
        {
            favorite = null;
        }

        if (favorite == null)
            favorite = await GetSharedFavoriteAsync(guid, false);

        if (favorite == null)
            favorite = new UserMealInfo();

        return favorite;
    }

    public async Task<UserMealInfo> GetSharedFavoriteAsync(string guid, bool fromCache)
    {
        UserMealInfo favoriteOrder = null;

        if (fromCache)
        {
            favoriteOrder = await GetSharedFavoriteLocalAsync(guid).ConfigureAwait(false);
        }
        else
        {
            favoriteOrder = await GetSharedFavoriteRemoteAsync(guid).ConfigureAwait(false);
        }
        return favoriteOrder;
    }

    /// <summary>
    /// Puts the meal at the front of a copy of the cached list and returns it. The cache itself is
    /// not updated.
    /// </summary>
    public async Task<List<MealInfo>> MakeFavoriteMealsAsync(MealInfo mealInfo)
    {
        var favoriteOrders = await GetFavoriteMealsLocalAsync().ConfigureAwait(false);
        favoriteOrders?.Insert(0, mealInfo);
        return favoriteOrders;
    }

    private async Task<UserMealInfo> GetSharedFavoriteRemoteAsync(string guid)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        UserMealInfo favorite = null;
        try
        {
            // Looks up a shared favorite by the link's guid.
            favorite = await favoritesApi.GetFavoriteMealFromDeeplinkAsync(guid).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            await GetSharedFavoriteRemoteAsync(guid).ConfigureAwait(false);
        }

        if (favorite != null)
        {
            // Caches a successful result per guid, so later cache-first lookups for the same link
            // can be served without the server.
            await LocalCache.InsertObjectAsync(
                GetSharedFavoriteCacheKey(guid),
                favorite).ConfigureAwait(false);
        }
        else
        {
            // A null answer from the server falls back to whatever was cached earlier for this
            // guid.
            favorite = await GetSharedFavoriteLocalAsync(guid).ConfigureAwait(false);
        }
        return favorite;
    }

    private string GetSharedFavoriteCacheKey(string guid)
    {
        // For example, guid abc gives the key SharedFavoriteOrders|abc, which keeps each shared
        // link in its own cache entry.
        return $"{SharedFavoriteOrdersCacheKey}|{guid}";
    }

    private async Task<UserMealInfo> GetSharedFavoriteLocalAsync(string guid)
    {
        // With nothing cached for the key, the fetch delegate yields null, which
        // GetSharedFavoriteAsync treats as a miss.
        return await LocalCache.GetOrFetchObjectAsync(
            GetSharedFavoriteCacheKey(guid),
            () => Task.FromResult<UserMealInfo>(null)).ConfigureAwait(false);
    }
}
