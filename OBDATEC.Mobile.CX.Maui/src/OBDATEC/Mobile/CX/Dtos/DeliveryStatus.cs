/*
 * Delivery states from received through delivered, then canceled; None is 0, so an unset status
 * reads as None.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum DeliveryStatus
{
    None,
    OrderReceived,
    Received,
    PreparingPickup,
    PreparingPickupOnTime,
    PickupInProgress,
    NearPickupLocation,
    OutForDelivery,
    OutForDeliveryOnTime,
    NearDropoffLocation,
    Delivered,
    CanceledByCustomer
}
