/*
 * Builds a latitude/longitude box from a set of positions and derives its spans and centre.
 */
using Location = Microsoft.Maui.Devices.Sensors.Location;

namespace OBDATEC.Mobile.CX.Maui.Models;

/// <summary>
/// The smallest latitude/longitude box around a set of positions, with its centre and spans in
/// degrees.
/// </summary>
public class Bounds
{
    public Bounds(Location southWest, Location northEast)
    {
        SouthWest = southWest;
        NorthEast = northEast;
    }

    public Location SouthWest { get; }

    public Location NorthEast { get; }

    public double HeightDegrees => NorthEast.Latitude - SouthWest.Latitude;

    public double WidthDegrees => NorthEast.Longitude - SouthWest.Longitude;

    public Location Center => new((SouthWest.Latitude + NorthEast.Latitude) / 2, (SouthWest.Longitude + NorthEast.Longitude) / 2);

    public static Bounds FromPositions(IEnumerable<Location> positions)
    {
        // Min and Max throw on an empty list. For example, the positions (1,2) and (3,-4) give
        // SouthWest (1,-4) and NorthEast (3,2), so HeightDegrees is 2, WidthDegrees is 6 and
        // Center is (2,-1).
        var list = positions.ToList();
        return new Bounds(
            new Location(list.Min(p => p.Latitude), list.Min(p => p.Longitude)),
            new Location(list.Max(p => p.Latitude), list.Max(p => p.Longitude)));
    }
}
