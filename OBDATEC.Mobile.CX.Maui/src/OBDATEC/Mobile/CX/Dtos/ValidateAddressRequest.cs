/*
 * Carries an expanded delivery address to be validated.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class ValidateAddressRequest
{
    public ExpandedDeliveryAddressResponse Address { get; set; }
}
