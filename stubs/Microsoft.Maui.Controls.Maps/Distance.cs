// Stand-in for Microsoft.Maui.Maps.Distance: a length on the map, kept in metres.
using Microsoft.Maui.Devices.Sensors;

namespace Microsoft.Maui.Maps;

public readonly struct Distance
{
    const double MetersPerMile = 1609.344;

    /// <summary>
    /// There is no FromMeters here; as in .NET MAUI, the constructor takes metres.
    /// </summary>
    public Distance(double meters) => Meters = meters;

    public double Meters { get; }

    public double Kilometers => Meters / 1000;

    public double Miles => Meters / MetersPerMile;

    public static Distance FromMiles(double miles) => new(miles * MetersPerMile);

    public static Distance FromKilometers(double kilometers) => new(kilometers * 1000);

    public static Distance BetweenPositions(Location position1, Location position2) =>
        FromKilometers(Location.CalculateDistance(position1, position2, DistanceUnits.Kilometers));
}
