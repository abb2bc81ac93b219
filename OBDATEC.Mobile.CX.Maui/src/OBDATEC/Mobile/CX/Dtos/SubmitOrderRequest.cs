/*
 * An order request plus an origin point and payment info, for submission.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class SubmitOrderRequest : OrderRequest
{
    public OrderOriginPoint OriginPoint { get; set; }
    public OrderPaymentInfo PaymentInfo { get; set; }
}
