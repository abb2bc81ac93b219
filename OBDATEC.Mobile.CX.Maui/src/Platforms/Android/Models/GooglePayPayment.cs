/*
 * Wraps the result of a Google Pay activity. The constructor keeps the result code and intent and
 * tries to parse PaymentData from the intent. The read-only properties then pull card, billing,
 * transaction and token fields out of that parsed data.
 */
using Android.App;
using Android.Content;
using Android.Gms.Wallet;
using OBDATEC.Mobile.CX.Dtos;
using CardInfo = Android.Gms.Wallet.CardInfo;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Models
{
    public class GooglePayPayment
    {
        public Result ResultCode { get; private set; }
        public Intent Data { get; private set; }
        public PaymentData PaymentData { get; private set; }

        public GooglePayPayment(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            Data = data;

            if (data != null)
            {
                try
                {
                    // Any parsing failure is caught and leaves PaymentData null, as does a null
                    // intent.
                    PaymentData = PaymentData.GetFromIntent(data);
                }
                catch { }
            }
        }

        public string CardNetwork
        {
            get { return CardInfo?.CardNetwork; }
        }

        public CardBrand CardBrand
        {
            get 
            {
                // Reads CardInfo without a null check, so it needs parsed data with card info;
                // unrecognized networks map to CardBrand.Unknown.
                if (CardInfoUtility.TryParseCardBrand(CardInfo.CardNetwork, out var brand))
                    return brand;
                else
                    return CardBrand.Unknown;
            }
        }

        public CardInfo CardInfo
        {
            get { return PaymentData?.CardInfo; }
        }

        public string LastFour
        {
            get 
            {
                // Also needs CardInfo present; the last four digits are derived from its
                // CardDetails by the utility.
                return CardInfoUtility.GetLastFourDigits(CardInfo.CardDetails);
            }
        }

        public string BillingName
        {
            get 
            {
                return PaymentData?.CardInfo?.BillingAddress?.Name;
            }
        }

        public string PostalCode
        {
            get 
            {
                return PaymentData?.CardInfo?.BillingAddress?.PostalCode;
            }
        }

        public string TransactionId
        {
            //This will be the Authorization in orders response
            get
            {
                return PaymentData?.GoogleTransactionId;
            }
        }

        public string Token
        {
            get 
            {
                // Null when there is no payment data or no token was returned.
                return PaymentData?.PaymentMethodToken?.Token;
            }
        }
    }
}
