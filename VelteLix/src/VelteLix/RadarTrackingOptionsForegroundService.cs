namespace VelteLix
{
    /// <summary>
    /// The notification the SDK shows while it tracks in a foreground service.
    /// </summary>
    public class RadarTrackingOptionsForegroundService
    {
        public int Id { get; set; }

        public string Title { get; set; }

        public string Text { get; set; }

        public string Activity { get; set; }

        public bool UpdatesOnly { get; set; }

        internal AndroidBinding.RadarTrackingOptions.RadarTrackingOptionsForegroundService ToNative()
            => new(Text, Title, null, UpdatesOnly, Activity, null, new Java.Lang.Integer(Id), null, null, null);
    }
}
