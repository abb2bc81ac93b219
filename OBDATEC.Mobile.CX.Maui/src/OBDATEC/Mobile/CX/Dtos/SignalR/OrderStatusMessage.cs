/*
 * A status update for one order with an optional locker status, decoded by SignalRMessage.
 */
using OBDATEC.Mobile.CX.Dtos.FoodLocker;

namespace OBDATEC.Mobile.CX.Dtos.SignalR;

public class OrderStatusMessage
{
    public long OrderId { get; set; }
    public OrderStatus OrderStatus { get; set; }
    public FoodLockerStatus? FoodLockerStatus { get; set; }
}
