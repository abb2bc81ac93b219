/*
 * Claims a visit by location, order number, order date and total under a loyalty mode.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class VisitClaimRequest
{
    public int LocationId { get; set; }
    public string OrderNumber { get; set; }
    public DateTime OrderDate { get; set; }
    public decimal OrderTotal { get; set; }
    public LoyaltyMode LoyaltyMode { get; set; }
}
