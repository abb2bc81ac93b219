namespace OBDATEC.Mobile.CX.Dtos;

public class SubmitOrderRequest
{
    public string OriginPoint { get; set; }
    public OrderPaymentInfo PaymentInfo { get; set; }
}
