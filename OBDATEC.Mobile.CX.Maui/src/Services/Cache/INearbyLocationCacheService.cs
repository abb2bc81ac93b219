/*
 * Declares a cache of the nearest location and of the nearest location that takes orders, each
 * exposed as a unit location with its id, unit, region and distance, and reports changes through
 * PropertyChanged. The ordering distance and all six ids, units and regions are nullable, so
 * callers must allow for no value, while NearestLocationDistance is not nullable.
 */
using System.ComponentModel;
using Microsoft.Maui.Maps;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Location;

namespace OBDATEC.Mobile.CX.Maui.Services.Cache;

public interface INearbyLocationCacheService
{
    event PropertyChangedEventHandler PropertyChanged;
    List<NearbyLocationType> Priority { get; }
    IUnitLocationService NearestLocation { get; set; }
    Distance? NearestOrderingLocationDistance { get; }
    Distance NearestLocationDistance { get; }
    IUnitLocationService NearestOrderingLocation { get; set; }
    int? NearestLocationId { get; }
    int? NearestLocationUnit { get; }
    int? NearestLocationRegion { get; }
    int? NearestOrderingLocationId { get; }
    int? NearestOrderingLocationUnit { get; }
    int? NearestOrderingLocationRegion { get; }
    
    bool IsLocationServiceEnabled { get; }
    bool CacheLoaded { get; }
    bool RemoteLoaded { get; }
    bool RemoteLoading { get; }
    Task LoadAsync(bool cacheOnly);
    Task WaitForRemoteAsync();
    Task LoadAsync(bool cacheOnly, bool forceRefresh);
}
