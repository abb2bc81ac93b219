/*
 * Adds a long id to ExpandedDeliveryAddress, giving it an identity.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class ExpandedDeliveryAddressResponse : ExpandedDeliveryAddress
{
    public long Id { get; set; }
}
