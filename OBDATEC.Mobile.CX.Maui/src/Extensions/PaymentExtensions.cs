/*
 * Converts between the app's PaymentMethodType, the DTO PaymentType and CardBrand enums, the DTO
 * PayCardType and lowercase payment-method strings, and groups method types into categories. Many
 * conversions chain: a PaymentMethodType is first turned into a PaymentType, which then yields its
 * string. The PaymentToken overloads take the payment type and a brand from the token and pass
 * them to the two-argument overloads, where a null brand picks a generic result. The mappings are
 * not symmetric, so converting one way and back can land on a different value.
 */
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Payment;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;
using CardBrand = OBDATEC.Mobile.CX.Dtos.CardBrand;
using PaymentMethodType = OBDATEC.Mobile.CX.Maui.Models.PaymentMethodType;
using PaymentType = OBDATEC.Mobile.CX.Dtos.PaymentType;

namespace OBDATEC.Mobile.CX.Maui.Extensions
{
    public static class PaymentExtensions
    {
        public static bool IsDevicePaymentType(this PaymentMethodType paymentMethodType)
        {
            // Paze is not counted here, even though it is also a separate method type.
            return paymentMethodType == PaymentMethodType.GooglePay || paymentMethodType == PaymentMethodType.ApplePay;
        }

        public static string GetPaymentMethod(this PaymentMethodType paymentMethodType)
        {
            // Types that GetPaymentType does not list fall back to GooglePay, so Paze or Unknown
            // give "androidpay" here.
            return paymentMethodType.GetPaymentType().GetPaymentMethod();
        }

        public static PaymentMethodType GetPaymentMethodType(this CardBrand cardBrand)
        {
            // OblenoGiftCard is listed explicitly but gives the same Unknown as the default arm,
            // so a gift-card brand does not become PaymentMethodType.OblenoGiftCard.
            return cardBrand switch
            {
                CardBrand.Visa => PaymentMethodType.Visa,
                CardBrand.Mastercard => PaymentMethodType.Mastercard,
                CardBrand.Discover => PaymentMethodType.Discover,
                CardBrand.AmericanExpress => PaymentMethodType.AmericanExpress,
                CardBrand.GenericDebit or CardBrand.GenericCredit => PaymentMethodType.GenericCreditDebitCard,
                CardBrand.OblenoGiftCard => PaymentMethodType.Unknown,
                _ => PaymentMethodType.Unknown
            };
        }

        public static Dtos.PayCardType GetPayCardType(this CardBrand cardBrand)
        {
            // GenericDebit and GenericCredit stay separate here, unlike GetPaymentMethodType,
            // which merges them into GenericCreditDebitCard.
            return cardBrand switch
            {
                CardBrand.Visa => Dtos.PayCardType.Visa,
                CardBrand.Mastercard => Dtos.PayCardType.Mastercard,
                CardBrand.Discover => Dtos.PayCardType.Discover,
                CardBrand.AmericanExpress => Dtos.PayCardType.AmericanExpress,
                CardBrand.GenericDebit => Dtos.PayCardType.GenericDebit,
                CardBrand.GenericCredit => Dtos.PayCardType.GenericCredit,
                CardBrand.OblenoGiftCard => Dtos.PayCardType.Credit,
                _ => Dtos.PayCardType.Credit
            };
        }

        public static PaymentMethodType GetPaymentMethodType(this PaymentType paymentType)
        {
            // With no brand, CreditCard resolves to GenericCreditDebitCard.
            return paymentType.GetPaymentMethodType(null);
        }

        public static PaymentMethodType GetPaymentMethodType(this Dtos.PaymentToken paymentToken)
        {
            // The brand comes from the token's own CardBrand, while GetPayCardType below reads it
            // from CardInfo.
            return paymentToken.PaymentType.GetPaymentMethodType(paymentToken.CardBrand);
        }

