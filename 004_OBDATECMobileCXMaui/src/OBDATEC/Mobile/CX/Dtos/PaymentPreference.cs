namespace OBDATEC.Mobile.CX.Dtos;

public class PaymentPreference
{
    public bool IsFirstLoad { get; set; }
    public PaymentType? ReloadPaymentType { get; set; }
    public AutoReload AutoReload { get; set; }
}
