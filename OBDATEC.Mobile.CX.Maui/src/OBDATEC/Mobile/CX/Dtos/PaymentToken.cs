/*
 * A tokenized payment with its provider, card details, encrypted card data, device data and line
 * items; ToOrderPaymentInfo turns it into an order's payment info.
 */
using OBDATEC.Mobile.CX.Dtos.Pricing;

namespace OBDATEC.Mobile.CX.Dtos;

public class PaymentToken
{
    public string Token { get; set; }
    public PaymentType PaymentType { get; set; }
    /// <summary>
    /// This is not nullable, so a token whose provider was never set reads as the first provider,
    /// value 0.
    /// </summary>
    public PaymentServiceProvider PaymentServiceProvider { get; set; }
    public CardBrand? CardBrand { get; set; }
    public CardInfo CardInfo { get; set; }
    public string CardLastFour { get; set; }
    public EncryptedCardData ChaseEncryptedCardData { get; set; }
    public string DevicePaymentData { get; set; }
    public string FraudDataCollectorSessionId { get; set; }
    /// <summary>
    /// LineItems, CardBrand and CardInfo are not copied into OrderPaymentInfo; they can be reached
    /// there only through its PaymentToken reference.
    /// </summary>
    public List<OrderLineItem> LineItems { get; set; }

    // Paying with this token once, without keeping it.
    public OrderPaymentInfo ToOrderPaymentInfo() => new OrderPaymentInfo
    {
        PaymentType = PaymentType,
        PaymentToken = this,
        PaymentTokenOrId = Token,
        PaymentServiceProvider = PaymentServiceProvider,
        CardLastFourDigits = CardLastFour,
        FraudDataCollectorSessionId = FraudDataCollectorSessionId
    };
}