        public static Dtos.PayCardType GetPayCardType(this Dtos.PaymentToken paymentToken)
        {
            // A null CardInfo gives a null brand, so card and wallet types become
            // PayCardType.Credit.
            return paymentToken.PaymentType.GetPayCardType(paymentToken.CardInfo?.CardBrand);
        }

        public static Dtos.PayCardType GetPayCardType(this PaymentType paymentType)
        {
            // Passing no brand means CreditCard, ApplePay and GooglePay all give Credit.
            return paymentType.GetPayCardType(null);
        }

        /// <summary>
        /// Wallet payments take the card type from the brand when one is known and fall back to
        /// Credit otherwise. Unlisted payment types, including OblenoGiftCard, also give Credit.
        /// </summary>
        public static Dtos.PayCardType GetPayCardType(this PaymentType paymentType, CardBrand? cardBrand)
        {
            return paymentType switch
            {
                PaymentType.CreditCard or PaymentType.ApplePay or PaymentType.GooglePay =>
                    cardBrand != null ? cardBrand.Value.GetPayCardType() : Dtos.PayCardType.Credit,
                PaymentType.PayPal => Dtos.PayCardType.PayPal,
                PaymentType.PayPalBraintree => Dtos.PayCardType.PayPal,
                _ => Dtos.PayCardType.Credit
            };
        }

        public static PaymentMethodType GetPaymentMethodType(this PaymentType paymentType, CardBrand? cardBrand)
        {
            // Only CreditCard uses the brand; wallet types map to their own method type whatever
            // the brand. For example, CreditCard with Visa gives Visa, and ApplePay with Visa
            // gives ApplePay.
            return paymentType switch
            {
                PaymentType.CreditCard => cardBrand.HasValue
                    ? cardBrand.Value.GetPaymentMethodType()
                    : PaymentMethodType.GenericCreditDebitCard,
                PaymentType.GooglePay => PaymentMethodType.GooglePay,
                PaymentType.ApplePay => PaymentMethodType.ApplePay,
                PaymentType.PayPal => PaymentMethodType.PayPal,
                PaymentType.PayPalBraintree => PaymentMethodType.PayPalBraintree,
                PaymentType.OblenoGiftCard => PaymentMethodType.OblenoGiftCard,
                _ => PaymentMethodType.Unknown
            };
        }

        public static string GetPaymentMethod(this PaymentType paymentType)
        {
            // Any unlisted PaymentType returns null, so callers get no string for it.
            return paymentType switch
            {
                PaymentType.CreditCard => "card",
                PaymentType.GooglePay => "androidpay",
                PaymentType.ApplePay => "applepay",
                PaymentType.PayPal => "paypal",
                PaymentType.PayPalBraintree => "paypalbraintree",
                PaymentType.OblenoGiftCard => "giftcardpay",
                _ => null
            };
        }

        public static PaymentType GetPaymentType(this PaymentMethodType paymentMethodType)
        {
            // This starting value is returned for every method type without a case below, such as
            // Unknown or Paze.
            var paymentType = PaymentType.GooglePay;

            switch (paymentMethodType)
            {
                // All five card method types collapse to CreditCard, so the brand is lost on this
                // path.
                case PaymentMethodType.GenericCreditDebitCard:
                case PaymentMethodType.AmericanExpress:
                case PaymentMethodType.Visa:
                case PaymentMethodType.Mastercard:
                case PaymentMethodType.Discover:
                    paymentType = PaymentType.CreditCard;
                    break;
                case PaymentMethodType.GooglePay:
                    paymentType = PaymentType.GooglePay;
                    break;
                case PaymentMethodType.ApplePay:
                    paymentType = PaymentType.ApplePay;
                    break;
                case PaymentMethodType.OblenoGiftCard:
                    paymentType = PaymentType.OblenoGiftCard;
                    break;
                case PaymentMethodType.PayPal:
                    paymentType = PaymentType.PayPal;
                    break;
                case PaymentMethodType.PayPalBraintree:
                    paymentType = PaymentType.PayPalBraintree;
                    break;
            }

            return paymentType;
        }

