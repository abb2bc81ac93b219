/*
 * One address suggestion from an autocomplete search: labels, formatted text, city, state code and
 * postal code.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class RadarAddress
{
    public string AddressLabel { get; set; }
    public string PlaceLabel { get; set; }
    public string FormattedAddress { get; set; }
    public string City { get; set; }
    public string StateCode { get; set; }
    public string PostalCode { get; set; }
}
