/*
 * Describes the Google Pay readiness request serialized with Json.NET, and supplies a default
 * CARD-only payload for it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Models
{
    public class GooglePayIsReadyToPayRequest
    {
        [JsonProperty("apiVersion", Required = Required.Always)]
        public int ApiVersion { get; set; }

        [JsonProperty("apiVersionMinor", Required = Required.Always)]
        public int ApiVersionMinor { get; set; }

        /// <summary>
        /// Required, so this list must not be null when the request is serialized.
        /// </summary>
        [JsonProperty("allowedPaymentMethods", Required = Required.Always)]
        public IList<GooglePayPaymentMethod> AllowedPaymentMethods { get; set; }


        // not used by Google Pay API but required by payment client wrapper
        [JsonProperty("existingPaymentMethodRequired", NullValueHandling = NullValueHandling.Ignore)]
        public bool? ExistingPaymentMethodRequired { get; set; }

        /// <summary>
        /// Excluded from JSON; each read builds a fresh object, so callers may change it without
        /// affecting later reads.
        /// </summary>
        [JsonIgnore]
        public static GooglePayIsReadyToPayRequest DefaultPayload
        {
            get
            {
                // One CARD method accepting two auth methods and six card networks.
                var paymentMethod = new GooglePayPaymentMethod
                {
                    Type = "CARD",
                    Parameters = new GooglePayCardParameters 
                    {
                        AllowedAuthMethods = new List<string> { "PAN_ONLY", "CRYPTOGRAM_3DS" },
                        AllowedCardNetworks = new List<string> { "AMEX", "DISCOVER", "INTERAC", "JCB", "MASTERCARD", "VISA" }
                    }
                };

                // Version 2.0 with that single method; ExistingPaymentMethodRequired stays null
                // and is therefore left out of the JSON.
                return new GooglePayIsReadyToPayRequest 
                {
                    ApiVersion = 2,
                    ApiVersionMinor = 0,
                    AllowedPaymentMethods = new List<GooglePayPaymentMethod> 
                    {
                        paymentMethod
                    }
                };
            }
        }
    }
}
