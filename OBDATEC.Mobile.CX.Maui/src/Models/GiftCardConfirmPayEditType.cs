/*
 * Editable fields numbered 1 to 7, with no member at zero.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum GiftCardConfirmPayEditType
{
    YourCard = 1,
    Amount = 2,
    SentTo = 3,
    YourMessage = 4,
    SendFrom = 5,
    SendOn = 6,
    PaymentMethod = 7
}
