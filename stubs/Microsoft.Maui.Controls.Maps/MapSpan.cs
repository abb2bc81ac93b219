// Stand-in for Microsoft.Maui.Maps.MapSpan: a map region, a centre with its height and width in degrees.
using Microsoft.Maui.Devices.Sensors;

namespace Microsoft.Maui.Maps;

public class MapSpan
{
    // One degree of latitude, and of longitude at the equator, is about 40075 km / 360.
    const double KilometersPerDegree = 40075.0 / 360;

    public MapSpan(Location center, double latitudeDegrees, double longitudeDegrees)
    {
        Center = center;
        LatitudeDegrees = Math.Clamp(latitudeDegrees, 0, 90);
        LongitudeDegrees = Math.Clamp(longitudeDegrees, 0, 180);
    }

    public Location Center { get; }

    public double LatitudeDegrees { get; }

    public double LongitudeDegrees { get; }

    static double LongitudeScale(Location center) => Math.Cos(center.Latitude * Math.PI / 180);

    // Half the span's smaller side.
    public Distance Radius => Distance.FromKilometers(
        Math.Min(LatitudeDegrees, LongitudeDegrees * LongitudeScale(Center)) * KilometersPerDegree / 2);

    public static MapSpan FromCenterAndRadius(Location center, Distance radius)
    {
        var degrees = 2 * radius.Kilometers / KilometersPerDegree;
        return new MapSpan(center, degrees, degrees / LongitudeScale(center));
    }
}
