/*
 * A delivery provider's settings, holding only MaxDeliveryAmount.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class DeliveryServiceProviderConfig
{
    public decimal MaxDeliveryAmount { get; set; }
}
