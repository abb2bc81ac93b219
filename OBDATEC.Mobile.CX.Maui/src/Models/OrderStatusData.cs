/*
 * Summary of one order for status display: ids, location name, status values, total, check-in
 * flags and several UTC times. The delivery times and delivery status are nullable, while the
 * pickup, creation and sort times always hold a value.
 */
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Models;

public class OrderStatusData
{
    public long OrderId { get; set; }

    public DateTime SortDateTimeUtc { get; set; }

    public DateTime? EstimatedDeliveryTimeUtc { get; set; }

    public DateTime? DeliveryTimeUtc { get; set; }

    public DateTime PickupTimeUtc { get; set; }

    public DateTime CreatedDateTimeUtc { get; set; }

    public PickupType PickupType { get; set; }

    public DeliveryStatus? DeliveryStatus { get; set; }

    public OrderStatus OrderStatus { get; set; }

    public string LocationName { get; set; }

    public decimal OrderTotal { get; set; }

    public string GuestOrderGuid { get; set; }

    public bool IsCheckInRequired { get; set; }

    public bool IsCheckedIn { get; set; }
    public bool IsDriveThruLane { get; set; }
}
