/*
 * A user's payment preferences: the allowed types, optional default and reload types, and
 * auto-reload settings.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class PaymentPreference
{
    public bool IsFirstLoad { get; set; }
    public List<PaymentType> PaymentTypes { get; set; }
    public PaymentType? DefaultPaymentType { get; set; }
    public PaymentType? ReloadPaymentType { get; set; }
    public AutoReload AutoReload { get; set; }
}
