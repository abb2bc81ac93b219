using System.Threading;
using Microsoft.Maui.Devices.Sensors;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Base;
using OBDATEC.Mobile.CX.Maui.Services.Idempotency;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Permission;

namespace OBDATEC.Mobile.CX.Maui.Services.Location
{
    /// <summary>
    /// Service class for handling nearby location information.
    /// This class provides methods to retrieve nearest ordering locations and nearest locations
    /// from various sources such as IP address, zip code, cache, cart, and last user order.       
    /// </summary>
    public class NearbyLocationService : BaseService, INearbyLocationService
    {
        #region Fields
        /// <summary>
        /// A radius of the full circumference means distance never filters anything out. Together
        /// with maxSearchResults, the search just returns the single closest unit.
        /// </summary>
        private const int searchRadiusInMiles = 24901; // Earth circumference.
        /// <summary>
        /// One result is enough because only the first location is used.
        /// </summary>
        private const int maxSearchResults = 1;        
        private readonly ILocationsService locationsService;
        private readonly ILocationPermissionProvider locationPermission;
        private readonly IIdempotencyService idempotencyService;
        private readonly IShoppingCartService shoppingCartService;
        private DateTime lastSearchTime;

        #endregion

        #region Properties     

        /// <summary>
        /// Gets or sets whether location services are enabled. Used to avoid multiple calls to check permissions.
        /// </summary>
        public bool IsLocationServiceEnabled { get; set; } = true;

        /// <summary>
        /// Gets or sets the current priority order for nearby location types.
        /// </summary>
        public List<NearbyLocationType> Priority { get; private set; } = new List<NearbyLocationType> { NearbyLocationType.LocationInCart, NearbyLocationType.LocationServices, NearbyLocationType.LastOrderLocation, NearbyLocationType.ZipCode, NearbyLocationType.IPAddress };
        #endregion

        private CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
        private readonly TimeSpan throttleInterval = TimeSpan.FromSeconds(1);

