/*
 * Groups a redemption mode, a coupon code and two boolean flags as settable properties.
 */
namespace OBDATEC.Mobile.CX.Maui;

public class OfferNavigationData
{
    public RedemptionMode RedemptionMode { get; set; }
	public string CouponCode { get; set; }
    public bool ShowBackButton { get; set; }
    public bool IsFromMenu { get; set; }
}
