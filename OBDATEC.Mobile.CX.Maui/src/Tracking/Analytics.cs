/*
 * Static front for tracking that passes errors, events, screens and the current user to one shared
 * ITracker. Each Track call is forwarded only while IsEnabled is true. IsEnabled starts true, and
 * only code inside this class can change it.
 */
using System;

namespace OBDATEC.Mobile.CX.Maui.Tracking
{
    public static class Analytics
    {
        private static ITracker tracker;

        static Analytics()
        {
            IsEnabled = true;
        }

        public static bool IsEnabled { get; private set; }

        public static TrackableUser User
        {
            get => tracker.User;
            // A null user throws ArgumentNullException before the tracker is touched. Reading User
            // returns the tracker's value directly.
            set => tracker.User = value ?? throw new ArgumentNullException(nameof(value));
        }

        public static void Track(TrackableErrorInfo errorInfo)
        {
            if (IsEnabled)
                tracker.Track(errorInfo);
        }

        public static void Track(TrackableEventInfo eventInfo)
        {
            if (IsEnabled)
                tracker.Track(eventInfo);
        }

        public static void Track(TrackableScreenInfo screenInfo)
        {
            if (IsEnabled)
                tracker.Track(screenInfo);
        }
    }
}
