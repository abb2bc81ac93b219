namespace VelteLix
{
    /// <summary>
    /// Something that happened to the user, such as leaving a geofence.
    /// </summary>
    public class RadarEvent
    {
        public RadarEventType Type { get; set; }

        internal static RadarEvent[] From(AndroidBinding.RadarEvent[] events)
            => events?.Select(e => e == null ? null : new RadarEvent { Type = RadarSDKImpl.ToEnum(e.Type, RadarEventType.Unknown) }).ToArray();
    }
}
