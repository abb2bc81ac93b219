/*
 * Maps a PaymentServiceProvider value to the IPaymentProviderService for it.
 */
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.Payment;

public interface IPaymentProviderServiceManager
{
    IPaymentProviderService GetPaymentProviderService(PaymentServiceProvider paymentServiceProvider);
}
