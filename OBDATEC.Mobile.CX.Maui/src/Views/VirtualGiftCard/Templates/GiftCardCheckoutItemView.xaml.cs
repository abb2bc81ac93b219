/*
 * Backs a reusable MAUI ContentView whose whole layout comes from its XAML markup.
 */
namespace OBDATEC.Mobile.CX.Maui.Views.VirtualGiftCard.Templates;

public partial class GiftCardCheckoutItemView : ContentView
{
	public GiftCardCheckoutItemView()
	{
		// Builds the XAML-declared elements, so named children exist only after this call.
		InitializeComponent();
	}
}
