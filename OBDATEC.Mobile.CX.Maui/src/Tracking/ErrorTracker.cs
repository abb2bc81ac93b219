/*
 * Base for trackers that handle only errors: subclasses implement error tracking, screen and event
 * records are ignored, and User is a plain stored property.
 */
namespace OBDATEC.Mobile.CX.Maui.Tracking
{
    public abstract class ErrorTracker : ITracker
    {
        public abstract void Track(TrackableErrorInfo errorInfo);

        public TrackableUser User { get; set; }

        public void Track(TrackableScreenInfo screenInfo)
        {
        }

        public void Track(TrackableEventInfo eventInfo)
        {
        }
    }
}
