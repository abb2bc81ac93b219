using Newtonsoft.Json;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Models
{
    /// <summary>
    /// TotalPrice is a string, so the caller controls its format. For example, 12.5m formatted with
    /// the invariant culture gives "12.5", while a comma-decimal culture gives "12,5", which the
    /// format described below does not allow. CurrencyCode, TotalPriceStatus and TotalPrice must be
    /// non-null to serialize.
    /// </summary>
    public class GooglePayTransactionInfo
    {
        /// <summary>
        /// Mandatory
        /// </summary>
        [JsonProperty("currencyCode", Required = Required.Always)]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Required if Payment Method is Card or for any UPI payments
        /// You can get this value from here https://developers.google.com/pay/api/supported-countries
        /// </summary>
        [JsonProperty("countryCode", NullValueHandling = NullValueHandling.Ignore)]
        public string CountryCode { get; set; }

        /// <summary>
        /// Optional. Left out of the JSON when null.
        /// </summary>
        [JsonProperty("transactionId", NullValueHandling = NullValueHandling.Ignore)]
        public string TransactionId { get; set; }

        /// <summary>
        /// FINAL
        /// </summary>
        [JsonProperty("totalPriceStatus", Required = Required.Always)]
        public string TotalPriceStatus { get; set; }

        /// <summary>
        /// Mandatory. Value: A string representation of a positive currency amount, with optional
        /// decimal precision as a floating point value using "." as decimal separator
        /// and no grouping separators. For example, “123.456” and “123” are valid
        /// amounts; “1,234.00” and “1.234,00” are not. totalPrice must be less than
        /// 21 characters.
        /// </summary>
        [JsonProperty("totalPrice", Required = Required.Always)]
        public string TotalPrice { get; set; }

        /// <summary>
        /// Should be the same value that the payment processor accepts for this transaction. An example
        /// would be to set it to "ORDER_TOTAL", which would correspond to the total order amount displayed
        /// to the user. Set this to the same value that the payment processor in your tokenization
        /// specification uses.
        /// </summary>
        [JsonProperty("totalPriceLabel", NullValueHandling = NullValueHandling.Ignore)]
        public string TotalPriceLabel { get; set; }


        /// <summary>
        /// Optional. Left out of the JSON when null.
        /// </summary>
        [JsonProperty("checkoutOption", NullValueHandling = NullValueHandling.Ignore)]
        public string CheckoutOption { get; set; }
    }
}
