namespace OBDATEC.Mobile.CX.Maui.Services.Payment;

/// <summary>
/// Hands each PayPal call to the registered PayPal provider for the payment type, or to the first
/// one when none matches. With no provider there is no token or id.
/// </summary>
public class PayPalPaymentProviderServiceManager : IPayPalPaymentProviderServiceManager
{
    private readonly IEnumerable<IPayPalPaymentProviderService> payPalPaymentProviderServices;

    public PayPalPaymentProviderServiceManager(IEnumerable<IPayPalPaymentProviderService> payPalPaymentProviderServices)
    {
        this.payPalPaymentProviderServices = payPalPaymentProviderServices;
    }

    public Task<PaymentToken> GetPayPalAuthorizationAsync()
    {
        return GetPayPalPaymentProviderService(PaymentType.PayPal)?.GetPayPalAuthorizationAsync() ?? Task.FromResult<PaymentToken>(null);
    }

    public Task<string> GetClientMetadataIdAsync(PaymentType paymentType)
    {
        return GetPayPalPaymentProviderService(paymentType)?.GetClientMetadataIdAsync() ?? Task.FromResult<string>(null);
    }

    private IPayPalPaymentProviderService GetPayPalPaymentProviderService(PaymentType paymentType)
    {
        return payPalPaymentProviderServices.FirstOrDefault(p => p.PaymentType == paymentType) ?? payPalPaymentProviderServices.FirstOrDefault();
    }
}
