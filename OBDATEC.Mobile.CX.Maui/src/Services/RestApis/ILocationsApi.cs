/*
 * Describes the store location endpoints as a Refit interface: text, coordinate and reverse
 * geocode searches, nearest store, distance matrix, amenities, pickup and check-in options,
 * address validation and per-location menu lookups. Many methods share a route and differ only in
 * which values they add as query parameters.
 */
using CommunityToolkit.Maui.Behaviors;
using Refit;
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.RestApis;

using Location = OBDATEC.Mobile.CX.Dtos.Location;

public interface ILocationsApi
{
	/// <summary>
	/// Each SearchByQueryAsync overload hits /locations and adds only its own parameters to the
	/// query, so the overload chosen decides whether amenities, count or showClosedUnit are sent.
	/// </summary>
	[Get("/locations")]
	[Headers("Authorization: Bearer")]
	Task<LocationListResponse> SearchByQueryAsync(string q, int radius, int? count);

	[Get("/locations")]
	[Headers("Authorization: Bearer")]
	Task<LocationListResponse> SearchByQueryAndAmenitiesAsync(string q, int radius, string amenities);

	[Get("/locations")]
	[Headers("Authorization: Bearer")]
	Task<LocationListResponse> SearchByQueryAsync(string q, int radius, int? count, bool? showClosedUnit);

	[Get("/locations")]
	[Headers("Authorization: Bearer")]
	Task<LocationListResponse> SearchByQueryAsync(string q, int radius, string amenities, int? count, bool? showClosedUnit);

	[Get("/locations/nearest")]
	[Headers("Authorization: Bearer")]
	Task<Location> GetNearestLocation(double lat, double lng, string targetTimezone);

	[Get("/locations")]
	[Headers("Authorization: Bearer")]
	Task<LocationListResponse> SearchByOriginAsync(string q, double originLat, double originLng, int radius);

	[Get("/locations")]
	[Headers("Authorization: Bearer")]
	Task<LocationListResponse> SearchByOriginAndAmenitiesAsync(string q, double originLat, double originLng, int radius, string amenities, int? count);

	/// <summary>
	/// Three of the four reverse geocode searches send no Authorization header; only the origin
	/// search without amenities does.
	/// </summary>
	[Get("/locations/reverse_geocode")]
	Task<LocationListResponse> SearchByGeocodeAsync(double lat, double lng, int radius, int? count, bool? showClosedUnit);

	[Get("/locations/reverse_geocode")]
	Task<LocationListResponse> SearchByGeocodeAndAmenitiesAsync(double lat, double lng, int radius, string amenities, int? count, bool? showClosedUnit);

	[Get("/locations/reverse_geocode")]
	[Headers("Authorization: Bearer")]
	Task<LocationListResponse> SearchByGeocodeWithOriginAsync(double lat, double lng, double originLat, double originLng, int radius);

	[Get("/locations/reverse_geocode")]
	Task<LocationListResponse> SearchByGeocodeWithOriginAndAmenitiesAsync(double lat, double lng, double originLat, double originLng, int radius, string amenities);

	[Post("/locations/distance_matrix")]
	Task<DistanceMatrix> GetDistanceMatrixAsync(DistanceMatrixRequest distanceMatrixRequest);

	[Get("/locations/amenities")]
	Task<List<Amenity>> GetAmenities();

	/// <summary>
	/// locationId fills the route, and orderTotal, selectedPickupType and isImmediate go out as
	/// query parameters; isImmediate is not nullable, so it is present on every call.
	/// </summary>
	[Get("/locations/{locationId}/order-pickup-options")]
	Task<List<PickupTimeRange>> GetPickupTimeRanges(long locationId, decimal? orderTotal, int? selectedPickupType, bool isImmediate);

	/// <summary>
	/// The ids are written into the route's query string from recipeIds, so the caller passes them
	/// already joined into one string.
	/// </summary>
	[Get("/locations/{locationId}/menu/child-recipes?ids={recipeIds}")]
	Task<ExpandedOrderRecipes> GetExpandedChildRecipeByLocationAndRecipeIds(long locationId, string recipeIds);

	[Get("/client/geo-coordinates")]
	Task<GeoCoordinate> GetGeoCoordinates();

	[Post("/locations/validate-address")]
	Task<ValidateAddressResponse> GetValidateAddressAsync(ValidateAddressRequest validateAddressRequest);

	[Get("/locations/{locationId}/check-in-options")]
	Task<CheckInOptions> GetCheckInOptionsAsync(long locationId);

	[Get("/locations/{locationId}/menu/search")]
	Task<List<ParentRecipeInfo>> GetRecipesAsync(long locationId);
}
