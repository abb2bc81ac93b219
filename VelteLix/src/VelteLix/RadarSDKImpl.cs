/*
 * Exposes the Radar SDK to the app, converting wrapper types to binding types before each call and
 * back afterwards. Callback-based calls go through Call, which creates one RadarCallback, passes
 * it to the SDK, awaits its Answered task and returns it. Each public method then picks the
 * results that fit its call. Enums cross by name: JavaName upper-cases a managed value for a Java
 * valueOf lookup, and ToEnum strips underscores and parses ignoring case. Initialize registers the
 * receiver that raises EventsReceived.
 */
using Native = VelteLix.AndroidBinding.Radar;

namespace VelteLix
{
    /// <summary>
    /// The Radar SDK as the app calls it, over the Android binding. Calls that report through a
    /// callback are awaited; see RadarCallback for a callback that never comes.
    /// </summary>
    public class RadarSDKImpl
    {
        /// <summary>
        /// The receiver passed to Initialize raises this for each events report. Its lambda reads
        /// the event at report time, so handlers added after Initialize still run.
        /// </summary>
        public event Action<EventsData> EventsReceived;

        /// <summary>
        /// Each read wraps the SDK's preset again through RadarTrackingOptions.From, giving a new
        /// wrapper every time.
        /// </summary>
        public RadarTrackingOptions TrackingOptionsResponsive => RadarTrackingOptions.From(AndroidBinding.RadarTrackingOptions.Responsive);

        public RadarTrackingOptions TrackingOptionsContinuous => RadarTrackingOptions.From(AndroidBinding.RadarTrackingOptions.Continuous);

        public string UserId
        {
            // Write-only; the value goes straight to the SDK.
            set => Native.UserId = value;
        }

        public JSONObject Metadata
        {
            // Serialized to JSON text and parsed into an org.json object. A null value sends null
            // to the SDK.
            set => Native.Metadata = value?.ToNative();
        }

        /// <summary>
        /// Passes the application context and the Google location services provider. Events reach
        /// EventsReceived through the receiver's lambda.
        /// </summary>
        public void Initialize(string publishableKey, bool fraud)
            => Native.Initialize(Android.App.Application.Context, publishableKey, new RadarReceiverImpl(data => EventsReceived?.Invoke(data)), Native.RadarLocationServicesProvider.Google, fraud);

        /// <summary>
        /// Debug goes to the Java valueOf as DEBUG.
        /// </summary>
        public void SetLogLevel(RadarLogLevel level) => Native.SetLogLevel(Native.RadarLogLevel.ValueOf(JavaName(level)));

        /// <summary>
        /// A null options object sends null to the SDK.
        /// </summary>
        public void StartTracking(RadarTrackingOptions options) => Native.StartTracking(options?.native);

        public void StopTracking() => Native.StopTracking();

        public void SetForegroundServiceOptions(RadarTrackingOptionsForegroundService options) => Native.SetForegroundServiceOptions(options?.ToNative());

        /// <summary>
        /// A null action sends no callback. Otherwise the RadarCallback forwards each track report
        /// to the action, and its Answered task is never awaited here.
        /// </summary>
        public void MockTracking(RadarLocation origin, RadarLocation destination, RadarRouteMode mode, int steps, int interval, Action<TrackData> callback)
            => Native.MockTracking(origin?.ToNative(), destination?.ToNative(), ToNative(mode), steps, interval, callback == null ? null : new RadarCallback(callback));

        public Task<(RadarStatus status, RadarTrip trip, RadarEvent[] events)> StartTrip(RadarTripOptions options)
            => Trip(callback => Native.StartTrip(options?.ToNative(), callback));

        /// <summary>
        /// The SDK method is passed as a method group, because it takes only the callback.
        /// </summary>
        public Task<(RadarStatus status, RadarTrip trip, RadarEvent[] events)> CancelTrip() => Trip(Native.CancelTrip);

        public Task<(RadarStatus status, RadarTrip trip, RadarEvent[] events)> CompleteTrip() => Trip(Native.CompleteTrip);

        public async Task<(RadarStatus status, RadarAddress[] addresses)> Autocomplete(string query, RadarLocation near, int limit)
        {
            // The two nulls leave those SDK arguments unset, and limit is boxed as a Java Integer.
            var answer = await Call(callback => Native.Autocomplete(query, near?.ToNative(), null, new Java.Lang.Integer(limit), null, callback));
            return (answer.Status, answer.Addresses);
        }

        public async Task<(RadarStatus status, RadarAddress[] addresses)> Geocode(string query)
        {
            var answer = await Call(callback => Native.Geocode(query, callback));
            return (answer.Status, answer.Addresses);
        }

        public async Task<(RadarStatus status, RadarAddress[] addresses)> ReverseGeocode(RadarLocation location)
        {
            var answer = await Call(callback => Native.ReverseGeocode(location?.ToNative(), callback));
            return (answer.Status, answer.Addresses);
        }

        public async Task<(RadarStatus status, RadarAddress address, bool proxy)> IpGeocode()
        {
            var answer = await Call(Native.IpGeocode);
            return (answer.Status, answer.Address, answer.Proxy);
        }

