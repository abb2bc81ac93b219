/*
 * Registers the device for push and deregisters it. It also reports the permission status, whether
 * push is enabled, and whether a token request is in progress.
 */
using Microsoft.Maui.ApplicationModel;

namespace OBDATEC.Mobile.CX.Maui.Services.Platform;

public interface IPushNotificationService
{
    /// <summary>
    /// The token defaults to null; the call returns a string.
    /// </summary>
    Task<string> RegisterDeviceForPushAsync(object token = null);

    Task DeregisterDevicePushTokenAsync(bool isLogout = false);

    Task<PermissionStatus> GetPushNotificationPermissionStatusAsync();

    Task<bool> IsPushNotificationEnabledAsync();

    bool IsRequestingPushToken { get; }
}
