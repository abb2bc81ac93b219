/*
 * Wraps one PaymentServiceProvider value.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class UserPaymentServiceProvider
{
    public PaymentServiceProvider PaymentServiceProvider { get; set; }
}
