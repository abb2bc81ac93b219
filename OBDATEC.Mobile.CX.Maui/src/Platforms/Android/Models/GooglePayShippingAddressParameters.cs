using Newtonsoft.Json;
using System.Collections.Generic;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Models
{
    /// <summary>
    /// Information about billing address format required
    /// to process the transaction. This will not apply to non-card payment
    /// methods.
    /// </summary>
    public class GooglePayShippingAddressParameters
    {
        /// <summary>
        /// Left out of the JSON when null.
        /// </summary>
        [JsonProperty("allowedCountryCodes", NullValueHandling = NullValueHandling.Ignore)]
        public IList<string> AllowedCountryCodes { get; set; }

        /// <summary>
        /// This is a non-nullable bool, so NullValueHandling.Ignore never drops it. False is always
        /// written.
        /// </summary>
        [JsonProperty("phoneNumberRequired", NullValueHandling = NullValueHandling.Ignore)]
        public bool PhoneNumberRequired { get; set; }
    }
}
