using OBDATEC.Mobile.CX.Dtos.Home;

namespace OBDATEC.Mobile.CX.Maui.Services.Platform;

// Stand-in for the Braze SDK (engagement, content cards, push). Nothing leaves the device: events
// go nowhere and Braze holds no content cards (the home cards come from the backend's dashboard).
public class BrazeService : IBrazeService
{
    public bool IsSDKInitialized { get; private set; }

    public bool InitSDK() => IsSDKInitialized = true;

    public Task<bool> RegisterUserAsync(User user) => Task.FromResult(user != null);

    public void LogCustomEvent(string eventName, Dictionary<string, object> properties)
    {
    }

    public void LogCustomEvent(string eventName, string propertyName, string propertyValue)
    {
    }

    public List<BrazeCardItem> GetContentCards() => new List<BrazeCardItem>();

    public void LogContentCardClick(string brazeCardId)
    {
    }

    public void LogContentCardImpression(string brazeCardId)
    {
    }

    public void UpdateUserPushNotificationSubscriptionStatus(bool willSubscribe)
    {
    }

    public Task RegisterPushNotificationTokenAsync<Ttoken>(Ttoken pushToken) => Task.CompletedTask;

    public Task SetUserPushAuthorizationStatusAsync(bool isAuthorized) => Task.CompletedTask;

    public void RegisterAdvertisingId()
    {
    }

    public void SetBrazeDeeplinkHandler()
    {
    }
}
