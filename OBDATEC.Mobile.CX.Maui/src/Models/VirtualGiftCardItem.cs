/*
 * Pairs a display string with a value of the generic type T.
 */
namespace OBDATEC.Mobile.CX.Maui.Models
{
	public class VirtualGiftCardItem<T>
	{
		public string DisplayItem { get; set; }
		public T Value { get; set; }
	}
}
