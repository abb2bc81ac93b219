namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// The delivery part of an order: where it goes, who takes it, its status and times.
/// </summary>
public class DeliveryInfo
{
    public DeliveryAddress DeliveryAddress { get; set; }
    public DeliveryStatus Status { get; set; }
    public DriverInfo DriverInfo { get; set; }
    public DateTime? EstimatedDeliveryTimeUtc { get; set; }
    public DateTime? DropoffTimeUtc { get; set; }
    public string DropoffName { get; set; }
    public string DropoffPhoneNumber { get; set; }
    public string QuoteId { get; set; }
    public decimal TipAmount { get; set; }
}
