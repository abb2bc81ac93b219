/*
 * Gift card contact item kinds: ContactCustomerCare is 0 and SendAGiftCard is 1.
 */
namespace OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard.Templates;

public enum GiftCardContactUsItemType
{
    ContactCustomerCare,
    SendAGiftCard
}
