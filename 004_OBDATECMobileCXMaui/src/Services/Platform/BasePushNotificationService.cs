namespace OBDATEC.Mobile.CX.Maui.Services.Platform;

/// <summary>
/// What the platform push services share: whether a push token is being requested right now.
/// </summary>
public abstract class BasePushNotificationService : IPushNotificationService
{
    public bool IsRequestingPushToken { get; protected set; }

    public abstract Task<string> RegisterDeviceForPushAsync(object token = null);

    public abstract Task DeregisterDevicePushTokenAsync(bool isLogout = false);

    public abstract Task<PermissionStatus> GetPushNotificationPermissionStatusAsync();

    public abstract Task<bool> IsPushNotificationEnabledAsync();
}
