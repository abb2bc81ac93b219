/*
 * Whether an order is picked up or delivered; PickUp is Pickup's alias.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum OrderFlowType
{
    Pickup,
    PickUp = Pickup,
    Delivery
}
