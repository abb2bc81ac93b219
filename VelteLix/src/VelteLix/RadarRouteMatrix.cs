namespace VelteLix
{
    /// <summary>
    /// The routes between each origin and each destination. The app keeps it and reads nothing from it.
    /// </summary>
    public class RadarRouteMatrix
    {
    }
}
