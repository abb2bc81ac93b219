/*
 * Holds the address fields the app reads, which From copies out of the binding's RadarAddress.
 */
namespace VelteLix
{
    /// <summary>
    /// An address found by geocoding or autocomplete.
    /// </summary>
    public class RadarAddress
    {
        public string AddressLabel { get; set; }

        public string PlaceLabel { get; set; }

        public string FormattedAddress { get; set; }

        public string City { get; set; }

        public string StateCode { get; set; }

        public string PostalCode { get; set; }

        /// <summary>
        /// Copies six string fields from the Java-backed address into a plain object. A null
        /// address gives null, so arrays mapped through From keep their null entries.
        /// </summary>
        internal static RadarAddress From(AndroidBinding.RadarAddress address) => address == null ? null : new RadarAddress
        {
            AddressLabel = address.AddressLabel,
            PlaceLabel = address.PlaceLabel,
            FormattedAddress = address.FormattedAddress,
            City = address.City,
            StateCode = address.StateCode,
            PostalCode = address.PostalCode
        };
    }
}
