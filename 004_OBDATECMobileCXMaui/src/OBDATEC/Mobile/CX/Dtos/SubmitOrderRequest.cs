namespace OBDATEC.Mobile.CX.Dtos;

public class SubmitOrderRequest
{
    public OrderOriginPoint OriginPoint { get; set; }
    public OrderPaymentInfo PaymentInfo { get; set; }
}
