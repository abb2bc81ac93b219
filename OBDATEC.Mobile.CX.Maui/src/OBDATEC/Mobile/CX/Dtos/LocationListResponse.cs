/*
 * A location search result: the matching locations and a list of boundary coordinates.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class LocationListResponse
{
    public List<Location> Locations { get; set; }
    public List<GeoCoordinate> Bounds { get; set; }
}
