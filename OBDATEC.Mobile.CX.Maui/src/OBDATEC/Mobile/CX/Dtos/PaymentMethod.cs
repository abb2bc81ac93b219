/*
 * A saved payment method: its type, its card info, and its default and auto-reload flags.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class PaymentMethod
{
    public PaymentType PaymentMethodType { get; set; }
    public CardInfo CardInfo { get; set; }
    public bool IsDefault { get; set; }
    public bool IsAutoReload { get; set; }
}
