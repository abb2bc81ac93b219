using Newtonsoft.Json;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Models
{
    /// <summary>
    /// Merchant-specific information for acceptable
    /// payment methods.
    /// </summary>
    public class GooglePayPaymentMethod
    {
        /// <summary>
        /// Mandatory. Value: "CARD" or "TOKENIZED_CARD"
        /// </summary>
        [JsonProperty("type", Required = Required.Always)]
        public string Type { get; set; }

        /// <summary>
        /// Mandatory.
        /// </summary>
        [JsonProperty("parameters", Required = Required.Always)]
        public GooglePayCardParameters Parameters { get; set; }

        /// <summary>
        /// Optional.
        /// </summary>
        [JsonProperty("tokenizationSpecification", NullValueHandling = NullValueHandling.Ignore)]
        public GooglePayPaymentMethodTokenizationSpecification TokenizationSpecification { get; set; }

        /// <summary>
        /// Leaves every property null. Type and Parameters must be set before serializing, because
        /// Required.Always rejects null.
        /// </summary>
        public GooglePayPaymentMethod()
        {
        }
    }
}
