using Android.Locations;

namespace VelteLix
{
    /// <summary>
    /// A point in degrees; it goes to the SDK as an Android Location.
    /// </summary>
    public class RadarLocation
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }

        internal static RadarLocation From(Location location)
            => location == null ? null : new RadarLocation { Latitude = location.Latitude, Longitude = location.Longitude };

        internal Location ToNative() => new Location("VelteLix") { Latitude = Latitude, Longitude = Longitude };
    }
}