        public static bool IsPayPalPaymentType(this PaymentType paymentType)
        {
            return paymentType == PaymentType.PayPal || paymentType == PaymentType.PayPalBraintree;
        }

        public static bool IsPayPalPaymentType(this PaymentMethodType paymentType)
        {
            return paymentType == PaymentMethodType.PayPal || paymentType == PaymentMethodType.PayPalBraintree;
        }

        public static bool IsPazePaymentType(this PaymentMethodType paymentType)
        {
            return paymentType == PaymentMethodType.Paze;
        }

        /// <summary>
        /// True for the gift card itself, both PayPal variants and Paze. Card and device-wallet
        /// types give false.
        /// </summary>
        public static bool IsNotAcceptablePaymentMethodForGiftCards(this PaymentMethodType paymentType)
        {
            return paymentType == PaymentMethodType.OblenoGiftCard ||
                   paymentType.IsPayPalPaymentType() ||
                   paymentType.IsPazePaymentType();
        }

        public static Dtos.PayCardType GetPayCardType(this PaymentMethodType paymentMethodType)
        {
            // The default here is GiftCard, while GetPayCardType on a PaymentType defaults to
            // Credit. As a result, Unknown gives GiftCard here, and OblenoGiftCard gives GiftCard
            // here but Credit via its PaymentType.
            return paymentMethodType switch
            {
                PaymentMethodType.Visa => Dtos.PayCardType.Visa,
                PaymentMethodType.OblenoGiftCard => Dtos.PayCardType.GiftCard,
                PaymentMethodType.AmericanExpress => Dtos.PayCardType.AmericanExpress,
                PaymentMethodType.Discover => Dtos.PayCardType.Discover,
                PaymentMethodType.Mastercard => Dtos.PayCardType.Mastercard,
                PaymentMethodType.PayPal => Dtos.PayCardType.PayPal,
                PaymentMethodType.PayPalBraintree => Dtos.PayCardType.PayPal,
                PaymentMethodType.GooglePay => Dtos.PayCardType.Credit,
                PaymentMethodType.ApplePay => Dtos.PayCardType.Credit,
                PaymentMethodType.GenericCreditDebitCard => Dtos.PayCardType.Credit,
                _ => Dtos.PayCardType.GiftCard
            };
        }

        public static bool IsCreditDebitCard(this PaymentMethodType paymentMethodType)
        {
            // These are exactly the five method types that GetPaymentType maps to
            // PaymentType.CreditCard. Device wallets are not included.
            return paymentMethodType == PaymentMethodType.AmericanExpress ||
                   paymentMethodType == PaymentMethodType.Discover ||
                   paymentMethodType == PaymentMethodType.GenericCreditDebitCard ||
                   paymentMethodType == PaymentMethodType.Mastercard ||
                   paymentMethodType == PaymentMethodType.Visa;
        }
        
        public static bool IsLimitedPaymentType(this PaymentMethodType paymentType, IDevicePaymentService devicePaymentService = null)
        {
            // With no devicePaymentService the right side of the comparison is null, which never
            // equals an enum value, so only OblenoGiftCard is excluded. With a service, its own
            // wallet type is excluded as well.
            return paymentType != PaymentMethodType.OblenoGiftCard && paymentType != devicePaymentService?.PaymentType.GetPaymentMethodType();
        }

        public static int GetLimitedPaymentTypeCount(this List<PaymentMethodViewModel> paymentMethods, IDevicePaymentService devicePaymentService = null)
        {
            // Counts items whose Type passes IsLimitedPaymentType with the same optional service.
            // For example, with Visa, OblenoGiftCard and ApplePay plus a service reporting
            // ApplePay, the count is 1. Without a service, the count is 2.
            return paymentMethods.Count(p => p.Type.IsLimitedPaymentType(devicePaymentService));
        }
    }
}
