using Newtonsoft.Json;
using System.Collections.Generic;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Models
{
    /// <summary>
    /// Null optional members are left out of the JSON. ApiVersion and ApiVersionMinor are ints, so
    /// when unset they are written as 0 rather than rejected, because Required.Always rejects only
    /// null. MerchantInfo may be omitted here, but the comment above states production sites need
    /// it.
    /// </summary>
    public class GooglePayPaymentDataRequest
    {
        /// <summary>
        /// Mandatory
        /// </summary>
        [JsonProperty("apiVersion", Required = Required.Always)]
        public int ApiVersion { get; set; }

        /// <summary>
        /// Mandatory
        /// </summary>
        [JsonProperty("apiVersionMinor", Required = Required.Always)]
        public int ApiVersionMinor { get; set; }

        /// <summary>
        /// Optional. This is only required for sites in production (approved sites for Google Pay).
        /// </summary>
        [JsonProperty("merchantInfo", NullValueHandling = NullValueHandling.Ignore)]
        public GooglePayMerchantInfo MerchantInfo { get; set; }


        /// <summary>
        /// Mandatory.
        /// </summary>
        [JsonProperty("allowedPaymentMethods", Required = Required.Always)]
        public IList<GooglePayPaymentMethod> AllowedPaymentMethods { get; set; }

        /// <summary>
        /// Mandatory
        /// </summary>
        [JsonProperty("transactionInfo", Required = Required.Always)]
        public GooglePayTransactionInfo TransactionInfo { get; set; }


        /// <summary>
        /// Mandatory Optional
        /// </summary>
        [JsonProperty("emailRequired", NullValueHandling = NullValueHandling.Ignore)]
        public bool? EmailRequired { get; set; }

        /// <summary>
        /// Optional. Used for billingAddressRequired.
        /// </summary>
        [JsonProperty("shippingAddressRequired", NullValueHandling = NullValueHandling.Ignore)]
        public bool? ShippingAddressRequired { get; set; }

        /// <summary>
        /// Optional. Used when billingAddressRequired is true.
        /// </summary>
        [JsonProperty("shippingAddressParameters", NullValueHandling = NullValueHandling.Ignore)]
        public GooglePayShippingAddressParameters ShippingAddressParameters { get; set; }
    }
}
