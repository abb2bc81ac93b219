using Newtonsoft.Json;

namespace OBDATEC.Mobile.CX.Dtos;

public class RecentDeliveryAddress : ExpandedDeliveryAddressResponse
{
    public DateTime CreatedDateTime { get; set; }

    // Same street, city, state and zip code, ignoring case.
    public bool IsSameAddress(ExpandedDeliveryAddressResponse address) =>
        address != null &&
        string.Equals(Line1, address.Line1, StringComparison.OrdinalIgnoreCase) &&
        string.Equals(Line2, address.Line2, StringComparison.OrdinalIgnoreCase) &&
        string.Equals(City, address.City, StringComparison.OrdinalIgnoreCase) &&
        string.Equals(State, address.State, StringComparison.OrdinalIgnoreCase) &&
        string.Equals(ZipCode, address.ZipCode, StringComparison.OrdinalIgnoreCase);

    // Copies every field of the address and stamps it as used now.
    public void SetProperties(ExpandedDeliveryAddressResponse address)
    {
        JsonConvert.PopulateObject(JsonConvert.SerializeObject(address), this);
        CreatedDateTime = DateTime.UtcNow;
    }
}
