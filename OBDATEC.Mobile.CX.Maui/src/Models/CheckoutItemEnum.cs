/*
 * Checkout sections numbered 1 to 6, with None as the zero default.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum CheckoutItemEnum
{
    None = 0,
    PickupMethod = 1,
    PickupTime = 2,
    PickupLocation = 3,
    ContactInfo = 4,
    PaymentMethod = 5,
    OrderSummary = 6
}
