/*
 * Holds the signed-in session in memory: the user, the token, the payment preference, the gift
 * card and the payment methods. Callers set these directly, and Reset clears them all.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;

namespace OBDATEC.Mobile.CX.Maui.Services.Providers.Security;

/// <summary>
/// The session kept in memory; it is valid while it holds an access token.
/// </summary>
public class SecurityContextProvider : ISecurityContextProvider
{
    public bool IsLegacyToken { get; set; }

    public User User { get; set; }

    public TokenInfo Token { get; set; }

    public PaymentPreference PaymentPreference { get; set; }

    public GiftCard GiftCardInfo { get; set; }

    public List<PaymentMethodViewModel> AvailablePaymentMethods { get; set; } = new();

    /// <summary>
    /// An empty access token counts as invalid, the same as a null one.
    /// </summary>
    public bool IsSessionValid => !string.IsNullOrEmpty(Token?.AccessToken);

    public void Reset()
    {
        IsLegacyToken = false;
        User = null;
        Token = null;
        PaymentPreference = null;
        GiftCardInfo = null;
        // A fresh empty list rather than null, so callers can keep enumerating after a reset.
        AvailablePaymentMethods = new();
    }
}
