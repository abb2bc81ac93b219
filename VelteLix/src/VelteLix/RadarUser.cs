namespace VelteLix
{
    /// <summary>
    /// The tracked user: the trip under way and the geofences the user is in.
    /// </summary>
    public class RadarUser
    {
        public RadarTrip Trip { get; set; }

        public IEnumerable<RadarGeofence> Geofences { get; set; }

        internal static RadarUser From(AndroidBinding.RadarUser user) => user == null ? null : new RadarUser
        {
            Trip = RadarTrip.From(user.Trip),
            Geofences = user.GetGeofences()?.Select(RadarGeofence.From).ToArray()
        };
    }
}
