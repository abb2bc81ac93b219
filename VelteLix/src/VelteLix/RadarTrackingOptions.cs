using Native = VelteLix.AndroidBinding.RadarTrackingOptions;

namespace VelteLix
{
    /// <summary>
    /// How the SDK tracks. It stands over the SDK's own options object, so a preset keeps all of its
    /// settings and a set value goes straight to the SDK's object.
    /// </summary>
    public class RadarTrackingOptions
    {
        internal readonly Native native;

        internal RadarTrackingOptions(Native native) => this.native = native;

        /// <summary>
        /// A new set starts as a copy of the Responsive preset.
        /// </summary>
        public RadarTrackingOptions() : this(Native.FromJson(Native.Responsive?.ToJson()))
        {
        }

        public RadarTrackingOptionsSync Sync
        {
            set => native?.Sync = Native.RadarTrackingOptionsSync.ValueOf(RadarSDKImpl.JavaName(value));
        }

        public RadarTrackingOptionsReplay Replay
        {
            set => native?.Replay = Native.RadarTrackingOptionsReplay.ValueOf(RadarSDKImpl.JavaName(value));
        }

        public RadarTrackingOptionsDesiredAccuracy DesiredAccuracy
        {
            set => native?.DesiredAccuracy = Native.RadarTrackingOptionsDesiredAccuracy.ValueOf(RadarSDKImpl.JavaName(value));
        }

        internal static RadarTrackingOptions From(Native native) => native == null ? null : new RadarTrackingOptions(native);
    }
}
