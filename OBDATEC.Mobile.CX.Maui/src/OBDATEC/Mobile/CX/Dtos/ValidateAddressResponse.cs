/*
 * Returns the address as it was given next to its standardized form.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class ValidateAddressResponse
{
    public Address InputAddress { get; set; }
    public Address StandardizedAddress { get; set; }
}
