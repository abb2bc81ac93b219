/*
 * The card brands and kinds a payment may use, from Credit to ExternalPoint.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum PayCardType
{
    Credit,
    GenericCredit,
    GenericDebit,
    Visa,
    Mastercard,
    AmericanExpress,
    Discover,
    GiftCard,
    PayPal,
    ExternalPoint
}
