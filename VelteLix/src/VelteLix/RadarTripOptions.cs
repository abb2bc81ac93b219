/*
 * Gathers what a new trip needs and turns it into the binding's trip options, which the SDK takes
 * to start a trip.
 */
namespace VelteLix
{
    /// <summary>
    /// What a new trip is for and where it goes.
    /// </summary>
    public class RadarTripOptions
    {
        public string ExternalId { get; set; }

        public string DestinationGeofenceTag { get; set; }

        public string DestinationGeofenceExternalId { get; set; }

        public RadarRouteMode Mode { get; set; }

        public JSONObject Metadata { get; set; }

        /// <summary>
        /// Arguments go in the binding constructor's order: a null Metadata passes null, and the
        /// sixth and seventh arguments are always null and 0 here.
        /// </summary>
        internal AndroidBinding.RadarTripOptions ToNative() => new AndroidBinding.RadarTripOptions(
            ExternalId, Metadata?.ToNative(), DestinationGeofenceTag, DestinationGeofenceExternalId, RadarSDKImpl.ToNative(Mode), null, 0);
    }
}
