/*
 * A delivery update for one order, as SignalRMessage decodes it: a status, the driver's name and
 * phone, and an optional drop-off estimate.
 */
namespace OBDATEC.Mobile.CX.Dtos.SignalR;

public class OrderDeliveryStatusMessage
{
    public long OrderId { get; set; }
    public DeliveryStatus DeliveryStatus { get; set; }
    public string DriverName { get; set; }
    public string DriverPhoneNumber { get; set; }
    public DateTime? EstimatedDropoffTimeUtc { get; set; }
}
