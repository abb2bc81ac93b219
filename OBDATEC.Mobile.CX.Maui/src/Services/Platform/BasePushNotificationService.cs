namespace OBDATEC.Mobile.CX.Maui.Services.Platform;

/// <summary>
/// What each platform's push notification service fills in; IsRequestingPushToken is set by the
/// platform while it asks for a token.
/// </summary>
public abstract class BasePushNotificationService : IPushNotificationService
{
    public bool IsRequestingPushToken { get; protected set; }

    public abstract Task<string> RegisterDeviceForPushAsync(object token = null);

    public abstract Task DeregisterDevicePushTokenAsync(bool isLogout = false);

    public abstract Task<PermissionStatus> GetPushNotificationPermissionStatusAsync();

    public abstract Task<bool> IsPushNotificationEnabledAsync();
}
