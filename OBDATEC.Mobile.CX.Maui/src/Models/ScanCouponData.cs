/*
 * Pairs a coupon scan entry point with a callback action property.
 */
namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class ScanCouponData
    {
        public Action WasSucessfulAction { get; set; }
        public CouponScanEntryPoint CouponScanEntryPoint { get; set; }
    }
}
