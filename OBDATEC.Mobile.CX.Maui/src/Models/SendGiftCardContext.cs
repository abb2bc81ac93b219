/*
 * Holds a single string for the selected gift card image URL.
 */
namespace OBDATEC.Mobile.CX.Maui.Models
{
	public class SendGiftCardContext
    {
        public string SelectedGiftCardImageUrl { get; set; }
    }
}
