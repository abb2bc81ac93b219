/*
 * Groups Radar result types in one object: status, location, user, routes, route matrix, trip, and
 * lists of events, addresses, geofences and places, plus the IsIpGeoCode flag. The using aliases
 * tie RadarAddress and RadarGeofence to the imported namespace's types.
 */
using VelteLix;
using RadarAddress = VelteLix.RadarAddress;
using RadarGeofence = VelteLix.RadarGeofence;

namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class RadarData
    {
        public RadarStatus Status { get; set; }
        
        public bool IsIpGeoCode { get; set; }

        public RadarLocation Location { get; set; }

        public RadarUser User { get; set; }

        public RadarRoutes Routes { get; set; }

        public RadarRouteMatrix RouteMatrix { get; set; }

        public IEnumerable<RadarEvent> Events { get; set; }

        public IEnumerable<RadarAddress> Addresses { get; set; }

        public IEnumerable<RadarGeofence> Geofences { get; set; }

        public IEnumerable<RadarPlace> Places { get; set; }

        public RadarTrip RadarTrip { get; set; }
    }
}
