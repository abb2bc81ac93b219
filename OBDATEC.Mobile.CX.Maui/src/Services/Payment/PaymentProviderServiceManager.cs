namespace OBDATEC.Mobile.CX.Maui.Services.Payment;

/// <summary>
/// Chase tokenises cards and Google Pay; the card processor (CMP) validates card fields. The
/// other providers have no card service: PayPal goes through the PayPal manager, Paze through its
/// own service.
/// </summary>
public class PaymentProviderServiceManager : IPaymentProviderServiceManager
{
    private readonly IChasePaymentProviderService chasePaymentProviderService;
    private readonly CmpPaymentProviderService cmpPaymentProviderService = new CmpPaymentProviderService();

    public PaymentProviderServiceManager(IChasePaymentProviderService chasePaymentProviderService)
    {
        this.chasePaymentProviderService = chasePaymentProviderService;
    }

    public IPaymentProviderService GetPaymentProviderService(PaymentServiceProvider paymentServiceProvider)
    {
        return paymentServiceProvider switch
        {
            PaymentServiceProvider.Chase => chasePaymentProviderService,
            PaymentServiceProvider.CMP => cmpPaymentProviderService,
            _ => null
        };
    }
}
