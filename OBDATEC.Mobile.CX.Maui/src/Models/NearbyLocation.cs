/*
 * Pairs a location with an optional origin. Distance is computed on each read from the two
 * latitude and longitude pairs with Distance.BetweenPositions, so changing either property changes
 * the next result.
 */
using OBDATEC.Mobile.CX.Dtos;
using Microsoft.Maui.Maps;
using Location = OBDATEC.Mobile.CX.Dtos.Location;

namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class NearbyLocation
    {
        public Location Location { get; set; }

        public Distance Distance
        {
            get
            {
                var distance = new Distance();
                // Without an origin or a location, returns a default Distance of zero rather than
                // throwing.
                if (Origin.HasValue && Location != null)
                {
                    distance = Distance.BetweenPositions(new Microsoft.Maui.Devices.Sensors.Location(Origin.Value.Latitude,
                        Origin.Value.Longitude),
                        new Microsoft.Maui.Devices.Sensors.Location(Location.Latitude, Location.Longitude));
                }

                return distance;
            }
        }

        public GeoCoordinate? Origin { get; set; }

        public NearbyLocationType NearbyLocationType { get; set; }
    }
}
