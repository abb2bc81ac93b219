namespace VelteLix
{
    /// <summary>
    /// Which location updates are sent to the server.
    /// </summary>
    public enum RadarTrackingOptionsSync
    {
        Server
    }
}
