/*
 * Holds the session's user, token, legacy-token flag, payment preference, gift card and available
 * payment methods in settable properties. It also offers a read-only IsSessionValid and a Reset
 * method.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;

namespace OBDATEC.Mobile.CX.Maui.Services.Providers.Security;

public interface ISecurityContextProvider
{
    bool IsLegacyToken { get; set; }

    User User { get; set; }

    TokenInfo Token { get; set; }

    PaymentPreference PaymentPreference { get; set; }

    GiftCard GiftCardInfo { get; set; }

    List<PaymentMethodViewModel> AvailablePaymentMethods { get; set; }

    bool IsSessionValid { get; }

    void Reset();
}
