/*
 * A delivery quote: whether delivery is available, from which location, the estimated pickup and
 * dropoff times, when the quote expires, the tip rules and two fees.
 */
using OBDATEC.Mobile.CX.Dtos.Fees;

namespace OBDATEC.Mobile.CX.Dtos;

public class DeliveryQuoteResponse
{
    public string QuoteId { get; set; }
    public bool IsAvailable { get; set; }
    public Location Location { get; set; }
    public DateTime EstimatedPickupTime { get; set; }
    public DateTime EstimatedDropoffTime { get; set; }
    public DateTime ExpiresAtUtc { get; set; }
    public bool IsTippingAllowed { get; set; }
    public bool IsTipTaxable { get; set; }
    public ServiceFee DeliveryFee { get; set; }
    public ServiceFee ServiceFee { get; set; }
}
