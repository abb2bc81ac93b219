/*
 * Declares location search and related lookups. Many SearchAsync overloads combine a text query or
 * coordinates with an origin point, a radius in miles, amenity filters, a result count and a
 * closed-unit flag. Beside them sit cached locations, device and IP-based positions, pickup time
 * ranges, a distance matrix, amenities, states, address validation, check-in options and recipe
 * lookups per location.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Services.Location;

public interface ILocationsService
{
    /// <summary>
    /// miles defaults to 25 here, and every other overload that takes miles requires it.
    /// </summary>
    Task<LocationListResponse> SearchAsync(string q, int miles = 25);
    Task<LocationListResponse> SearchAsync(string q, int miles, int? count);
    /// <summary>
    /// count and showClosedUnit are nullable, so a caller can leave either one unset by passing
    /// null.
    /// </summary>
    Task<LocationListResponse> SearchAsync(string q, int miles, int? count, bool? showClosedUnit);
    Task<LocationListResponse> SearchAsync(string q, int miles, IEnumerable<string> amenities, int? count, bool? showClosedUnit);
    Task<Dtos.Location> GetLocationFromCacheAsync(string cacheKey);
    Task CacheLocationAsync(string cacheKey, Dtos.Location location);
    /// <summary>
    /// Both position lookups return a nullable GeoCoordinate, so callers must handle the case where
    /// no position comes back.
    /// </summary>
    Task<GeoCoordinate?> GetLocationByIPAddressAsync();
    Task<GeoCoordinate?> GetCurrentLocationAsync();
    Task<LocationListResponse> SearchAsync(string q, IEnumerable<string> amenities);
    Task<LocationListResponse> SearchAsync(string q, double originLatitude, double originLongitude, int miles);
    Task<LocationListResponse> SearchAsync( string q, double originLatitude, double originLongitude, IEnumerable<string> amenities);
    Task<LocationListResponse> SearchAsync(double latitude, double longitude, IEnumerable<string> amenities);
    Task<LocationListResponse> SearchAsync(double latitude, double longitude, int miles);
    Task<LocationListResponse> SearchAsync(double latitude, double longitude, int miles, int? count, bool? showClosedUnit);
    /// <summary>
    /// The search pair and the origin pair are all doubles in the same order, so swapping them
    /// still compiles and searches the wrong point.
    /// </summary>
    Task<LocationListResponse> SearchAsync(double latitude, double longitude, double originLatitude, double originLongitude, int miles);
    Task<LocationListResponse> SearchAsync(double latitude, double longitude, double originLatitude, double originLongitude, int miles, IEnumerable<string> amenities);
    Task<LocationListResponse> SearchAsync(double latitude, double longitude, int miles, IEnumerable<string> amenities,int? count, bool? showClosedUnit);
    Task<Dtos.Location> GetNearestLocationAsync(double latitude, double longitude, string targetTimezone);
    /// <summary>
    /// Only locationId is required. The order total, the pickup type and isImmediate default to
    /// null, null and true.
    /// </summary>
    Task<List<PickupTimeRange>> GetPickupTimeRangesAsync(long locationId, OrderLineItems orderTotal = null, 
        PickupType? selectedPickupType = null, bool isImmediate = true);
    Task<DistanceMatrix> GetDistanceMatrixAsync(DistanceMatrixRequest distanceMatrixRequest);
    Task<List<Amenity>> GetAmenitiesAsync(bool fromCache);
    Task<ExpandedOrderRecipes> GetExpandedChildRecipeByLocationAndRecipeIds(long locationId, int[] recipeIds);
    StateInfo GetState(string state);
    List<StateInfo> GetStates();
    Task<ValidateAddressResponse?> GetValidateAddressAsync(ValidateAddressRequest validateAddressRequest);
    Task<CheckInOptions?> GetCheckInOptionsAsync(long locationId);
    Task<DigitalDrivethruData> GetCachedDigitalDrivethruDataAsync();
    Task CacheDigitalDrivethruDataAsync(DigitalDrivethruData digitalDrivethruData);
    Task<IEnumerable<ParentRecipeInfo>?> GetSearchRecipesAsync(bool fromCache, long locationId);
}
