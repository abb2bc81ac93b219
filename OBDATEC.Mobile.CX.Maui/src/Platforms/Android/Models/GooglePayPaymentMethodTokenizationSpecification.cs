/*
 * Tokenization settings for a payment method; Parameters is typed as object, so whatever it holds
 * is serialized as is, and both fields are required.
 */
using Newtonsoft.Json;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Models
{
    public class GooglePayPaymentMethodTokenizationSpecification
    {
        /// <summary>
        /// Mandatory
        /// </summary>
        [JsonProperty("type", Required = Required.Always)]
        public string Type { get; set; }

        /// <summary>
        /// Mandatory
        /// </summary>
        [JsonProperty("parameters", Required = Required.Always)]
        public object Parameters { get; set; }
    }
}
