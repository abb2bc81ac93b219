using Newtonsoft.Json;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Models
{
    /// <summary>
    /// With MerchantName null, this object serializes as {}.
    /// </summary>
    public class GooglePayMerchantInfo
    {

        /// <summary>
        /// Recommended. Merchant name encoded as UTF-8. Merchant name is rendered in
        /// the payment sheet.
        /// </summary>
        [JsonProperty("merchantName", NullValueHandling = NullValueHandling.Ignore)]
        public string MerchantName { get; set; }
    }
}
