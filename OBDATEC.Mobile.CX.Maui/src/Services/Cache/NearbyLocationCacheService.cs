/*
 * Holds the nearest location and the nearest location that supports mobile ordering, with their
 * distances, as observable properties for binding. The constructor hands its own InternalLoadAsync
 * to the cache state service. LoadAsync and WaitForRemoteAsync therefore use that service's flags
 * and call back here, with fromCache true for the cache stage and false for the remote stage. Each
 * callback queries the nearby location service and updates the properties. The setters raise
 * change notifications for the derived id, unit and region values.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using CommunityToolkit.Mvvm.ComponentModel;

using Microsoft.Maui.Maps;

using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Location;

namespace OBDATEC.Mobile.CX.Maui.Services.Cache
{
    public class NearbyLocationCacheService : ObservableObject, INearbyLocationCacheService
    {
        private readonly INearbyLocationService nearbyLocationService;
        private readonly ICacheStateService cacheStateService;
        private IUnitLocationService nearestLocation;
        private IUnitLocationService nearestOrderingLocation;

        public NearbyLocationCacheService(INearbyLocationService nearbyLocationService, ICacheStateService cacheStateService)
        {
            this.nearbyLocationService = nearbyLocationService;
            this.cacheStateService = cacheStateService;

            // Replaces any loader previously assigned to the state service, so its loads now call
            // back into this instance.
            this.cacheStateService.InternalLoadAsync = InternalLoadAsync;
        }

        public List<NearbyLocationType> Priority { get => nearbyLocationService.Priority; }
        public IUnitLocationService NearestLocation
        {
            get { return nearestLocation; }
            set
            {
                // The previous value is kept so that Region, Id and Unit notifications fire only
                // when the compared values differ; Unit is notified together with Id, not on a
                // change of its own.
                var old = nearestLocation;
                nearestLocation = value;
                OnPropertyChanged(nameof(NearestLocation));
                if (old?.Region != nearestLocation?.Region) OnPropertyChanged(nameof(NearestLocationRegion));
                if (old?.Id != nearestLocation?.Id)
                {
                    OnPropertyChanged(nameof(NearestLocationId));
                    OnPropertyChanged(nameof(NearestLocationUnit));
                }
            }
        }

        /// <summary>
        /// Both distances keep their previous value whenever a lookup returns null.
        /// </summary>
        public Distance? NearestOrderingLocationDistance { get; private set; }

        public Distance NearestLocationDistance { get; private set; }

        public IUnitLocationService NearestOrderingLocation 
        { 
            get => nearestOrderingLocation;
            set
            { 
                // All four notifications are raised on every set, even when the same value is
                // assigned again.
                nearestOrderingLocation = value; 
                OnPropertyChanged(nameof(NearestOrderingLocation));
                OnPropertyChanged(nameof(NearestOrderingLocationId));
                OnPropertyChanged(nameof(NearestOrderingLocationUnit));
                OnPropertyChanged(nameof(NearestOrderingLocationRegion));
            }
        }

        public int? NearestLocationId => NearestLocation?.Id;
        public int? NearestLocationUnit => NearestLocation?.Unit;
        public int? NearestLocationRegion => NearestLocation?.Region;
        public int? NearestOrderingLocationId => NearestOrderingLocation?.Id;
        public int? NearestOrderingLocationUnit => NearestOrderingLocation?.Unit;
        public int? NearestOrderingLocationRegion => NearestOrderingLocation?.Region;

        public bool CacheLoaded => cacheStateService.CacheLoaded;
        public bool RemoteLoaded => cacheStateService.RemoteLoaded;
        public bool RemoteLoading => cacheStateService.RemoteLoading;
        /// <summary>
        /// Reports false when no nearby location service was injected.
        /// </summary>
        public bool IsLocationServiceEnabled => nearbyLocationService?.IsLocationServiceEnabled ?? false;

        /// <summary>
        /// Load local cache and remote cache
        /// </summary>
        public Task LoadAsync(bool cacheOnly) => LoadAsync(cacheOnly, false);
        
        /// <summary>
        /// The bool result of the state service's wait is dropped, so callers read RemoteLoaded
        /// afterwards to learn whether the remote stage succeeded.
        /// </summary>
        public Task WaitForRemoteAsync() => cacheStateService.WaitForRemoteAsync();

        public Task LoadAsync(bool cacheOnly, bool forceRefresh) => cacheStateService.LoadAsync(cacheOnly, forceRefresh);

        private async Task InternalLoadAsync(bool fromCache)
        {
            // Any exception is swallowed, so the state service sees the stage as completed and
            // sets its loaded flag; properties assigned before the failure keep their new values.
            try
            {
                // A null result keeps the previous nearest location and distance; a result whose
                // Location is null sets NearestLocation to null but still updates the distance.
                var nearestLocation = await nearbyLocationService.GetNearestLocationAsync(fromCache);
                if (nearestLocation != null)
                {
                    NearestLocation = nearestLocation.Location?.GetUnitLocationService();
                    NearestLocationDistance = nearestLocation.Distance;
                }

                // The ordering lookup depends on the nearest location just set: if that location
                // allows mobile ordering, the cache stage reuses it directly, while the remote
                // stage first asks for a LocationInCart location and falls back to the nearest one
                // when none comes back.
                if (NearestLocation?.IsMobileOrderingEnabled == true)
                {
                    if (fromCache)
                    {
                        NearestOrderingLocation = NearestLocation;
                        NearestOrderingLocationDistance = NearestLocationDistance;
                    }
                    else
                    {
                        var nearestOrderingLocation = await nearbyLocationService.GetNearbyLocationRemoteAsync(NearbyLocationType.LocationInCart, false, null);
                        if (nearestOrderingLocation == null)
                        {
                            NearestOrderingLocation = NearestLocation;
                            NearestOrderingLocationDistance = NearestLocationDistance;
                        }
                        else
                        {
                            NearestOrderingLocation = nearestOrderingLocation.Location?.GetUnitLocationService();
                            NearestOrderingLocationDistance = nearestOrderingLocation.Distance;
                        }
                    }
                }
                else
                {
                    // Otherwise the service is asked for the nearest ordering location directly; a
                    // null result keeps the previous ordering location and distance.
                    var nearestOrderingLocation = await nearbyLocationService.GetNearestOrderingLocationAsync(fromCache);
                    if (nearestOrderingLocation != null)
                    {
                        NearestOrderingLocation = nearestOrderingLocation.Location?.GetUnitLocationService();
                        NearestOrderingLocationDistance = nearestOrderingLocation.Distance;
                    }
                }
            }
            catch
            {
            }
        }
    }
}
