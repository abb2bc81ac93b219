/*
 * Passes analytics events, screen name and class, user id and user properties to a native Firebase
 * Analytics layer.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Platform;

public interface IFirebaseAnalyticsNativeService
{
    /// <summary>
    /// Both event methods take Dictionary&lt;object, object&gt; rather than string-keyed
    /// properties.
    /// </summary>
    void LogEventWithItems(string eventName, Dictionary<object, object> properties);
    void LogEvent(string eventName, Dictionary<object, object> properties);
    void SetScreenNameAndClass(string screenName, string screenClassOverride);
    void SetUserId(string userId);
    void SetUserProperty(string name, string value);
}
