namespace VelteLix
{
    /// <summary>
    /// A travel mode for trips and routes.
    /// </summary>
    public enum RadarRouteMode
    {
        Car
    }
}
