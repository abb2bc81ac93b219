namespace VelteLix
{
    /// <summary>
    /// The accuracy asked of the location provider.
    /// </summary>
    public enum RadarTrackingOptionsDesiredAccuracy
    {
        Medium
    }
}
