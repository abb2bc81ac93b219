/*
 * Payment flows numbered 0 to 7, with Add as the zero default.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum PaymentMethodsFlowType
{
    Add = 0,
    FirstTimeAddForOrder=1,
    FirstTimeAddForGiftCard=2,
    OrderCheckout=3,
    ManagePayment=4,
    GiftCardCheckout=5,
    Payment=6,
    Purchasable=7,
}
