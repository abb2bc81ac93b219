namespace VelteLix
{
    /// <summary>
    /// A geofence, known by its tag and external id.
    /// </summary>
    public class RadarGeofence
    {
        public string Tag { get; set; }

        public string ExternalId { get; set; }

        internal static RadarGeofence From(AndroidBinding.RadarGeofence geofence)
            => geofence == null ? null : new RadarGeofence { Tag = geofence.Tag, ExternalId = geofence.ExternalId };
    }
}
