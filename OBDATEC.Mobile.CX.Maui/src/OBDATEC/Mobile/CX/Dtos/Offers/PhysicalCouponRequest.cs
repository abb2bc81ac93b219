namespace OBDATEC.Mobile.CX.Dtos.Offers;

/// <summary>
/// Carries the barcode string of a physical coupon.
/// </summary>
public class PhysicalCouponRequest
{
    public string Barcode { get; set; }
}
