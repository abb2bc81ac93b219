/*
 * Contract for paying with a device wallet. It covers readiness and support checks, submitting a
 * payment for an optional location as either order lines or a plain amount to get a PaymentToken,
 * and adding or checking a digital wallet pass. The IPaymentProviderService it relies on is a
 * settable property, so callers can assign it.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;

namespace OBDATEC.Mobile.CX.Maui.Services.Payment;

public interface IDevicePaymentService
{
    IPaymentProviderService PaymentProviderService { get; set; }

    PaymentType PaymentType { get; }

    PaymentServiceProviderMethod PaymentServiceProviderMethodType { get; }

    Task<bool> CheckIsDevicePaymentReadyAsync();

    Task<PaymentToken> SubmitPaymentAsync(int? locationId, List<OrderLineItem> orderLineItems);

    Task<PaymentToken> SubmitPaymentAsync(int? locationId, decimal amount);

    Task<bool> CheckIsDevicePaymentSupportedAsync();

    /// <summary>
    /// The pass data type is generic, so any caller-chosen pass object can be passed.
    /// </summary>
    Task AddPassToDigitalWalletAsync<T>(T passData);

    bool CheckDoesDigitalWalletPassExist();

    T GetDigitalWalletIdentifierForEnvironment<T>();

    Task<List<PaymentMethodViewModel>> GetAdditionalPaymentMethodsProvidersAsync();
}
