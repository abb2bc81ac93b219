/*
 * Whether a gift card is sent immediately or at a future time.
 */
namespace OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;

public enum GiftCardDeliveryTimeOptions
{
    Immediately,
    Future
}