        public async Task<(RadarStatus status, RadarLocation location, RadarGeofence[] geofences)> SearchGeofences(int radius, IEnumerable<string> tags, JSONObject metadata, int limit)
        {
            // tags becomes a string array, metadata becomes an org.json object, and a null for
            // either passes null.
            var answer = await Call(callback => Native.SearchGeofences(radius, tags?.ToArray(), metadata?.ToNative(), new Java.Lang.Integer(limit), callback));
            return (answer.Status, answer.Location, answer.Geofences);
        }

        public async Task<(RadarStatus status, RadarLocation location, RadarPlace[] places)> SearchPlaces(RadarLocation near, int radius, IEnumerable<string> chains, IEnumerable<string> categories, IEnumerable<string> groups, int limit)
        {
            var answer = await Call(callback => Native.SearchPlaces(near?.ToNative(), radius, chains?.ToArray(), categories?.ToArray(), groups?.ToArray(), new Java.Lang.Integer(limit), callback));
            return (answer.Status, answer.Location, answer.Places);
        }

        public async Task<(RadarStatus status, RadarLocation location, RadarPlace[] places)> SearchPlaces(int radius, IEnumerable<string> chains, IEnumerable<string> categories, IEnumerable<string> groups, int limit)
        {
            var answer = await Call(callback => Native.SearchPlaces(radius, chains?.ToArray(), categories?.ToArray(), groups?.ToArray(), new Java.Lang.Integer(limit), callback));
            return (answer.Status, answer.Location, answer.Places);
        }

        public async Task<(RadarStatus status, RadarRoutes routes)> GetDistance(RadarLocation destination, IEnumerable<RadarRouteMode> modes, RadarRouteUnits units)
        {
            var answer = await Call(callback => Native.GetDistance(destination?.ToNative(), ToNative(modes), ToNative(units), callback));
            return (answer.Status, answer.Routes);
        }

        public async Task<(RadarStatus status, RadarRoutes routes)> GetDistance(RadarLocation origin, RadarLocation destination, IEnumerable<RadarRouteMode> modes, RadarRouteUnits units)
        {
            var answer = await Call(callback => Native.GetDistance(origin?.ToNative(), destination?.ToNative(), ToNative(modes), ToNative(units), callback));
            return (answer.Status, answer.Routes);
        }

        public async Task<(RadarStatus status, RadarRouteMatrix matrix)> GetMatrix(IEnumerable<RadarLocation> origins, IEnumerable<RadarLocation> destinations, RadarRouteMode mode, RadarRouteUnits units)
        {
            // A null origins or destinations list passes null; otherwise each location becomes an
            // Android Location.
            var answer = await Call(callback => Native.GetMatrix(origins?.Select(o => o.ToNative()).ToArray(), destinations?.Select(d => d.ToNative()).ToArray(), ToNative(mode), ToNative(units), callback));
            return (answer.Status, answer.Matrix);
        }

        /// <summary>
        /// Runs the SDK call synchronously with a fresh callback, then waits for Answered.
        /// </summary>
        static async Task<RadarCallback> Call(Action<RadarCallback> call)
        {
            var callback = new RadarCallback();
            call(callback);
            // ConfigureAwait(false) lets the method resume on any thread. A callback with no Java
            // peer returns at once with ErrorUnknown and all data null.
            await callback.Answered.ConfigureAwait(false);
            return callback;
        }

        static async Task<(RadarStatus status, RadarTrip trip, RadarEvent[] events)> Trip(Action<RadarCallback> call)
        {
            // Shared by the three trip calls, which all report status, trip and events.
            var answer = await Call(call).ConfigureAwait(false);
            return (answer.Status, answer.Trip, answer.Events);
        }

        /// <summary>
        /// The Java name of a value of this wrapper's enums: Car is CAR.
        /// </summary>
        internal static string JavaName(Enum value) => value.ToString().ToUpperInvariant();

        /// <summary>
        /// Reads a Java enum value by its name: USER_EXITED_GEOFENCE is UserExitedGeofence. A value
        /// with no match here, or none at all, gives the fallback.
        /// </summary>
        internal static T ToEnum<T>(Java.Lang.Object value, T fallback) where T : struct, Enum
            => Enum.TryParse(value?.ToString().Replace("_", ""), true, out T result) ? result : fallback;

        internal static Native.RadarRouteMode ToNative(RadarRouteMode mode) => Native.RadarRouteMode.ValueOf(JavaName(mode));

        /// <summary>
        /// Imperial is looked up as IMPERIAL and Metric as METRIC through the Java valueOf.
        /// </summary>
        static Native.RadarRouteUnits ToNative(RadarRouteUnits units) => Native.RadarRouteUnits.ValueOf(JavaName(units));

        /// <summary>
        /// Each mode becomes a Java enum value, and the list is copied into a Java EnumSet; a null
        /// sequence gives null.
        /// </summary>
        static Java.Util.EnumSet ToNative(IEnumerable<RadarRouteMode> modes)
            => modes == null ? null : Java.Util.EnumSet.CopyOf(modes.Select(ToNative).ToList());
    }
}
