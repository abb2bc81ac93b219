/*
 * Wraps the locations REST API, the device geolocation provider and a local object cache behind
 * one service for searching locations, getting pickup time ranges, distances, address validation,
 * check-in options, search recipes and amenities; it also holds a fixed table of U.S. states. Each
 * remote method first awaits the base class connectivity check. It then calls one locationApi
 * method inside a try whose catch passes the exception to HandleApiExceptionAsync, and if that
 * returns normally the method returns null. The many SearchAsync overloads differ by text query or
 * coordinates, optional origin, amenities, count and closed-unit flag; several fix the radius at
 * 30 miles. Amenities and search recipes come either from LocalCache or from the API, where a
 * remote read retries and refreshes the cache.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Base;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Geolocation;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Permission;
using OBDATEC.Mobile.CX.Maui.Services.RestApis;

namespace OBDATEC.Mobile.CX.Maui.Services.Location;

public class LocationsService : BaseService, ILocationsService
{
    #region Fields

    /// <summary>
    /// One fixed key for the search recipes cache, shared by every location: a cached read returns
    /// whatever the last successful remote fetch stored, whatever locationId the caller passes.
    /// </summary>
    private const string SearchRecipesCacheKey = "SearchRecipesCacheKey";
    /// <summary>
    /// Counts retries after the first attempt, so the remote loops below make at most 1 + 3 = 4
    /// calls, with attempt running 0 through 3 inclusive.
    /// </summary>
    private static readonly int NUMBER_OF_RETRIES = 3;
    private readonly ILocationPermissionProvider locationPermission;
    private readonly IGeolocationProvider geolocation;
    private readonly ILocationsApi locationApi;

    /// <summary>
    /// Static table of the 50 states plus the District of Columbia: 51 entries in alphabetical
    /// order of name, with Ids 1 to 51 in list order. It is shared by all instances and searched
    /// linearly by GetState.
    /// </summary>
    private static List<StateInfo> StateList = new List<StateInfo>()
    {
        new StateInfo()
        {
            Id = 1,
            Abreviation = "AL",
            Name = "Alabama"
        },
        new StateInfo()
        {
            Id = 2,
            Abreviation = "AK",
            Name = "Alaska"
        },
        new StateInfo()
        {
            Id = 3,
            Abreviation = "AZ",
            Name = "Arizona"
        },
        new StateInfo()
        {
            Id = 4,
            Abreviation = "AR",
            Name = "Arkansas"
        },
        new StateInfo()
        {
            Id = 5,
            Abreviation = "CA",
            Name = "California"
        },
        new StateInfo()
        {
            Id = 6,
            Abreviation = "CO",
            Name = "Colorado"
        },
        new StateInfo()
        {
            Id = 7,
            Abreviation = "CT",
            Name = "Connecticut"
        },
        new StateInfo()
        {
            Id = 8,
            Abreviation = "DE",
            Name = "Delaware"
        },
        new StateInfo()
        {
            Id = 9,
            Abreviation = "DC",
            Name = "District Of Columbia"
        },
        new StateInfo()
        {
            Id = 10,
            Abreviation = "FL",
            Name = "Florida"
        },
        new StateInfo()
        {
            Id = 11,
            Abreviation = "GA",
            Name = "Georgia"
        },
        new StateInfo()
        {
            Id = 12,
            Abreviation = "HI",
            Name = "Hawaii"
        },
        new StateInfo()
        {
            Id = 13,
            Abreviation = "ID",
            Name = "Idaho"
        },
        new StateInfo()
        {
            Id = 14,
            Abreviation = "IL",
            Name = "Illinois"
        },
        new StateInfo()
        {
            Id = 15,
            Abreviation = "IN",
            Name = "Indiana"
        },
        new StateInfo()
        {
            Id = 16,
            Abreviation = "IA",
            Name = "Iowa"
        },
        new StateInfo()
        {
            Id = 17,
            Abreviation = "KS",
            Name = "Kansas"
        },
        new StateInfo()
        {
            Id = 18,
            Abreviation = "KY",
            Name = "Kentucky"
        },
        new StateInfo()
        {
            Id = 19,
            Abreviation = "LA",
            Name = "Louisiana"
        },
        new StateInfo()
        {
            Id = 20,
            Abreviation = "ME",
            Name = "Maine"
        },
        new StateInfo()
        {
            Id = 21,
            Abreviation = "MD",
            Name = "Maryland"
        },
        new StateInfo()
        {
            Id = 22,
            Abreviation = "MA",
            Name = "Massachusetts"
        },
        new StateInfo()
        {
            Id = 23,
            Abreviation = "MI",
            Name = "Michigan"
        },
        new StateInfo()
        {
            Id = 24,
            Abreviation = "MN",
            Name = "Minnesota"
        },
        new StateInfo()
        {
            Id = 25,
            Abreviation = "MS",
            Name = "Mississippi"
        },
        new StateInfo()
        {
            Id = 26,
            Abreviation = "MO",
            Name = "Missouri"
        },
        new StateInfo()
        {
            Id = 27,
            Abreviation = "MT",
            Name = "Montana"
        },
        new StateInfo()
        {
            Id = 28,
            Abreviation = "NE",
            Name = "Nebraska"
        },
        new StateInfo()
        {
            Id = 29,
            Abreviation = "NV",
            Name = "Nevada"
        },
        new StateInfo()
        {
            Id = 30,
            Abreviation = "NH",
            Name = "New Hampshire"
        },
        new StateInfo()
        {
            Id = 31,
            Abreviation = "NJ",
            Name = "New Jersey"
        },
        new StateInfo()
        {
            Id = 32,
            Abreviation = "NM",
            Name = "New Mexico"
        },
        new StateInfo()
        {
            Id = 33,
            Abreviation = "NY",
            Name = "New York"
        },
        new StateInfo()
        {
            Id = 34,
            Abreviation = "NC",
            Name = "North Carolina"
        },
        new StateInfo()
        {
            Id = 35,
            Abreviation = "ND",
            Name = "North Dakota"
        },
        new StateInfo()
        {
            Id = 36,
            Abreviation = "OH",
            Name = "Ohio"
        },
        new StateInfo()
        {
            Id = 37,
            Abreviation = "OK",
            Name = "Oklahoma"
        },
        new StateInfo()
        {
            Id = 38,
            Abreviation = "OR",
            Name = "Oregon"
        },
        new StateInfo()
        {
            Id = 39,
            Abreviation = "PA",
            Name = "Pennsylvania"
        },
        new StateInfo()
        {
            Id = 40,
            Abreviation = "RI",
            Name = "Rhode Island"
        },
        new StateInfo()
        {
            Id = 41,
            Abreviation = "SC",
            Name = "South Carolina"
        },
        new StateInfo()
        {
            Id = 42,
            Abreviation = "SD",
            Name = "South Dakota"
        },
        new StateInfo()
        {
            Id = 43,
            Abreviation = "TN",
            Name = "Tennessee"
        },
        new StateInfo()
        {
            Id = 44,
            Abreviation = "TX",
            Name = "Texas"
        },
        new StateInfo()
        {
            Id = 45,
            Abreviation = "UT",
            Name = "Utah"
        },
        new StateInfo()
        {
            Id = 46,
            Abreviation = "VT",
            Name = "Vermont"
        },
        new StateInfo()
        {
            Id = 47,
            Abreviation = "VA",
            Name = "Virginia"
        },
        new StateInfo()
        {
            Id = 48,
            Abreviation = "WA",
            Name = "Washington"
        },
        new StateInfo()
        {
            Id = 49,
            Abreviation = "WV",
            Name = "West Virginia"
        },
        new StateInfo()
        {
            Id = 50,
            Abreviation = "WI",
            Name = "Wisconsin"
        },
        new StateInfo()
        {
            Id = 51,
            Abreviation = "WY",
            Name = "Wyoming"
        },
    };
    #endregion

    #region Constructor

    /// <summary>
    /// Only stores the injected providers; nothing is called here, so construction touches neither
    /// the network nor the cache.
    /// </summary>
    public LocationsService(
        ILocationPermissionProvider locationPermission,
        IGeolocationProvider geolocation,
        ILocationsApi locationApi)
    {
        this.locationApi = locationApi;
        this.locationPermission = locationPermission;
        this.geolocation = geolocation;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Reads a location stored earlier by CacheLocationAsync under the same key. The fetch delegate
    /// supplies null on a miss, and any cache exception is also turned into null, so callers must
    /// treat null as both "not cached" and "cache failed".
    /// </summary>
    public async Task<Dtos.Location> GetLocationFromCacheAsync(string cacheKey)
    {
        try
        {
            return await LocalCache.GetOrFetchObjectAsync<Dtos.Location>(cacheKey, () =>
            {
                return Task.FromResult<Dtos.Location>(null);
            }).ConfigureAwait(false);
        }
        catch
        {
            return null;
        }
    }

    public async Task CacheLocationAsync(string cacheKey, Dtos.Location location)
    {
        try
        {
            // A null location is skipped rather than written, so an earlier value under the key
            // stays in place.
            if (location == null) return;
            await LocalCache.InsertObjectAsync(cacheKey, location)
                .ConfigureAwait(false);
        }
        catch
        {
            // ignored
        }
    }

    /// <summary>
    /// Defaults to a 25-mile radius and forwards to the overload below with count set to null.
    /// </summary>
    public Task<LocationListResponse> SearchAsync(string q, int miles = 25)
    {
        return SearchAsync(q, miles, null);
    }

    /// <summary>
    /// Same pattern as every remote call here. The connectivity check runs outside the try, so
    /// whatever it throws reaches the caller, while API exceptions go to HandleApiExceptionAsync;
    /// if that returns normally, the initial null is returned.
    /// </summary>
    public async Task<LocationListResponse> SearchAsync(string q, int miles, int? count)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        LocationListResponse locations = null;

        try
        {
            locations = await locationApi.SearchByQueryAsync(q, miles, count).ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            await HandleApiExceptionAsync(exception).ConfigureAwait(false);
        }

        return locations;
    }

    /// <summary>
    /// Adds the showClosedUnit flag to the overload above. It is otherwise identical, including the
    /// null result after a handled failure.
    /// </summary>
    public async Task<LocationListResponse> SearchAsync(string q, int miles, int? count, bool? showClosedUnit)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        LocationListResponse locations = null;

        try
        {
            locations = await locationApi.SearchByQueryAsync(q, miles, count, showClosedUnit).ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            await HandleApiExceptionAsync(exception).ConfigureAwait(false);
        }

        return locations;
    }

    /// <summary>
    /// EncodeAmenities flattens the amenities into one comma-separated string before the call, and
    /// a null list is sent as an empty string.
    /// </summary>
    public async Task<LocationListResponse> SearchAsync(string q, int miles, IEnumerable<string> amenities, int? count, bool? showClosedUnit)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        LocationListResponse locations = null;

        try
        {
            locations = await locationApi.SearchByQueryAsync(q, miles, EncodeAmenities(amenities), count, showClosedUnit).ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            await HandleApiExceptionAsync(exception).ConfigureAwait(false);
        }

        return locations;
    }

    /// <summary>
    /// No connectivity check here: the position comes from the device geolocation provider, given a
    /// 5-second limit, and its nullable result is returned as is.
    /// </summary>
    public Task<GeoCoordinate?> GetCurrentLocationAsync()
    {
        return geolocation.GetCurrentLocationAsync(TimeSpan.FromSeconds(5));
    }

    /// <summary>
    /// Gets coordinates from the locations API rather than from the device. If
    /// HandleApiExceptionAsync returns, control falls through to the null at the end.
    /// </summary>
    public async Task<GeoCoordinate?> GetLocationByIPAddressAsync()
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            return await locationApi.GetGeoCoordinates().ConfigureAwait(false);
        }
        catch (Exception e)
        {
            await HandleApiExceptionAsync(e).ConfigureAwait(false);
        }

        return null;
    }

    /// <summary>
    /// Query plus amenities with no radius parameter: the radius is fixed at 30 miles, not the
    /// 25-mile default of the query-only overload.
    /// </summary>
    public async Task<LocationListResponse> SearchAsync(string q, IEnumerable<string> amenities)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        const int maxSearchDistance = 30;

        LocationListResponse locations = null;

        try
        {
            locations = await locationApi.SearchByQueryAndAmenitiesAsync(q, maxSearchDistance, EncodeAmenities(amenities)).ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            await HandleApiExceptionAsync(exception).ConfigureAwait(false);
        }

        return locations;
    }

    /// <summary>
    /// Joins with commas and no spaces, e.g. ["wifi", "parking"] gives "wifi,parking". Both a null
    /// and an empty sequence give an empty string, so the two look the same to the API.
    /// </summary>
    private string EncodeAmenities(IEnumerable<string> amenities)
    {
        return amenities != null ? string.Join(",", amenities) : "";
    }

    /// <summary>
    /// Searches a text query around an explicit origin point within the given radius; no amenities
    /// or count are sent.
    /// </summary>
    public async Task<LocationListResponse> SearchAsync(
        string q,
        double originLatitude,
        double originLongitude,
        int miles)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        LocationListResponse locations = null;

        try
        {
            locations = await locationApi.SearchByOriginAsync(q, originLatitude, originLongitude, miles).ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            await HandleApiExceptionAsync(exception).ConfigureAwait(false);
        }

        return locations;
    }

    /// <summary>
    /// Forwards with count set to null, so the fixed 30-mile radius of the next overload applies.
    /// </summary>
    public Task<LocationListResponse> SearchAsync(
        string q,
        double originLatitude,
        double originLongitude,
        IEnumerable<string> amenities)
    {
        return SearchAsync(q, originLatitude, originLongitude, amenities, null);
    }

    public async Task<LocationListResponse> SearchAsync(
        string q,
        double originLatitude,
        double originLongitude,
        IEnumerable<string> amenities,
        int? count)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        // The radius is fixed at 30 miles here, so callers cannot widen it through this overload.
        const int maxSearchDistance = 30;

        LocationListResponse locations = null;

        try
        {
            locations = await locationApi.SearchByOriginAndAmenitiesAsync(q, originLatitude, originLongitude, maxSearchDistance, EncodeAmenities(amenities), count).ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            await HandleApiExceptionAsync(exception).ConfigureAwait(false);
        }

        return locations;
    }

    /// <summary>
    /// Forwards with count and showClosedUnit both null.
    /// </summary>
    public Task<LocationListResponse> SearchAsync(
        double latitude,
        double longitude,
        int miles)
    {
        return SearchAsync(latitude, longitude, miles, null, null);
    }

    /// <summary>
    /// Coordinate search without a text query; latitude and longitude go to the API with no range
    /// check in this method.
    /// </summary>
    public async Task<LocationListResponse> SearchAsync(
        double latitude,
        double longitude,
        int miles,
        int? count,
        bool? showClosedUnit)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        LocationListResponse locations = null;

        try
        {
            locations = await locationApi.SearchByGeocodeAsync(latitude, longitude, miles, count, showClosedUnit).ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            await HandleApiExceptionAsync(exception).ConfigureAwait(false);
        }

        return locations;
    }

    public async Task<LocationListResponse> SearchAsync(
        double latitude,
        double longitude,
        int miles,
        IEnumerable<string> amenities,
        int? count,
        bool? showClosedUnit)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        LocationListResponse locations = null;

        try
        {
            locations = await locationApi.SearchByGeocodeAndAmenitiesAsync(latitude, longitude, miles, EncodeAmenities(amenities), count, showClosedUnit).ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            await HandleApiExceptionAsync(exception).ConfigureAwait(false);
        }

        return locations;
    }

    /// <summary>
    /// This body has no connectivity check of its own; the check runs in the six-argument overload
    /// it calls. That call uses a fixed 30-mile radius, with count and showClosedUnit set to null.
    /// </summary>
    public Task<LocationListResponse> SearchAsync(
        double latitude,
        double longitude,
        IEnumerable<string> amenities)
    {
        const int maxSearchDistance = 30;

        return SearchAsync(latitude, longitude, maxSearchDistance, amenities, null, null);
    }
    /// <summary>
    /// Takes two coordinate pairs, the search point and a separate origin, and forwards both
    /// unchanged together with the radius.
    /// </summary>
    public async Task<LocationListResponse> SearchAsync(
        double latitude,
        double longitude,
        double originLatitude,
        double originLongitude,
        int miles)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        LocationListResponse locations = null;

        try
        {
            locations = await locationApi.SearchByGeocodeWithOriginAsync(latitude, longitude, originLatitude,
                originLongitude, miles).ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            await HandleApiExceptionAsync(exception).ConfigureAwait(false);
        }

        return locations;
    }

    /// <summary>
    /// Same as the overload above, plus the comma-joined amenities.
    /// </summary>
    public async Task<LocationListResponse> SearchAsync(
        double latitude,
        double longitude,
        double originLatitude,
        double originLongitude,
        int miles,
        IEnumerable<string> amenities)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        LocationListResponse locations = null;

        try
        {
            locations = await locationApi.SearchByGeocodeWithOriginAndAmenitiesAsync(latitude, longitude, originLatitude,
                originLongitude, miles, EncodeAmenities(amenities)).ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            await HandleApiExceptionAsync(exception).ConfigureAwait(false);
        }

        return locations;
    }
    /// <summary>
    /// targetTimezone is passed to the API unchanged. A null result means either the API returned
    /// null or a failure was handled.
    /// </summary>
    public async Task<Dtos.Location> GetNearestLocationAsync(double latitude, double longitude, string targetTimezone)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        Dtos.Location nearestLocation = null;

        try
        {
            nearestLocation = await locationApi.GetNearestLocation(latitude, longitude, targetTimezone).ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            await HandleApiExceptionAsync(exception).ConfigureAwait(false);
        }

        return nearestLocation;
    }
    /// <summary>
    /// The order subtotal is sent as the amount and falls back to 0 when the chain
    /// orderTotal?.Subtotal?.Amount yields null. The pickup type enum is cast to its integer value,
    /// or sent as null when unset.
    /// </summary>
    public async Task<List<PickupTimeRange>> GetPickupTimeRangesAsync(long locationId, OrderLineItems orderTotal = null, PickupType? selectedPickupType = null, bool isImmediate = true)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        List<PickupTimeRange> pickupTimeRanges = null;

        try
        {
            pickupTimeRanges = await locationApi.GetPickupTimeRanges(
                    locationId,
                    orderTotal?.Subtotal?.Amount ?? 0,
                    selectedPickupType.HasValue ? (int?)selectedPickupType.Value : null, isImmediate)
                .ConfigureAwait(false);
            // Only the first range flagged IsImmediate gets a formatted DisplayTimeRange, and the
            // other ranges keep what the API sent. The list is assigned before this step, so if
            // formatting throws, the fetched list is still returned once HandleApiExceptionAsync
            // returns.
            var immediateTime = pickupTimeRanges?.FirstOrDefault(x => x.IsImmediate);
            if (immediateTime != null) immediateTime.DisplayTimeRange = PickupTimeHelper.FormatPickupTimeRange(immediateTime);

        }
        catch (Exception exception)
        {
            await HandleApiExceptionAsync(exception).ConfigureAwait(false);
        }

        return pickupTimeRanges;
    }

    /// <summary>
    /// Passes the request object through unchanged and returns null after a handled failure.
    /// </summary>
    public async Task<DistanceMatrix> GetDistanceMatrixAsync(DistanceMatrixRequest distanceMatrixRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        DistanceMatrix distanceMatrix = null;

        try
        {
            distanceMatrix = await locationApi.GetDistanceMatrixAsync(distanceMatrixRequest).ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            await HandleApiExceptionAsync(exception).ConfigureAwait(false);
        }

        return distanceMatrix;
    }

    /// <summary>
    /// fromCache picks the local read, which never calls the API, over the remote read, which
    /// retries and refreshes the cache.
    /// </summary>
    public async Task<List<Amenity>> GetAmenitiesAsync(bool fromCache)
    {
        List<Amenity> amenities = null;

        if (fromCache)
        {
            amenities = await GetAmenitiesLocalAsync().ConfigureAwait(false);
        }
        else
        {
            amenities = await GetAmenitiesRemoteAsync().ConfigureAwait(false);
        }

        return amenities;
    }

    /// <summary>
    /// The ids are joined into one comma-separated string, e.g. {12, 7} becomes "12,7", and an
    /// empty array sends an empty string.
    /// </summary>
    public async Task<ExpandedOrderRecipes> GetExpandedChildRecipeByLocationAndRecipeIds(long locationId, int[] recipeIds)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        ExpandedOrderRecipes expandedOrderRecipes = null;
        try
        {
            expandedOrderRecipes = await locationApi.GetExpandedChildRecipeByLocationAndRecipeIds(locationId, string.Join(",", recipeIds)).ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            await HandleApiExceptionAsync(exception).ConfigureAwait(false);
        }
        return expandedOrderRecipes;
    }

    /// <summary>
    /// Matches either the two-letter code or the full name, ignoring case: "tx" and "TEXAS" both
    /// give Id 44. With no match, or a null state, it returns null, because Equals with a null
    /// argument is false.
    /// </summary>
    public StateInfo GetState(string state)
    {
        return GetStates().FirstOrDefault(s =>
            s.Abreviation.Equals(state, StringComparison.OrdinalIgnoreCase) ||
            s.Name.Equals(state, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Returns the shared static list itself, not a copy, so any change a caller makes is seen by
    /// every later GetState and GetStates call.
    /// </summary>
    public List<StateInfo> GetStates()
    {
        return StateList;
    }

    #region Checkin Options

    /// <summary>
    /// Sends the address request as is and returns the API response, or null after a handled
    /// failure.
    /// </summary>
    public async Task<ValidateAddressResponse> GetValidateAddressAsync(ValidateAddressRequest validateAddressRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        ValidateAddressResponse validateAddressResponse = null;

        try
        {
            validateAddressResponse = await locationApi.GetValidateAddressAsync(validateAddressRequest).ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            await HandleApiExceptionAsync(exception).ConfigureAwait(false);
        }

        return validateAddressResponse;
    }

    /// <summary>
    /// Gets check-in options for one location, with the same null-on-handled-failure result as the
    /// other remote calls.
    /// </summary>
    public async Task<CheckInOptions> GetCheckInOptionsAsync(long locationId)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        CheckInOptions checkInOptions = null;

        try
        {
            checkInOptions = await locationApi.GetCheckInOptionsAsync(locationId).ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            await HandleApiExceptionAsync(exception).ConfigureAwait(false);
        }

        return checkInOptions;
    }

    #endregion

    #region SearchRecipes

    /// <summary>
    /// locationId is used only on the remote path; the cached path reads the single shared key and
    /// ignores it.
    /// </summary>
    public async Task<IEnumerable<ParentRecipeInfo>> GetSearchRecipesAsync(bool fromCache, long locationId)
    {
        IEnumerable<ParentRecipeInfo> recipes = null;

        if (fromCache)
        {
            recipes = await GetSearchRecipesLocalAsync().ConfigureAwait(false);
        }
        else
        {
            recipes = await GetGetSearchRecipesRemoteAsync(locationId).ConfigureAwait(false);
        }

        return recipes;
    }

    private async Task<IEnumerable<ParentRecipeInfo>> GetGetSearchRecipesRemoteAsync(long locationId)
    {
        IEnumerable<ParentRecipeInfo> parentRecipes = null;
        // The connectivity check is inside the loop but outside the try. It therefore runs before
        // each attempt, and anything it throws ends the loop and reaches the caller.
        for (var attempt = 0; attempt <= NUMBER_OF_RETRIES; attempt++)
        {
            await ThrowIfNotConnectedAsync().ConfigureAwait(false);
            try
            {
                parentRecipes = await locationApi.GetRecipesAsync(locationId).ConfigureAwait(false);
                // Leaving at once on success keeps the remaining attempts from fetching again.
                break;
            }
            catch (Exception exception)
            {
                await HandleApiExceptionAsync(exception).ConfigureAwait(false);
                // A failed call is retried up to NUMBER_OF_RETRIES times while
                // HandleApiExceptionAsync returns without throwing.
            }
        }

        // Only a non-empty result is cached, so an empty or failed fetch leaves the previous
        // recipes in the cache.
        if (parentRecipes is not null && parentRecipes.Any())
            await UpdateSearchRecipesAtLocalAsync(parentRecipes).ConfigureAwait(false);

        return parentRecipes;
    }

    /// <summary>
    /// Overwrites the single shared entry, which replaces recipes cached for any other location.
    /// </summary>
    private async Task UpdateSearchRecipesAtLocalAsync(IEnumerable<ParentRecipeInfo> parentRecipes)
    {
        await LocalCache.InsertObjectAsync(SearchRecipesCacheKey, parentRecipes).ConfigureAwait(false);
    }

    private async Task<IEnumerable<ParentRecipeInfo>> GetSearchRecipesLocalAsync()
    {
        // On a missing entry the fetch delegate yields an empty sequence, and the result is copied
        // into a List so callers get a materialized collection.
        return (await LocalCache.GetOrFetchObjectAsync<IEnumerable<ParentRecipeInfo>>(SearchRecipesCacheKey,
            () => Task.FromResult(Enumerable.Empty<ParentRecipeInfo>()))
            .ConfigureAwait(false)).ToList() ?? new List<ParentRecipeInfo>();
    }
    #endregion


    private async Task<List<Amenity>> GetAmenitiesLocalAsync()
    {
        // A missing entry yields a new empty list, and a null result from the cache is also
        // replaced by an empty list, so this method never returns null.
        return await LocalCache.GetOrFetchObjectAsync("amenities",
            () => Task.FromResult(new List<Amenity>()))
            .ConfigureAwait(false) ?? new List<Amenity>();
    }

    private async Task<List<Amenity>> GetAmenitiesRemoteAsync()
    {
        List<Amenity> amenities = null;

        // Unlike the recipe loop, no connectivity check runs here. Up to four calls are made, and
        // a success exits the loop at once.
        for (var attempt = 0; attempt <= NUMBER_OF_RETRIES; attempt++)
        {
            try
            {
                amenities = await locationApi.GetAmenities().ConfigureAwait(false);
                break;
            }
            catch (Exception exception)
            {
                await HandleApiExceptionAsync(exception).ConfigureAwait(false);
                // Like the recipe retry, a failed call is retried up to NUMBER_OF_RETRIES times
                // while HandleApiExceptionAsync keeps returning normally.
            }
        }

        // Any non-null list, even an empty one, replaces the cache. If every attempt fails, the
        // last cached amenities are returned instead, or an empty list when none were cached.
        if (amenities is not null)
        {
            await LocalCache.InsertObjectAsync("amenities", amenities).ConfigureAwait(false);
        }
        else
        {
            amenities = await GetAmenitiesLocalAsync().ConfigureAwait(false);
        }

        return amenities ?? new List<Amenity>();
    }



    #region Digital Drivethru

    /// <summary>
    /// Uses a fixed key, and a miss yields null. There is no try/catch here, so unlike
    /// GetLocationFromCacheAsync any cache exception reaches the caller.
    /// </summary>
    public async Task<DigitalDrivethruData> GetCachedDigitalDrivethruDataAsync()
    {
        return await LocalCache.GetOrFetchObjectAsync<DigitalDrivethruData>("DigitalDrivethruData",
            () => Task.FromResult<DigitalDrivethruData>(null)).ConfigureAwait(false);
    }

    public async Task CacheDigitalDrivethruDataAsync(DigitalDrivethruData digitalDrivethruData)
    {
        // Null is not written, so this method cannot clear data that is already cached.
        if (digitalDrivethruData == null) return;
        await LocalCache.InsertObjectAsync("DigitalDrivethruData", digitalDrivethruData)
            .ConfigureAwait(false);
    }

    #endregion
    #endregion
}
