/*
 * Declares nearby location lookups: the nearest location and the nearest ordering location, remote
 * search by a priority list or by one type with optional amenities, the device position, a
 * debounce-and-throttle wrapper that runs a search function for a query, and whether location
 * services are enabled.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Services.Location;

public interface INearbyLocationService
{
    Task<NearbyLocation> GetNearestLocationAsync(bool fromCache);
    Task<NearbyLocation> GetNearestOrderingLocationAsync(bool fromCache);
    List<NearbyLocationType> Priority { get; }
    Task<NearbyLocation> GetNearbyLocationRemoteAsync(List<NearbyLocationType> priorityList, bool showClosedUnit);
    Task<NearbyLocation> GetNearbyLocationRemoteAsync(
        NearbyLocationType nearbyLocationType, 
        bool showClosedUnit, 
        string[] amenities = null);
    Task<GeoCoordinate?> GetCurrentLocationAsync();
    Task DebounceAndThrottleSearchAsync(string query, Func<string, Task> executeFuncAsync);
    bool IsLocationServiceEnabled { get; }
}
