/*
 * Wraps a location SDK singleton and a REST API behind one service that sets up the SDK, switches
 * between two tracking modes and runs the lifecycle of an order's trip. Initialize must run before
 * the other SDK calls, because it sets up the singleton and then calls SetUserId, which starts
 * marketing tracking. StartTripAsync records the active order id, which the cancel and complete
 * overloads check and clear. When a trip ends, the events handler goes back to marketing tracking
 * and unsubscribes itself. The remaining members each forward to one SDK or API call and copy the
 * result into a RadarData model.
 */
using OBDATEC.Mobile.CX.Maui.Extensions;

namespace OBDATEC.Mobile.CX.Maui.Services.Radar
{
    public class RadarService : IRadarService
    {
        /// <summary>
        /// Public key names. APP_VERSION is used for the SDK user metadata and CUSTOMER_NAME for
        /// the trip metadata; the trip metadata writes the other keys as literal strings.
        /// </summary>
        public const string APP_VERSION = "AppVersion";
        public const string ORDER_ID = "OrderId";
        public const string UNIT = "Unit";
        public const string LOCATION_ID = "LocationId";
        public const string CUSTOMER_NAME = "Customer Name";

        private readonly RestApis.IRadarApi radarApi;
        private readonly IRadarNativeService radarNativeService;
        private readonly AppConfig.IAppSettings appSettings;
        private readonly Providers.Security.ISecurityContextProvider securityContext;
        private readonly Services.Platform.IDeviceInfoProvider deviceInfo;

        /// <summary>
        /// Kept so that SetUserId can write it into the SDK metadata. Its value comes only from the
        /// first Initialize call that finds a configured key.
        /// </summary>
        private string appVersion;
        /// <summary>
        /// The last mode StartTracking recorded; null means no mode is recorded, so the next
        /// StartTracking call starts tracking without calling StopTracking first.
        /// </summary>
        private RadarTrackingMode? currentTrackingMode;
        /// <summary>
        /// Created on first use by GetRadarTrackingOptions and reused on later calls.
        /// </summary>
        private VelteLix.RadarTrackingOptions radarTrackingOptions;
        private bool isEventsReceivedSubscribe = false;
        /// <summary>
        /// Set only after the SDK singleton has been set up with a key, so later Initialize calls
        /// skip the setup but still call SetUserId.
        /// </summary>
        private bool isInitialized = false;
        /// <summary>
        /// The order whose trip this service last started. StartTripAsync sets it, and it is
        /// cleared by the id-checked cancel and complete calls and by trip-ending events.
        /// </summary>
        private long? orderId;

        public RadarService(
            RestApis.IRadarApi radarApi,
            IRadarNativeService radarNativeService,
            AppConfig.IAppSettings appSettings,
            Providers.Security.ISecurityContextProvider securityContext,
            Services.Platform.IDeviceInfoProvider deviceInfo)
        {
            this.radarApi = radarApi;
            this.radarNativeService = radarNativeService;
            this.appSettings = appSettings;
            this.securityContext = securityContext;
            this.deviceInfo = deviceInfo;
        }

        #region Private Helpers

