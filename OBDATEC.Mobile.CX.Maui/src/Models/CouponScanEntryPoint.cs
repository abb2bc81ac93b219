/*
 * Entry points numbered 0 to 2, with DirectMenuOption as the zero default.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum CouponScanEntryPoint
{
    DirectMenuOption = 0,
    BarcodeView = 1,
    OffersView = 2
}
