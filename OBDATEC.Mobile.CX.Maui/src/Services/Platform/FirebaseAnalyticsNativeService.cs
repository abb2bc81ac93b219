namespace OBDATEC.Mobile.CX.Maui.Services.Platform;

// Stand-in for the native Firebase Analytics SDK: events, screens and user properties are sent
// nowhere.
public class FirebaseAnalyticsNativeService : IFirebaseAnalyticsNativeService
{
    public void LogEventWithItems(string eventName, Dictionary<object, object> properties)
    {
    }

    public void LogEvent(string eventName, Dictionary<object, object> properties)
    {
    }

    public void SetScreenNameAndClass(string screenName, string screenClassOverride)
    {
    }

    public void SetUserId(string userId)
    {
    }

    public void SetUserProperty(string name, string value)
    {
    }
}
