using OBDATEC.Mobile.CX.Client.Services.Providers;

namespace OBDATEC.Mobile.CX.Maui.Services.Payment;

/// <summary>
/// Chase tokenises cards and Google Pay; the card processor (CMP) validates card fields. The
/// other providers have no card service: PayPal goes through the PayPal manager, Paze through its
/// own service.
/// </summary>
public class PaymentProviderServiceManager : IPaymentProviderServiceManager
{
    public IPaymentProviderService GetPaymentProviderService(PaymentServiceProvider paymentServiceProvider)
    {
        return paymentServiceProvider switch
        {
            PaymentServiceProvider.Chase => ServicesProvider.GetProvider<IChasePaymentProviderService>(),
            PaymentServiceProvider.CMP => ServicesProvider.GetProvider<CmpPaymentProviderService>(),
            _ => null
        };
    }
}
