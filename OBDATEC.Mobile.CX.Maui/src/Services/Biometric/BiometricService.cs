/*
 * Stores a login request behind the user's consent and hands it back later only after a successful
 * biometric check. ShowMessageAsync gets consent (a biometric prompt outside Android, a two-button
 * dialog on Android) and then writes the serialized request to secure storage under the
 * "userCredentials" key. AuthenticateAsync, HasCredentialsAsync and RemoveCredentials read or
 * delete that same entry.
 */
using System.Net.Http.Json;

using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;

using Plugin.Fingerprint.Abstractions;

using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Dialog;

namespace OBDATEC.Mobile.CX.Maui.Services.Biometric;

public class BiometricService : IBiometricService
{
    private readonly IFingerprint fingerprint;
    private readonly IDialogProvider dialog;
    private readonly IDeviceInfo deviceInfo;
    private readonly ISecureStorage secureStorage;

    /// <summary>
    /// Holds the serialized request last written or read; each store or read below overwrites it.
    /// </summary>
    private string? userCredentials;

    private bool isAndroid => this.deviceInfo.Platform == DevicePlatform.Android;

    public BiometricService(IFingerprint fingerprint, IDialogProvider dialog, IDeviceInfo deviceInfo, ISecureStorage secureStorage)
    {
        this.fingerprint = fingerprint;
        this.dialog = dialog;
        this.deviceInfo = deviceInfo;
        this.secureStorage = secureStorage;
    }

    /// <summary>
    /// Passing false means availability depends on biometrics alone, even though the prompt in
    /// FingerprintAuthenticateAsync allows a non-biometric fallback.
    /// </summary>
    public Task<bool> IsAvailableAsync()
    {
        return this.fingerprint.IsAvailableAsync(false);
    }

    /// <summary>
    /// Returns true only when the request was stored. A null request, unavailable biometrics, a
    /// failed prompt or a declined dialog all return false and leave storage untouched.
    /// </summary>
    public async Task<bool> ShowMessageAsync(LoginRequest loginRequest)
    {
        if (loginRequest is null)
        {
            return false;
        }

        if (!await IsAvailableAsync())
        {
            return false;
        }

        if (!isAndroid)
        {
            var validateAuth = await FingerprintAuthenticateAsync();
            if (validateAuth.Status != FingerprintAuthenticationResultStatus.Succeeded)
            {
                return false;
            }
        }
        else
        {
            string title = isAndroid ? AppStrings.EnableBiometricTitleTextAndroid : AppStrings.EnableBiometricTitleTextiOS;
            string subtitle = isAndroid ? AppStrings.EnableBiometricMessageTextAndroid : AppStrings.EnableBiometricMessageTextiOS;

            var messageResult = await this.dialog.ShowAlertAsync([
                new DialogButtonItem
                {
                    Title = AppStrings.OkButton,
                },
                new DialogButtonItem
                {
                    Title = AppStrings.NotAllowBiometricButton,
                    ButtonStyle = ButtonStyle.Secondary
                }],
                title,
                subtitle,
                showCloseButton: false);

            // A null dialog result counts as declining, so the method goes on only when the
            // primary button was chosen.
            if (!(messageResult?.IsPrimary ?? false))
            {
                return false;
            }
        }

        // AuthenticateAsync later reads this key and deserializes it back into a LoginRequest.
        this.userCredentials = loginRequest.Serialize();
        await this.secureStorage.SetAsync("userCredentials", this.userCredentials);

        return true;
    }

    public async Task<LoginRequest?> AuthenticateAsync()
    {
        if (!await IsAvailableAsync())
        {
            return null;
        }

        // Credentials are read only after the user authenticates; an empty or absent entry returns
        // null, the same as a failed check.
        var result = await FingerprintAuthenticateAsync();
        if (result.Authenticated)
        {
            userCredentials = await this.secureStorage.GetAsync("userCredentials");
            if (!string.IsNullOrEmpty(this.userCredentials))
            {
                return this.userCredentials.Deserialize<LoginRequest>();
            }
        }

        return null;
    }

    public async Task<bool> HasCredentialsAsync()
    {
        userCredentials = await this.secureStorage.GetAsync("userCredentials");
        return !string.IsNullOrEmpty(this.userCredentials);
    }

    /// <summary>
    /// Removes only the stored entry and returns the storage result; the userCredentials field
    /// keeps its last value.
    /// </summary>
    public bool RemoveCredentials()
    {
        return this.secureStorage.Remove("userCredentials");
    }

    private async Task<FingerprintAuthenticationResult> FingerprintAuthenticateAsync()
    {
        // These Android-named strings are used for the prompt on every platform, and
        // AllowAlternativeAuthentication lets the device offer its own fallback.
        AuthenticationRequestConfiguration request = new AuthenticationRequestConfiguration(
            AppStrings.EnableBiometricTitleTextAndroid,
            AppStrings.EnableBiometricMessageTextAndroid)
        {
            AllowAlternativeAuthentication = true
        };

        return await this.fingerprint.AuthenticateAsync(request);
    }
}
