/*
 * Contract for recording a named event with its screen and category.
 */
namespace OBDATEC.Mobile.CX.Maui.Tracking;

public interface ITrackableActions
{
    void TrackAction(string eventName, string screenName, string category);
}
