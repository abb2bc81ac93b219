/*
 * Tracker that writes each error, event or screen record to the debug output, prefixed with its
 * kind and shown through the record's ToString. Debug.WriteLine calls are compiled out of builds
 * that lack the DEBUG symbol.
 */
using System.Diagnostics;

namespace OBDATEC.Mobile.CX.Maui.Tracking
{
    public class DebugTracker : Tracker
    {
        protected override void TrackCore(TrackableErrorInfo errorInfo)
        {
            Debug.WriteLine($"TrackError ({errorInfo})");
        
        }

        protected override void TrackCore(TrackableEventInfo eventInfo)
        {
            Debug.WriteLine($"Event ({eventInfo})");
        }

        protected override void TrackCore(TrackableScreenInfo screenInfo)
        {
            Debug.WriteLine($"Screen ({screenInfo})");
        }
    }
}
