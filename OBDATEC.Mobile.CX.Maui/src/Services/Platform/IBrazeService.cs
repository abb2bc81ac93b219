/*
 * Contract covering SDK initialization with an IsSDKInitialized flag, registering a User, logging
 * custom events, and reading content cards and logging their clicks and impressions. It also
 * handles push subscription, token and authorization updates, advertising id registration and a
 * deep link handler.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Home;

namespace OBDATEC.Mobile.CX.Maui.Services.Platform;

public interface IBrazeService
{
    bool IsSDKInitialized { get; }

    bool InitSDK();

    Task<bool> RegisterUserAsync(User user);

    void LogCustomEvent(string eventName, Dictionary<string, object> properties);

    /// <summary>
    /// Shorthand for an event that carries a single string property.
    /// </summary>
    void LogCustomEvent(string eventName, string propertyName, string propertyValue);

    List<BrazeCardItem> GetContentCards();

    void LogContentCardClick(string brazeCardId);

    void LogContentCardImpression(string brazeCardId);

    void UpdateUserPushNotificationSubscriptionStatus(bool willSubscribe);

    /// <summary>
    /// The token type is generic, so any platform token object can be passed.
    /// </summary>
    Task RegisterPushNotificationTokenAsync<Ttoken>(Ttoken pushToken);

    Task SetUserPushAuthorizationStatusAsync(bool isAuthorized);

    void RegisterAdvertisingId();

    void SetBrazeDeeplinkHandler();
}