        public NearbyLocationService(ILocationsService locationsService, ILocationPermissionProvider locationPermission, IIdempotencyService idempotencyService, IShoppingCartService shoppingCartService)
        {
            this.locationsService = locationsService;
            this.locationPermission = locationPermission;
            this.idempotencyService = idempotencyService;
            this.shoppingCartService = shoppingCartService;
        }
        /// <summary>
        /// Retrieves the nearest ordering location from cache or remote based on priority order.
        /// </summary>
        /// <returns>The nearest ordering location.</returns>
        public async Task<NearbyLocation> GetNearestOrderingLocationAsync(bool fromCache)
        {
            // The cache path never calls remote sources. If nothing is cached it returns null.
            if (fromCache)
            {
                return await GetNearbyLocationCacheAsync("nearbyOrderingLocation").ConfigureAwait(false);
            }
            else
            {
                return await GetNearbyLocationRemoteAsync("nearbyOrderingLocation", false, new[] { "Mobile-Order" }).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Retrieves the nearest location from cache or remote based on priority order.
        /// </summary>
        /// <returns>The nearest location.</returns>
        public async Task<NearbyLocation> GetNearestLocationAsync(bool fromCache)
        {

            if (fromCache)
            {
                return await GetNearbyLocationCacheAsync("nearbyLocation", true).ConfigureAwait(false);
            }
            return await GetNearbyLocationRemoteAsync("nearbyLocation", true).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the nearby location from remote based on priority order.
        /// </summary>
        /// <returns>The nearby location.</returns>
        public async Task<NearbyLocation> GetNearbyLocationRemoteAsync(List<NearbyLocationType> priorityList, bool showClosedUnit)
        {
            NearbyLocation nearbyLocation = null;

            // A null or empty priority list returns null without querying any source.
            if (priorityList is null || !priorityList.Any())
            {
                return nearbyLocation;
            }

            // Sources are tried in list order and the loop stops at the first non-null result;
            // nothing is cached here.
            foreach (var priority in priorityList)
            {
                nearbyLocation = await GetNearbyLocationRemoteAsync(priority, showClosedUnit).ConfigureAwait(false);
                if (nearbyLocation != null)
                {
                    break;
                }
            }
            return nearbyLocation;
        }

        /// <summary>
        /// Cache the Nearby Location.
        /// </summary>
        /// <param name="cacheKey">The cache key.</param>
        /// <param name="location">Cache this location.</param>
        public async Task CacheLocationAsync(string cacheKey, NearbyLocation location)
        {
            // A null location never overwrites the cache, so an earlier entry under the same key
            // stays in place.
            if (location != null)
            {
                await LocalCache.InsertObjectAsync(cacheKey, location).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Gets the nearby location from cache or from fetching the most recent one when cached data is not available.
        /// </summary>
        /// <returns>The nearby location from cache.</returns>
        private async Task<NearbyLocation> GetNearbyLocationCacheAsync(string cacheKey, bool isNearestLocation = false)
        {
            // The fetch delegate yields null, so nothing is fetched on a miss. A miss returns
            // null, and null is not inserted because CacheLocationAsync ignores it.
            var location = await LocalCache.GetOrFetchObjectAsync(cacheKey, () => Task.FromResult((NearbyLocation)(null))).ConfigureAwait(false);

            // Only the nearest-location path falls back to the cart on a cache miss. This fallback
            // is returned as is and is not written to the cache.
            if (location == null && isNearestLocation)
            {
                location = GetLocationFromCart();
            }
            return location;
        }
        /// <summary>
        /// Retrieves nearby location based on the device's current location and prioritized options.
        /// </summary>
        /// <returns>The nearby location.</returns>
        private async Task<NearbyLocation> GetNearbyLocationRemoteAsync(string cacheKey, bool isNearestLocation, string[] amenities = null)
        {
            // The first source that returns a non-null result wins, is cached under cacheKey and
            // ends the loop. The zip code and coordinate helpers return a non-null NearbyLocation
            // whose Location may be null, so they can end the loop without a store.
            foreach (var priority in Priority)
            {
                // The ordering path passes isNearestLocation false, so closed units are included
                // (showClosedUnit true). The nearest-location path excludes them.
                var nearbyLocation = await GetNearbyLocationRemoteAsync(priority, !isNearestLocation, amenities).ConfigureAwait(false);
                if (nearbyLocation != null)
                {
                    await CacheLocationAsync(cacheKey, nearbyLocation).ConfigureAwait(false);
                    return nearbyLocation;
                }
            }
            return null;
        }
        /// <summary>
        /// Determines the nearby location based on the provided NearbyLocationType.
        /// </summary>
        /// <param name="nearbyLocationType">The type of nearby location.</param>
        /// <returns>The nearby location.</returns>
        public async Task<NearbyLocation> GetNearbyLocationRemoteAsync(NearbyLocationType nearbyLocationType, bool showClosedUnit, string[] amenities = null)
        {
            switch (nearbyLocationType)
            {
                case NearbyLocationType.LocationInCart:
                    // The cart source is synchronous and ignores showClosedUnit and amenities.
                    return GetLocationFromCart();
                case NearbyLocationType.LocationServices:
                    return await GetLocationFromLocationServices(showClosedUnit, amenities).ConfigureAwait(false);
                case NearbyLocationType.LastOrderLocation:                  
                    // The last order's location is read from the locations cache, with no search
                    // and no use of showClosedUnit or amenities.
                    var location = await locationsService.GetLocationFromCacheAsync("LastOrderLocation").ConfigureAwait(false);
                    // A missing cached entry yields null so the next priority is tried.
                    return location == null ? null : new NearbyLocation { Location = location, NearbyLocationType = NearbyLocationType.LastOrderLocation };
                case NearbyLocationType.ZipCode:
                    return await GetLocationFromZipCode(showClosedUnit, amenities).ConfigureAwait(false);
                case NearbyLocationType.IPAddress:
                    return await GetLocationFromIPAddressAsync(showClosedUnit, amenities).ConfigureAwait(false);
                // Unknown types yield null, so the caller moves on to the next priority.
                default:
                    return null;
            }
        }
        /// <summary>
        /// Method for querying the location's location by using <see cref="ILocationsService.GetCurrentLocationAsync"/>
        /// </summary>
        /// <returns>The current location service async.</returns>
        public Task<GeoCoordinate?> GetCurrentLocationAsync()
        {
            return locationsService.GetCurrentLocationAsync();
        }

        /// <summary>
        /// Gets the location from the cart.
        /// </summary>
        /// <returns>The location from the cart.</returns>
        private NearbyLocation GetLocationFromCart()
        {
            // An empty cart yields no location even if a pickup location is still set.
            if (shoppingCartService.IsEmptyStatus)
            {
                return null;
            }
            if (shoppingCartService.PickupLocation == null)
            {
                return null;
            }

            return new NearbyLocation { Location = shoppingCartService.PickupLocation?.Location, NearbyLocationType = NearbyLocationType.LocationInCart };
        }

        public async Task DebounceAndThrottleSearchAsync(string query, Func<string, Task> executeFuncAsync)
        {
            // Queries that are empty, whitespace-only or shorter than three characters are ignored
            // without cancelling any pending search.
            if (string.IsNullOrEmpty(query)
                || string.IsNullOrWhiteSpace(query)
                || query?.Length < 3)
            {
                return;
            }

            // Cancel the previous search task
            cancellationTokenSource.Cancel();
            // Each call gets its own source; the cancelled one is disposed before it is replaced.
            cancellationTokenSource.Dispose();
            cancellationTokenSource = new CancellationTokenSource();
            var token = cancellationTokenSource.Token;

            try
            {
                // Cancellation surfaces here as TaskCanceledException, which the empty catch
                // swallows so a superseded call ends quietly.
                await Task.Delay(300, token); // Debounce delay - 300ms

                if (token.IsCancellationRequested)
                    return;

                // Throttle search execution
                var now = DateTime.UtcNow;
                // This throttle is separate from the debounce. Even the surviving query is deferred
                // if a search ran less than one second ago. For example, a search at 0 s defers the
                // next one that would run at 0.8 s until 1 s.
                if (now - lastSearchTime < throttleInterval)
                {
                    await Task.Delay(throttleInterval - (now - lastSearchTime), token);
                    now = DateTime.UtcNow;
                }

                // The timestamp is set before the search runs, so a slow or failing search still
                // counts toward the throttle.
                lastSearchTime = now;

                await executeFuncAsync?.Invoke(query); // Execute search immediately
            }
            catch (TaskCanceledException)
            {
            }
        }

        #region Helper Methods
        /// <summary>
        /// Retrieves the nearby location from location services.
        /// </summary>
        /// <returns>The nearby location from location services.</returns>
        private async Task<NearbyLocation> GetLocationFromLocationServices(bool showClosedUnit, string[] amenities)
        {
            // The permission result is stored on every attempt, so IsLocationServiceEnabled
            // reflects the latest check rather than the initial true.
            IsLocationServiceEnabled = await locationPermission.CheckAreLocationServicesGranted(LocationAccessMode.Foreground);
            if (IsLocationServiceEnabled == false)
            {
                return null;
            }
            // A null coordinate makes GetNearbyLocationAsync return null, so the next source in
            // the priority list is tried.
            var geoCoordinate = await locationsService.GetCurrentLocationAsync().ConfigureAwait(false);
            return await GetNearbyLocationAsync(geoCoordinate, showClosedUnit, amenities).ConfigureAwait(false);
        }

        /// <summary>
        /// Retrieves the nearby location from IP address.
        /// </summary>
        /// <returns>The nearby location from IP address.</returns>
        private async Task<NearbyLocation> GetLocationFromIPAddressAsync(bool showClosedUnit, string[] amenities)
        {
            var geoCoordinate = await locationsService.GetLocationByIPAddressAsync().ConfigureAwait(false);
            return await GetNearbyLocationAsync(geoCoordinate, showClosedUnit, amenities).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the nearby location from zip code.
        /// </summary>
        /// <returns>The nearby location from zip code.</returns>
        private async Task<NearbyLocation> GetLocationFromZipCode(bool showClosedUnit, string[] amenities)
        {
            NearbyLocation nearbyLocation = null;
            var zipCode = SecurityContext.User?.ZipCode;

            if (!string.IsNullOrEmpty(zipCode))
            {
                // When amenities are supplied, the amenity-filtered search overload is used;
                // otherwise the unfiltered one is used.
                var locationResponse = amenities is not null && amenities.Any() ? await locationsService.SearchAsync(zipCode, searchRadiusInMiles, amenities, maxSearchResults, showClosedUnit).ConfigureAwait(false) : await locationsService.SearchAsync(zipCode, searchRadiusInMiles, maxSearchResults, showClosedUnit).ConfigureAwait(false);
                nearbyLocation = new NearbyLocation();
                nearbyLocation.NearbyLocationType = NearbyLocationType.ZipCode;
                nearbyLocation.Location = locationResponse?.Locations?.FirstOrDefault();
                if (locationResponse?.Locations?.Any() == true)
                {
                    // The origin is the centre of the response bounds, not the zip code itself. It
                    // is set only when at least one location was found.
                    var bounds = Bounds.FromPositions(locationResponse.Bounds.Select(x => new Microsoft.Maui.Devices.Sensors.Location(x.Latitude, x.Longitude)));
                    nearbyLocation.Origin = new GeoCoordinate() { Latitude = bounds.Center.Latitude, Longitude = bounds.Center.Longitude };
                }
            }
            return nearbyLocation;
        }

        /// <summary>
        /// Use the geocoordinate to pull a nearby location.
        /// </summary>
        /// <param name="geoCoordinate">The NearbyLocation's geoCoordinate (Gathered by IPAddress, ZipCode, and LocationServices).</param>
        /// <returns>The nearby location.</returns>
        private async Task<NearbyLocation> GetNearbyLocationAsync(GeoCoordinate? geoCoordinate, bool showClosedUnit, string[] amenities = null)
        {
            NearbyLocation nearbyLocation = null;

            if (geoCoordinate.HasValue)
            {
                // Coordinates are narrowed from double to float for the search call, which keeps
                // about seven significant digits.
                var locationResponse = amenities is not null && amenities.Any() ? await locationsService.SearchAsync(Convert.ToSingle(geoCoordinate.Value.Latitude), Convert.ToSingle(geoCoordinate.Value.Longitude), searchRadiusInMiles, amenities, maxSearchResults, showClosedUnit).ConfigureAwait(false) : await locationsService.SearchAsync(Convert.ToSingle(geoCoordinate.Value.Latitude), Convert.ToSingle(geoCoordinate.Value.Longitude), searchRadiusInMiles, maxSearchResults, showClosedUnit).ConfigureAwait(false);
                nearbyLocation = new NearbyLocation();
                nearbyLocation.Location = locationResponse?.Locations?.FirstOrDefault();
                // The origin is the coordinate that was searched from, even when no location came
                // back.
                nearbyLocation.Origin = geoCoordinate;
            }
            return nearbyLocation;
        }
        #endregion
    }
}
