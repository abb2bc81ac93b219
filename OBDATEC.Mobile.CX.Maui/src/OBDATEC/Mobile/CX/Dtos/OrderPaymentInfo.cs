/*
 * Payment details attached to a submitted order; PaymentToken.ToOrderPaymentInfo fills one in from
 * a token.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class OrderPaymentInfo
{
    public PaymentType PaymentType { get; set; }
    public PayCardType PaymentCardType { get; set; }
    public string CardLastFourDigits { get; set; }
    public string PaymentTokenOrId { get; set; }
    public PaymentToken PaymentToken { get; set; }
    /// <summary>
    /// Nullable, unlike the token's own provider, so an order may carry no provider at all.
    /// </summary>
    public PaymentServiceProvider? PaymentServiceProvider { get; set; }
    public string PaypalAuthorizationCode { get; set; }
    public string FraudDataCollectorSessionId { get; set; }
    public bool SaveForFuturePayment { get; set; }
}
