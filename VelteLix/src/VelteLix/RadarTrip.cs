/*
 * Wraps the binding's trip in a plain object that keeps only its status and its destination
 * geofence's external id.
 */
namespace VelteLix
{
    /// <summary>
    /// A trip and where it is going.
    /// </summary>
    public class RadarTrip
    {
        public RadarTripStatus Status { get; set; }

        public string DestinationGeofenceExternalId { get; set; }

        /// <summary>
        /// A null trip gives null; the status goes through ToEnum with Unknown as the value to fall
        /// back on.
        /// </summary>
        internal static RadarTrip From(AndroidBinding.RadarTrip trip) => trip == null ? null : new RadarTrip
        {
            Status = RadarSDKImpl.ToEnum(trip.Status, RadarTripStatus.Unknown),
            DestinationGeofenceExternalId = trip.DestinationGeofenceExternalId
        };
    }
}
