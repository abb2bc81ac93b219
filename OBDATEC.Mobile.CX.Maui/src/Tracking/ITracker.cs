/*
 * Tracker contract: it holds the current TrackableUser and has Track overloads for errors, events
 * and screens.
 */
using System.Diagnostics.CodeAnalysis;

namespace OBDATEC.Mobile.CX.Maui.Tracking;

public interface ITracker
{
    TrackableUser User { get; set; }

    void Track(TrackableErrorInfo errorInfo);

    void Track(TrackableEventInfo eventInfo);

    void Track(TrackableScreenInfo screenInfo);
}
