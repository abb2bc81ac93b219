/*
 * Contract for obtaining a PayPal authorization as a PaymentToken and a client metadata id, tagged
 * with its PaymentType.
 */
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.Payment;

public interface IPayPalPaymentProviderService
{
    Task<PaymentToken> GetPayPalAuthorizationAsync();

    PaymentType PaymentType { get; }

    Task<string> GetClientMetadataIdAsync();
}
