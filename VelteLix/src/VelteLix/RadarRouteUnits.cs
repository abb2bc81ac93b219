namespace VelteLix
{
    /// <summary>
    /// Units for route distances.
    /// </summary>
    public enum RadarRouteUnits
    {
        Imperial, Metric
    }
}
