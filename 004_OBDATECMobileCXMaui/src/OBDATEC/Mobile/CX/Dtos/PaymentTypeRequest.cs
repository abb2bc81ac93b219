namespace OBDATEC.Mobile.CX.Dtos;

public class PaymentTypeRequest
{
    public PaymentType PaymentType { get; set; }
    public string Token { get; set; }
}
