namespace VelteLix
{
    /// <summary>
    /// Whether failed location updates are sent again later.
    /// </summary>
    public enum RadarTrackingOptionsReplay
    {
        None
    }
}
