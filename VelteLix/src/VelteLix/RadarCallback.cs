/*
 * RadarSDKImpl.Call creates one instance for each asynchronous SDK call and passes it as the Java
 * callback. Each OnComplete overload copies its results into properties, then Answer sets Status
 * and completes Answered. The caller waits on Answered and reads only the properties that fit its
 * call; the rest stay null. The track overload also hands a TrackData to an optional action before
 * answering.
 */
using Android.Locations;
using VelteLix.AndroidBinding;

namespace VelteLix
{
    /// <summary>
    /// Takes the answer of one SDK call that reports through a callback, turned into this wrapper's
    /// types. A callback with no Java object behind it (no JVM to make one) can never be called, so
    /// its Answered task ends at once with ErrorUnknown and nothing else.
    /// </summary>
    internal class RadarCallback : Java.Lang.Object,
        Radar.IRadarTripCallback, Radar.IRadarGeocodeCallback, Radar.IRadarIpGeocodeCallback,
        Radar.IRadarSearchGeofencesCallback, Radar.IRadarSearchPlacesCallback,
        Radar.IRadarRouteCallback, Radar.IRadarMatrixCallback, Radar.IRadarTrackCallback
    {
        /// <summary>
        /// RunContinuationsAsynchronously keeps awaiting code from running inline, inside
        /// TrySetResult, on the thread that delivered the Java callback.
        /// </summary>
        readonly TaskCompletionSource answered = new(TaskCreationOptions.RunContinuationsAsynchronously);
        readonly Action<TrackData> tracked;

        internal RadarCallback(Action<TrackData> tracked = null) => this.tracked = tracked;

        /// <summary>
        /// A zero Handle means there is no Java peer, so nothing can call back. Waiting on answered
        /// would then never end.
        /// </summary>
        internal Task Answered => Handle == IntPtr.Zero ? Task.CompletedTask : answered.Task;

        /// <summary>
        /// Starts as ErrorUnknown, so a task that ended without any callback reads as that status.
        /// </summary>
        internal VelteLix.RadarStatus Status { get; private set; } = VelteLix.RadarStatus.ErrorUnknown;
        internal RadarLocation Location { get; private set; }
        internal VelteLix.RadarTrip Trip { get; private set; }
        internal VelteLix.RadarEvent[] Events { get; private set; }
        internal VelteLix.RadarAddress[] Addresses { get; private set; }
        internal VelteLix.RadarAddress Address { get; private set; }
        internal bool Proxy { get; private set; }
        internal VelteLix.RadarGeofence[] Geofences { get; private set; }
        internal VelteLix.RadarPlace[] Places { get; private set; }
        internal VelteLix.RadarRoutes Routes { get; private set; }
        internal VelteLix.RadarRouteMatrix Matrix { get; private set; }

        void Answer(Radar.RadarStatus status)
        {
            // A status with no matching managed name also falls back to ErrorUnknown.
            Status = RadarSDKImpl.ToEnum(status, VelteLix.RadarStatus.ErrorUnknown);
            // TrySetResult ignores a second answer. A repeated callback still overwrites the
            // properties and Status, but it does not throw.
            answered.TrySetResult();
        }

        public void OnComplete(Radar.RadarStatus status, AndroidBinding.RadarTrip trip, AndroidBinding.RadarEvent[] events)
        {
            Trip = VelteLix.RadarTrip.From(trip);
            Events = VelteLix.RadarEvent.From(events);
            Answer(status);
        }

        public void OnComplete(Radar.RadarStatus status, AndroidBinding.RadarAddress[] addresses)
        {
            // A null array gives null, and null entries stay null through RadarAddress.From.
            Addresses = addresses?.Select(VelteLix.RadarAddress.From).ToArray();
            Answer(status);
        }

        public void OnComplete(Radar.RadarStatus status, AndroidBinding.RadarAddress address, bool proxy)
        {
            Address = VelteLix.RadarAddress.From(address);
            Proxy = proxy;
            Answer(status);
        }

        public void OnComplete(Radar.RadarStatus status, Location location, AndroidBinding.RadarGeofence[] geofences)
        {
            Location = RadarLocation.From(location);
            Geofences = geofences?.Select(VelteLix.RadarGeofence.From).ToArray();
            Answer(status);
        }

        public void OnComplete(Radar.RadarStatus status, Location location, AndroidBinding.RadarPlace[] places)
        {
            Location = RadarLocation.From(location);
            // Places carry no data: each non-null Java place becomes an empty RadarPlace, so the
            // count and the positions of nulls are kept.
            Places = places?.Select(p => p == null ? null : new VelteLix.RadarPlace()).ToArray();
            Answer(status);
        }

        public void OnComplete(Radar.RadarStatus status, AndroidBinding.RadarRoutes routes)
        {
            // Only whether routes came back is kept. The matrix overload below does the same.
            Routes = routes == null ? null : new VelteLix.RadarRoutes();
            Answer(status);
        }

        public void OnComplete(Radar.RadarStatus status, AndroidBinding.RadarRouteMatrix matrix)
        {
            Matrix = matrix == null ? null : new VelteLix.RadarRouteMatrix();
            Answer(status);
        }

        public void OnComplete(Radar.RadarStatus status, Location location, AndroidBinding.RadarEvent[] events, AndroidBinding.RadarUser user)
        {
            // The action runs synchronously before Answer, so it sees the data before any awaiting
            // caller resumes.
            tracked?.Invoke(new TrackData
            {
                Status = RadarSDKImpl.ToEnum(status, VelteLix.RadarStatus.ErrorUnknown),
                Location = RadarLocation.From(location),
                Events = VelteLix.RadarEvent.From(events),
                User = VelteLix.RadarUser.From(user)
            });
            // If this overload is called more than once, each call reaches the action, but only
            // the first completes Answered.
            Answer(status);
        }
    }
}
