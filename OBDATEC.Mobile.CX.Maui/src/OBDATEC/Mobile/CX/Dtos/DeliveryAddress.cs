/*
 * An address plus free-text instructions for the delivery.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class DeliveryAddress : Address
{
    public string Instructions { get; set; }
}
