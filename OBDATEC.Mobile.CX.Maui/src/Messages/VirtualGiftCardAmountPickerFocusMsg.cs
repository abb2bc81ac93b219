/*
 * Declares an empty class whose only information is its own type.
 */
namespace OBDATEC.Mobile.CX.Maui.Messages
{
    public class VirtualGiftCardAmountPickerFocusMsg
    {
    }
}
