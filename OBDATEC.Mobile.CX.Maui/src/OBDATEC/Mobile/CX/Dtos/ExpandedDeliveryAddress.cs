/*
 * Adds a title, a phone number and a saved-address flag to DeliveryAddress.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class ExpandedDeliveryAddress : DeliveryAddress
{
    public string Title { get; set; }
    public string PhoneNumber { get; set; }
    public bool IsSavedAddress { get; set; }
}
