namespace OBDATEC.Mobile.CX.Maui.Tracking
{
    /// <summary>
    /// Base for trackers: each Track overload hands its entry to the matching TrackCore.
    /// </summary>
    public abstract class Tracker : ITracker
    {
        public TrackableUser User { get; set; }

        public void Track(TrackableErrorInfo errorInfo) => TrackCore(errorInfo);

        public void Track(TrackableEventInfo eventInfo) => TrackCore(eventInfo);

        public void Track(TrackableScreenInfo screenInfo) => TrackCore(screenInfo);

        protected abstract void TrackCore(TrackableErrorInfo errorInfo);

        protected abstract void TrackCore(TrackableEventInfo eventInfo);

        protected abstract void TrackCore(TrackableScreenInfo screenInfo);
    }
}
