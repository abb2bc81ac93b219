// Stand-in for Plugin.Fingerprint.Abstractions: the biometric reader's interface and its request and result types.
namespace Plugin.Fingerprint.Abstractions;

public interface IFingerprint
{
    Task<bool> IsAvailableAsync(bool allowAlternativeAuthentication = false);

    Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig, CancellationToken cancellationToken = default);
}

public class AuthenticationRequestConfiguration
{
    public AuthenticationRequestConfiguration(string title, string reason)
    {
        Title = title;
        Reason = reason;
    }

    public string Title { get; }

    public string Reason { get; }

    public bool AllowAlternativeAuthentication { get; set; }
}

public enum FingerprintAuthenticationResultStatus
{
    /// <summary>
    /// Succeeded is the enum's zero here, so an unset Status reads as authenticated;
    /// Plugin.Fingerprint's zero is Unknown.
    /// </summary>
    Succeeded,
    NotAvailable
}

public class FingerprintAuthenticationResult
{
    public FingerprintAuthenticationResultStatus Status { get; set; }

    public bool Authenticated => Status == FingerprintAuthenticationResultStatus.Succeeded;
}
