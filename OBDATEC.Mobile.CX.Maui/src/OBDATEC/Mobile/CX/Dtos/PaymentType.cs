namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Payment types; Card and TOKENSALE alias CreditCard, so all three equal 1.
/// </summary>
public enum PaymentType
{
    Invalid,
    CreditCard,
    Card = CreditCard,
    GiftCard,
    OblenoGiftCard,
    PayPal,
    PayPalBraintree,
    ApplePay,
    GooglePay,
    Device,
    Custom,
    PazeCard,
    TOKENSALE = CreditCard
}