        /// <summary>
        /// Returns null, without calling the API, for a blank query or a limit of zero or less.
        /// Returns null as well when the API call throws, so the caller sees a failed call the same
        /// way as an empty search.
        /// </summary>
        private async Task<Dtos.RadarAutocompleteSearchResponse> GetAutocompleteSearchResultsAsync(string query, int limit, string layers, Dtos.GeoCoordinate searchAnchorCoordinate)
        {
            if (string.IsNullOrWhiteSpace(query) || limit <= 0)
            {
                return null;
            }

            // The query is percent-escaped before it is sent, for example "12 Main St" becomes
            // "12%20Main%20St".
            var searchTextEncoded = Uri.EscapeDataString(query);

            try
            {
                return await radarApi.GetAutoCompleteLocationSearchAsync(
                        searchTextEncoded,
                        limit,
                        layers,
                        searchAnchorCoordinate.ToString())
                    .ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region Radar Initialization & User Management

        /// <summary>
        /// With no key configured it returns before setting anything up, and SetUserId is skipped
        /// as well, so tracking never starts.
        /// </summary>
        public void Initialize(string appVersion)
        {
            if (!isInitialized)
            {
                string key = appSettings.RadarConfig?.Key;
                if (string.IsNullOrEmpty(key))
                {
                    return;
                }

                this.appVersion = appVersion;

                // The singleton must be given its implementation before the Radar instance can be
                // initialized with the key on the next line.
                VelteLix.RadarSingleton.Initialize(new VelteLix.RadarSDKImpl());
                VelteLix.RadarSingleton.Radar.Initialize(key, false);

                if (appSettings.IsDebugBuild())
                {
                    VelteLix.RadarSingleton.Radar.SetLogLevel(VelteLix.RadarLogLevel.Debug);
                }

                isInitialized = true;
            }

            // Runs on every call, including calls after setup, so a user who signs in later can be
            // attached by calling Initialize again.
            SetUserId();
        }

        /// <summary>
        /// Assumes the SDK singleton has already been set up by Initialize.
        /// </summary>
        public void SetUserId()
        {
            string userId = securityContext.User?.Id;
            if (!string.IsNullOrEmpty(userId))
            {
                VelteLix.RadarSingleton.Radar.UserId = userId;
                // Clearing the recorded mode makes the StartTracking call below restart marketing
                // tracking for the new user, even if marketing was already the current mode;
                // StopTracking is not called first because the mode is now null.
                this.currentTrackingMode = null;
            }

            // This replaces the whole metadata object, so only the app version key is sent.
            VelteLix.RadarSingleton.Radar.Metadata = new VelteLix.JSONObject
            {
                { APP_VERSION, appVersion }
            };

            StartTracking(RadarTrackingMode.Marketing);
        }

        #endregion

        #region Trip Management

        /// <summary>
        /// When an order is already held and trip geofencing is turned off in the config, it
        /// returns null and starts nothing. Otherwise the new order id replaces any stored one.
        /// </summary>
        public async Task<Models.RadarData> StartTripAsync(long orderId, int unit, int locationId, string customerName)
        {
            if (this.orderId.HasValue && !appSettings.RadarConfig.TripGeofencingEnabled)
            {
                return null;
            }

            // Stored before the SDK call, so it stays set even if starting the trip throws.
            this.orderId = orderId;

            // For orderId 123 and unit 45, the trip external id is "123" and the destination
            // geofence is the one tagged "store" with external id "45".
            var mockTripExternalId = $"{orderId}";
            var mockDestinationGeofenceExternalId = $"{unit}";

            var tripOptions = new VelteLix.RadarTripOptions()
            {
                ExternalId = mockTripExternalId,
                DestinationGeofenceTag = "store",
                DestinationGeofenceExternalId = mockDestinationGeofenceExternalId,
                Mode = VelteLix.RadarRouteMode.Car,
                Metadata = new VelteLix.JSONObject
                {
                    {"OrderId", mockTripExternalId},
                    {"Unit", mockDestinationGeofenceExternalId},
                    {"LocationId",locationId.ToString()},
                    {CUSTOMER_NAME, customerName}
                },
            };
            
            return await StartTripAsync(tripOptions).ConfigureAwait(false);

        }

        #endregion

        #region Tracking

        /// <summary>
        /// Does nothing when the requested mode is already the recorded one. Otherwise it stops any
        /// recorded mode, starts the new one and records it. The unit argument is used only for the
        /// Android trip path.
        /// </summary>
        public void StartTracking(RadarTrackingMode radarTrackingMode, int unit = 0)
        {
            if (currentTrackingMode != radarTrackingMode)
            {
                if (currentTrackingMode != null)
                {
                    StopTracking();
                }

                switch (radarTrackingMode)
                {
                    case RadarTrackingMode.Trip:
                        // On Android, trip tracking goes through the native service instead of the
                        // SDK options. The mode is left null, so a later Trip request runs again
                        // and a later Marketing request starts without calling StopTracking. For
                        // example, with Marketing recorded, StartTracking(Trip) on Android stops
                        // tracking, starts native tracking and records null.
                        if (deviceInfo.IsAndroid)
                        {
                            radarNativeService.ContinuousTracking(unit);
                            currentTrackingMode = null;
                            return;
                        }
                        else
                        {
                            StartTracking(VelteLix.RadarSingleton.Radar.TrackingOptionsContinuous);
                        }
                        break;

                    case RadarTrackingMode.Marketing:
                        StartTracking(VelteLix.RadarSingleton.Radar.TrackingOptionsResponsive);
                        break;
                }

                currentTrackingMode = radarTrackingMode;
            }
        }

        /// <summary>
        /// Stops SDK tracking and forgets the recorded mode, so the next StartTracking call starts
        /// a mode again.
        /// </summary>
        public void ClearTracking()
        {
            StopTracking();
            currentTrackingMode = null;
        }

        /// <summary>
        /// Starts SDK tracking with the shared options from GetRadarTrackingOptions, and returns
        /// null instead of tracking data.
        /// </summary>
        public async Task<Models.RadarData> TrackOnceAsync()
        {
            VelteLix.RadarSingleton.Radar.StartTracking(GetRadarTrackingOptions());

            return null;
        }

        public void StartTracking(VelteLix.RadarTrackingOptions radarTrackingOptions)
            => VelteLix.RadarSingleton.Radar.StartTracking(radarTrackingOptions);

        public void StopTracking()
            => VelteLix.RadarSingleton.Radar.StopTracking();

        #endregion

        #region Service Methods Wrapper

        /// <summary>
        /// Awaits the SDK trip start and copies its status, trip and events into a RadarData model.
        /// It does not set the stored order id.
        /// </summary>
        public async Task<Models.RadarData> StartTripAsync(VelteLix.RadarTripOptions radarTripOptions)
        {
            var res = await VelteLix.RadarSingleton.Radar
                .StartTrip(radarTripOptions)
                .ConfigureAwait(false);

            return new Models.RadarData
            {
                Status = res.status,
                RadarTrip = res.trip,
                Events = res.events
            };
        }

        /// <summary>
        /// Sends a check-in update through the REST API with the current UTC time. The vehicle and
        /// parking space are added only when they are not null, and empty strings are still sent.
        /// It does not check the stored order id.
        /// </summary>
        public async Task UpdateTripAsync(long orderId, Dtos.PickupType pickupType, string vehicle, string parkingSpace)
        {
            Dictionary<string, object> metadata = new Dictionary<string, object>
            {
                { "CheckInTimeUtc", DateTime.UtcNow }
            };

            if (vehicle != null)
            {
                metadata.Add("Vehicle", vehicle);
            }

            if (parkingSpace != null)
            {
                metadata.Add("ParkingSpace", parkingSpace);
            }

            TripUpdateRequest request = new TripUpdateRequest
            {
                Metadata = metadata
            };

            await radarApi.UpdateTripAsync(
                    orderId,
                    request,
                    appSettings.RadarConfig?.Key)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// The stored id reads as 0 when no order is held, so any other id returns null without a
        /// call. A matching id is cleared before the SDK cancel is awaited.
        /// </summary>
        public async Task<Models.RadarData> CancelTripAsync(long orderId)
        {
            if (this.orderId.GetValueOrDefault() != orderId)
            {
                return null;
            }

            this.orderId = null;

            return await CancelTripAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Cancels whatever trip the SDK has active, without checking or clearing the stored order
        /// id.
        /// </summary>
        public async Task<Models.RadarData> CancelTripAsync()
        {
            var radarTrip = await VelteLix.RadarSingleton.Radar
                .CancelTrip()
                .ConfigureAwait(false);

            return new Models.RadarData
            {
                Status = radarTrip.status,
                RadarTrip = radarTrip.trip,
                Events = radarTrip.events
            };
        }

        #region Radar Events

        /// <summary>
        /// The flag stops the handler from being attached twice, which would run it twice for each
        /// event batch.
        /// </summary>
        public void SubscribeEventsReceived()
        {
            if (!isEventsReceivedSubscribe)
            {
                isEventsReceivedSubscribe = true;
                VelteLix.RadarSingleton.Radar.EventsReceived += Radar_EventsReceived;
            }
        }

        /// <summary>
        /// Clears the flag and detaches without checking it. Removing a handler that is not
        /// attached has no effect on a C# event.
        /// </summary>
        public void UnsubscribeEventsReceived()
        {
            isEventsReceivedSubscribe = false;
            VelteLix.RadarSingleton.Radar.EventsReceived -= Radar_EventsReceived;
        }
        

        /// <summary>
        /// Ignores every batch while the user's trip status is Started. Handling stops at the first
        /// exit-geofence event, whether or not it matches, or at the first trip update or stop
        /// whose trip has ended.
        /// </summary>
        private async void Radar_EventsReceived(VelteLix.EventsData args)
        {
            var user = args.User;
            if (user?.Trip?.Status == VelteLix.RadarTripStatus.Started)
            {
                return;
            }
            var events = args.Events;
            var geofences = user?.Geofences;

            foreach (var @event in events)
            {
                if (@event != null && @event.Type == VelteLix.RadarEventType.UserExitedGeofence)
                {
                    // Without the user's geofence list, an exit event cannot be matched, so the
                    // rest of the batch is dropped.
                    if (geofences == null)
                    {
                        return;
                    }

                    // A geofence matches when its external id equals the trip's destination
                    // geofence id, which StartTripAsync sets to the unit, for example "45".
                    foreach (var geofence in geofences)
                    {
                        // When the user leaves the destination after arriving, the trip is
                        // completed here before tracking goes back to marketing and the handler
                        // detaches.
                        if (geofence?.ExternalId == user?.Trip?.DestinationGeofenceExternalId &&
                            user?.Trip?.Status == VelteLix.RadarTripStatus.Arrived)
                        {
                            this.orderId = null;
                            await CompleteTripAsync().ConfigureAwait(false);
                            StartTracking(RadarTrackingMode.Marketing);
                            UnsubscribeEventsReceived();
                            return;
                        }

                        // A trip that is already Completed only needs the local reset, without
                        // another SDK completion call.
                        if (geofence?.ExternalId == user?.Trip?.DestinationGeofenceExternalId &&
                            user?.Trip?.Status == VelteLix.RadarTripStatus.Completed)
                        {
                            this.orderId = null;
                            StartTracking(RadarTrackingMode.Marketing);
                            UnsubscribeEventsReceived();
                            return;
                        }
                    }

                    return;
                }

                // A trip update or stop event whose trip has expired, been canceled or been
                // completed resets the order and returns to marketing tracking.
                if ((@event != null && @event.Type == VelteLix.RadarEventType.UserUpdatedTrip ||
                     @event != null && @event.Type == VelteLix.RadarEventType.UserStoppedTrip) &&
                    (user?.Trip?.Status == VelteLix.RadarTripStatus.Expired ||
                     user?.Trip?.Status == VelteLix.RadarTripStatus.Canceled ||
                     user?.Trip?.Status == VelteLix.RadarTripStatus.Completed))
                {
                    this.orderId = null;
                    StartTracking(RadarTrackingMode.Marketing);
                    UnsubscribeEventsReceived();
                    return;
                }
            }
        }
        #endregion

        #endregion

        #region Ad Hoc Methods Wrapper

        /// <summary>
        /// Runs mock tracking by car with 10 steps at an interval of 10, and no callback.
        /// </summary>
        public void MockTracking(VelteLix.RadarLocation origin, VelteLix.RadarLocation source)
        => MockTracking(origin, source, VelteLix.RadarRouteMode.Car, 10, 10, null);

        /// <summary>
        /// Follows the same id rule as CancelTripAsync(long): with no stored order the id reads as
        /// 0, and a matching id is cleared before the SDK completion call.
        /// </summary>
        public async Task<Models.RadarData> CompleteTripAsync(long orderId)
        {
            if (this.orderId.GetValueOrDefault() != orderId)
            {
                return null;
            }

            this.orderId = null;

            return await CompleteTripAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Completes the SDK's active trip. The events handler also calls it after clearing the
        /// stored id itself.
        /// </summary>
        public async Task<Models.RadarData> CompleteTripAsync()
        {
            var radarTrip = await VelteLix.RadarSingleton.Radar
                .CompleteTrip()
                .ConfigureAwait(false);

            return new Models.RadarData
            {
                Status = radarTrip.status,
                RadarTrip = radarTrip.trip,
                Events = radarTrip.events
            };
        }

        /// <summary>
        /// Used by AutocompleteLocationSearchAsync when the REST autocomplete is turned off. The
        /// anchor coordinate is turned into an SDK location by the GetRadarLocation extension.
        /// </summary>
        private async Task<Models.RadarData> AutocompleteAsync(string query, Dtos.GeoCoordinate? geoCoordinate, int limit)
        {
            var autocomplete = await VelteLix.RadarSingleton.Radar
                .Autocomplete(
                    query,
                    geoCoordinate.GetRadarLocation(),
                    limit
                )
                .ConfigureAwait(false);

            return new Models.RadarData
            {
                Status = autocomplete.status,
                Addresses = autocomplete.addresses,
            };
        }

        public async Task<Models.RadarData> GeocodeAsync(string query)
        {
            var addressesData = await VelteLix.RadarSingleton.Radar
                .Geocode(query)
                .ConfigureAwait(false);

            return new Models.RadarData
            {
                Status = addressesData.status,
                Addresses = addressesData.addresses
            };
        }

        public async Task<Models.RadarData> ReverseGeocodeAsync(VelteLix.RadarLocation location)
        {
            var addressesData = await VelteLix.RadarSingleton.Radar
                .ReverseGeocode(location)
                .ConfigureAwait(false);

            return new Models.RadarData
            {
                Status = addressesData.status,
                Addresses = addressesData.addresses
            };
        }

        /// <summary>
        /// Searches geofences around the SDK's current location. The tags, metadata and limit are
        /// passed through unchanged.
        /// </summary>
        public async Task<Models.RadarData> SearchGeofencesAsync(int radius,
            IEnumerable<string> tags = null,
            VelteLix.JSONObject metadata = null,
            int limit = 100)
        {
            var geofences = await VelteLix.RadarSingleton.Radar
                .SearchGeofences(radius, tags, metadata, limit)
                .ConfigureAwait(false);

            return new Models.RadarData
            {
                Status = geofences.status,
                Location = geofences.location,
                Geofences = geofences.geofences
            };
        }

        /// <summary>
        /// This overload searches around the given location. The overload below searches around the
        /// SDK's own location.
        /// </summary>
        public async Task<Models.RadarData> SearchPlacesAsync(VelteLix.RadarLocation near,
            int radius,
            IEnumerable<string> chains = null,
            IEnumerable<string> categories = null,
            IEnumerable<string> groups = null,
            int limit = 100)
        {
            var places = await VelteLix.RadarSingleton.Radar
                .SearchPlaces(near, radius, chains, categories, groups, limit)
                .ConfigureAwait(false);

            return new Models.RadarData
            {
                Status = places.status,
                Location = places.location,
                Places = places.places,
            };
        }

        public async Task<Models.RadarData> SearchPlacesAsync(int radius,
           IEnumerable<string> chains = null,
           IEnumerable<string> categories = null,
           IEnumerable<string> groups = null,
           int limit = 100)
        {
            var places = await VelteLix.RadarSingleton.Radar
                .SearchPlaces(radius, chains, categories, groups, limit)
                .ConfigureAwait(false);

            return new Models.RadarData
            {
                Status = places.status,
                Location = places.location,
                Places = places.places,
            };
        }

        public async Task<Models.RadarData> GetDistanceAsync(VelteLix.RadarLocation destination, IEnumerable<VelteLix.RadarRouteMode> modes, VelteLix.RadarRouteUnits units)
        {
            var routes = await VelteLix.RadarSingleton.Radar
                .GetDistance(destination, modes, units)
                .ConfigureAwait(false);

            return new Models.RadarData
            {
                Status = routes.status,
                Routes = routes.routes
            };
        }

        /// <summary>
        /// The overload above measures from the SDK's current location, and this one measures from
        /// the given source.
        /// </summary>
        public async Task<Models.RadarData> GetDistanceAsync(VelteLix.RadarLocation source, VelteLix.RadarLocation destination, IEnumerable<VelteLix.RadarRouteMode> modes, VelteLix.RadarRouteUnits units)
        {
            var routes = await VelteLix.RadarSingleton.Radar
                .GetDistance(source, destination, modes, units)
                .ConfigureAwait(false);

            return new Models.RadarData
            {
                Status = routes.status,
                Routes = routes.routes
            };
        }

        public async Task<Models.RadarData> GetMatrixAsync(IEnumerable<VelteLix.RadarLocation> origins, IEnumerable<VelteLix.RadarLocation> destinations, VelteLix.RadarRouteMode mode, VelteLix.RadarRouteUnits units)
        {
            var matrix = await VelteLix.RadarSingleton.Radar
                .GetMatrix(origins, destinations, mode, units)
                .ConfigureAwait(false);

            return new Models.RadarData
            {
                Status = matrix.status,
                RouteMatrix = matrix.matrix
            };
        }

        /// <summary>
        /// The single address from the SDK is wrapped in a one-item list so that it fits the
        /// Addresses property, and IsIpGeoCode takes the SDK's proxy flag.
        /// </summary>
        public async Task<Models.RadarData> IpGeocodeAsync()
        {
            var ipGeocode = await VelteLix.RadarSingleton.Radar
                .IpGeocode()
                .ConfigureAwait(false);

            return new Models.RadarData
            {
                Status = ipGeocode.status,
                Addresses = new List<VelteLix.RadarAddress>()
                {
                    ipGeocode.address,
                },
                IsIpGeoCode = ipGeocode.proxy
            };
        }
        #endregion

        #region Ad Hoc Methods

        public void MockTracking(VelteLix.RadarLocation origin, VelteLix.RadarLocation destination, VelteLix.RadarRouteMode mode, int steps, int interval, Action<VelteLix.TrackData> callback)
        => VelteLix.RadarSingleton.Radar.MockTracking(
                origin,
                destination,
                mode,
                steps,
                interval,
                callback
            );

        /// <summary>
        /// Reads the geofence list from the data returned by TrackOnceAsync and returns false
        /// whenever that data, its user or its geofences are null.
        /// </summary>
        public async Task<bool> IsWithinGeofenceAsync(string tag, string externalId)
        {
            var radarData = await TrackOnceAsync().ConfigureAwait(false);

            return radarData?.User?.Geofences?.Any(x => x.Tag == tag && x.ExternalId == externalId) ?? false;
        }

        #endregion

        /// <summary>
        /// Returns the same options instance on every call and overwrites only these three
        /// settings, so any other value set on it stays in place.
        /// </summary>
        private VelteLix.RadarTrackingOptions GetRadarTrackingOptions()
        {
            radarTrackingOptions = radarTrackingOptions ?? new VelteLix.RadarTrackingOptions();

            radarTrackingOptions.Sync = VelteLix.RadarTrackingOptionsSync.Server;
            radarTrackingOptions.Replay = VelteLix.RadarTrackingOptionsReplay.None;
            radarTrackingOptions.DesiredAccuracy = VelteLix.RadarTrackingOptionsDesiredAccuracy.Medium;

            return radarTrackingOptions;
        }

        /// <summary>
        /// Always returns a list, never null: an empty result, an empty list from the helper or any
        /// exception, including a missing RadarConfig, ends as an empty list.
        /// </summary>
        public async Task<List<Dtos.RadarAddress>> AutocompleteLocationSearchAsync( string query, int limit, string layers, Dtos.GeoCoordinate geoCoordinate )
        {
            Utilities.LocalLogger.Log("Location Search Query:" + query);

            try
            {
                // The config flag chooses between the REST API and the SDK. Only the SDK path
                // needs its addresses mapped to DTOs.
                if (appSettings.RadarConfig.UseRadarAPIForAutoComplete)
                {
                    var result = await GetAutocompleteSearchResultsAsync(query, limit, layers, geoCoordinate)
                        .ConfigureAwait(false);

                    return result?.Addresses ?? new List<Dtos.RadarAddress>();
                }
                else
                {
                    var radarData = await AutocompleteAsync(query, geoCoordinate, limit).ConfigureAwait(false);

                    return radarData?.Addresses?.Select(x => x.RadarSDKAddressResponseToAPIDto())?.ToList() ?? new List<Dtos.RadarAddress>();
                }
            }
            catch
            {
                return new List<Dtos.RadarAddress>();
            }
        }

    }
}
