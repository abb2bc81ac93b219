using OBDATEC.Mobile.CX.Dtos;
using VelteLix;

namespace OBDATEC.Mobile.CX.Maui.Extensions
{
    public static class GeoCoordinateExtensions
    {
        /// <summary>
        /// The coordinate as Radar's location; none without a coordinate.
        /// </summary>
        public static RadarLocation GetRadarLocation(this GeoCoordinate? geoCoordinate) =>
            geoCoordinate is GeoCoordinate coordinate ? new RadarLocation { Latitude = coordinate.Latitude, Longitude = coordinate.Longitude } : null;
    }
}
