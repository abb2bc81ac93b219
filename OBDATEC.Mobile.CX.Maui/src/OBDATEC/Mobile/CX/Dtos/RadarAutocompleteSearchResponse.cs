/*
 * An autocomplete search reply holding a list of address suggestions.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class RadarAutocompleteSearchResponse
{
    public List<RadarAddress> Addresses { get; set; }
}
