/*
 * Contract for location tracking, trips and place queries, using VelteLix types for locations and
 * options. Tracking starts from a RadarTrackingMode or from full options, and it can be mocked,
 * cleared or stopped. A trip can start from an order id with unit, location and customer name, or
 * from trip options, and can be cancelled or completed with or without an order id.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Services.Radar;

public interface IRadarService
{
    void Initialize(string appVersion);

    void SetUserId();

    Task<RadarData> StartTripAsync(long orderId, int unit, int locationId, string customerName);

    /// <summary>
    /// The unit defaults to 0 when omitted.
    /// </summary>
    void StartTracking(RadarTrackingMode radarTrackingMode, int unit = 0);

    void StartTracking(VelteLix.RadarTrackingOptions radarTrackingOptions);

    void ClearTracking();

    void StopTracking();

    /// <summary>
    /// Mocks a route with a mode, step count and interval, reporting each step to the callback.
    /// </summary>
    void MockTracking(VelteLix.RadarLocation origin, VelteLix.RadarLocation destination, VelteLix.RadarRouteMode mode, int steps, int interval, Action<VelteLix.TrackData> callback);

    Task<RadarData> TrackOnceAsync();

    Task<RadarData> StartTripAsync(VelteLix.RadarTripOptions radarTripOptions);

    Task<RadarData> CancelTripAsync(long orderId);

    Task<RadarData> CancelTripAsync();

    Task<RadarData> CompleteTripAsync(long orderId);

    Task<RadarData> CompleteTripAsync();

    Task<RadarData> GeocodeAsync(string query);

    Task<RadarData> ReverseGeocodeAsync(VelteLix.RadarLocation location);

    /// <summary>
    /// The limit defaults to 100; tags and metadata are optional filters.
    /// </summary>
    Task<RadarData> SearchGeofencesAsync(int radius, IEnumerable<string> tags = null, VelteLix.JSONObject metadata = null, int limit = 100);

    Task<RadarData> SearchPlacesAsync(VelteLix.RadarLocation near, int radius, IEnumerable<string> chains = null, IEnumerable<string> categories = null, IEnumerable<string> groups = null, int limit = 100);

    /// <summary>
    /// Same as the overload above, but without an explicit near location.
    /// </summary>
    Task<RadarData> SearchPlacesAsync(int radius, IEnumerable<string> chains = null, IEnumerable<string> categories = null, IEnumerable<string> groups = null, int limit = 100);

    Task<RadarData> GetDistanceAsync(VelteLix.RadarLocation destination, IEnumerable<VelteLix.RadarRouteMode> modes, VelteLix.RadarRouteUnits units);

    /// <summary>
    /// Same as the overload above, but measured from an explicit source.
    /// </summary>
    Task<RadarData> GetDistanceAsync(VelteLix.RadarLocation source, VelteLix.RadarLocation destination, IEnumerable<VelteLix.RadarRouteMode> modes, VelteLix.RadarRouteUnits units);

    Task<RadarData> GetMatrixAsync(IEnumerable<VelteLix.RadarLocation> origins, IEnumerable<VelteLix.RadarLocation> destinations, VelteLix.RadarRouteMode mode, VelteLix.RadarRouteUnits units);

    Task<RadarData> IpGeocodeAsync();

    /// <summary>
    /// Pairs with UnsubscribeEventsReceived for received events.
    /// </summary>
    void SubscribeEventsReceived();

    void UnsubscribeEventsReceived();

    /// <summary>
    /// A shorter mock overload that takes only two locations.
    /// </summary>
    void MockTracking(VelteLix.RadarLocation origin, VelteLix.RadarLocation source);

    /// <summary>
    /// Updates the trip for an order with its pickup type, vehicle and parking space.
    /// </summary>
    Task UpdateTripAsync(long orderId, PickupType pickupType, string vehicle, string parkingSpace);

    /// <summary>
    /// Answers whether the device is inside a geofence matched by tag and external id.
    /// </summary>
    Task<bool> IsWithinGeofenceAsync(string tag, string externalId);

    /// <summary>
    /// Returns at most the given limit of addresses for a query, filtered by layers and biased by a
    /// coordinate.
    /// </summary>
    Task<List<RadarAddress>> AutocompleteLocationSearchAsync(string query, int limit, string layers, GeoCoordinate geoCoordinate);
}
