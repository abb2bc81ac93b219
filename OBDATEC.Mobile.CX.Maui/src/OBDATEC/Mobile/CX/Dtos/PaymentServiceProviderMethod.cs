/*
 * Two provider method kinds: Custom (0) or GooglePay (1).
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum PaymentServiceProviderMethod
{
    Custom,
    GooglePay
}
