/*
 * Card parameters for a Google Pay payment method; both lists serialize under fixed JSON names and
 * are required.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Models
{
    public class GooglePayCardParameters
    {
        [JsonProperty("allowedAuthMethods", Required = Required.Always)]
        public IList<string> AllowedAuthMethods { get; set; }

        [JsonProperty("allowedCardNetworks", Required = Required.Always)]
        public IList<string> AllowedCardNetworks { get; set; }
    }
}
