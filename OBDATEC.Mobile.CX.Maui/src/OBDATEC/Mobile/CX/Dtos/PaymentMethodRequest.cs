/*
 * A request to add a payment method, with the type as a string rather than the PaymentType enum.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class PaymentMethodRequest
{
    public string PaymentType { get; set; }
    public string Token { get; set; }
    public PaymentToken PaymentToken { get; set; }
    public bool IsDefault { get; set; }
    public bool IsAutoReload { get; set; }
}
