/*
 * Payment method kinds numbered 1 to 14, each tagged with a display name, and none at zero;
 * PayPal, PayPalBraintree and Paypal all carry the name PayPal, so a display name alone does not
 * identify one value.
 */
using System;

namespace OBDATEC.Mobile.CX.Maui.Models;

public enum PaymentMethodType
{
    [FriendlyName("Credit/Debit Card")]
    GenericCreditDebitCard = 1,

    [FriendlyName("Visa")]
    Visa = 2,

    /// <summary>
    /// Obsolete makes every use of PayPal = 3 raise a compiler warning.
    /// </summary>
    [Obsolete]
    [FriendlyName("PayPal")]
    PayPal = 3,

    [FriendlyName("Apple Pay")]
    ApplePay = 4,

    [FriendlyName("Google Pay")]
    GooglePay = 5,

    [FriendlyName("Master")]
    Mastercard = 6,

    [FriendlyName("Amex")]
    AmericanExpress = 7,

    [FriendlyName("Discover")]
    Discover = 8,

    [FriendlyName("Obleno Gift Card")]
    OblenoGiftCard = 9,

    [FriendlyName("Unknown")]
    Unknown = 10,

    [FriendlyName("PayPal")]
    PayPalBraintree = 11,

    [FriendlyName("Paze")]
    Paze = 12,

    [FriendlyName("Venmo")]
    Venmo = 13,

    [FriendlyName("PayPal")]
    Paypal = 14
}
