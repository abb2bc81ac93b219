/*
 * RadarSDKImpl.Initialize registers this receiver with the SDK. It forwards only the events
 * report, converted to wrapper types, to the action given here; the location, client-location,
 * error and log reports are dropped.
 */
using Android.Content;
using Android.Locations;

namespace VelteLix
{
    /// <summary>
    /// Receives what the SDK reports on its own and passes new events on; the rest is not used.
    /// </summary>
    internal class RadarReceiverImpl : AndroidBinding.RadarReceiver
    {
        readonly Action<EventsData> eventsReceived;

        internal RadarReceiverImpl(Action<EventsData> eventsReceived) => this.eventsReceived = eventsReceived;

        /// <summary>
        /// Events go through RadarEvent.From, which keeps a null array or a null entry as null. The
        /// action is called on the receiver's calling thread with no null check of its own.
        /// </summary>
        public override void OnEventsReceived(Context context, AndroidBinding.RadarEvent[] events, AndroidBinding.RadarUser user)
            => eventsReceived(new EventsData { Events = RadarEvent.From(events), User = RadarUser.From(user) });

        public override void OnLocationUpdated(Context context, Location location, AndroidBinding.RadarUser user)
        {
        }

        public override void OnClientLocationUpdated(Context context, Location location, bool stopped, AndroidBinding.Radar.RadarLocationSource source)
        {
        }

        public override void OnError(Context context, AndroidBinding.Radar.RadarStatus status)
        {
        }

        public override void OnLog(Context context, string message)
        {
        }
    }
}
