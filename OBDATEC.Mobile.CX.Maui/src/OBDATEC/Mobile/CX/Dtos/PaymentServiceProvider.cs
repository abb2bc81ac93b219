/*
 * The four payment providers, numbered 0 to 3 in the order listed.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum PaymentServiceProvider
{
    Chase,
    Braintree,
    Paze,
    CMP
}
