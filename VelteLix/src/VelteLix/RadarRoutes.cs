namespace VelteLix
{
    /// <summary>
    /// The routes to a destination, one per travel mode. The app keeps it and reads nothing from it.
    /// </summary>
    public class RadarRoutes
    {
    }
}
