/*
 * Extends a meal and its location into an order. It adds the order number, guest guid, status,
 * trigger type, UTC pickup time and ASAP pickup time, and the subtotal. It also carries customer,
 * delivery, check-in, food locker, drive-thru lane and prep-time details, plus the IsRootView and
 * ResetIdempotency flags.
 */
using OBDATEC.Mobile.CX.Dtos.FoodLocker;

namespace OBDATEC.Mobile.CX.Dtos;

public class UserOrderInfo : UserMealInfo
{
    public long OrderNumber { get; set; }
    public string GuestOrderGuid { get; set; }
    public OrderStatus Status { get; set; }
    public OrderTriggerType orderTriggerType { get; set; }
    public DateTime PickupDateTimeUtc { get; set; }
    public AsapPickupTime AsapPickupTime { get; set; }
    public decimal Subtotal { get; set; }
    public CustomerInfo CustomerInfo { get; set; }
    public DeliveryInfo DeliveryInfo { get; set; }
    public CheckInInfo CheckInInfo { get; set; }
    public FoodLockerInfo FoodLockerInfo { get; set; }
    public DriveThruLaneInfo DriveThruLaneInfo { get; set; }
    public OrderPrepTimeInfo OrderPrepTimeInfo { get; set; }
    public bool IsRootView { get; set; }
    public bool ResetIdempotency { get; set; }
}
