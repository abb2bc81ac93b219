/*
 * Declares, on the partial IPayPalPaymentProviderServiceManager, PayPal authorization and a client
 * metadata id lookup.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;

namespace OBDATEC.Mobile.CX.Maui.Services.Payment;

public partial interface IPayPalPaymentProviderServiceManager
{
    Task<PaymentToken> GetPayPalAuthorizationAsync();

    /// <summary>
    /// Unlike IPayPalPaymentProviderService, this takes the PaymentType as an argument rather than
    /// exposing it as a property.
    /// </summary>
    Task<string> GetClientMetadataIdAsync(PaymentType paymentType);
}
