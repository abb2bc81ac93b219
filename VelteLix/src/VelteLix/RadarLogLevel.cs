namespace VelteLix
{
    /// <summary>
    /// How much the SDK logs.
    /// </summary>
    public enum RadarLogLevel
    {
        Debug
    }
}
