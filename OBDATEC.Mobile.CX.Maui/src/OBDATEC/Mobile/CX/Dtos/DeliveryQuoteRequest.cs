/*
 * Input for a delivery quote; the pickup location and delivery time may be left null.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class DeliveryQuoteRequest
{
    public int? PickupLocationId { get; set; }
    public DeliveryAddress DropoffAddress { get; set; }
    public DateTime? DeliveryTimeUtc { get; set; }
    public decimal OrderSubtotal { get; set; }
    public bool IsOversize { get; set; }
}
