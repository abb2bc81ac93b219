namespace VelteLix
{
    /// <summary>
    /// Holds the one Radar SDK instance the app talks to; Initialize sets it.
    /// </summary>
    public static class RadarSingleton
    {
        public static RadarSDKImpl Radar { get; private set; }

        public static void Initialize(RadarSDKImpl radar) => Radar = radar;
    }
}
