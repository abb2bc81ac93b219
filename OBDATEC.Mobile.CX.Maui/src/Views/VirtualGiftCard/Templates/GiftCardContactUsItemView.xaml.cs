/*
 * Code-behind for a XAML content view that only loads its markup.
 */
using Microsoft.Maui.Controls;

namespace OBDATEC.Mobile.CX.Maui.Views.VirtualGiftCard.Templates;

public partial class GiftCardContactUsItemView : ContentView
{
	public GiftCardContactUsItemView()
	{
		// Builds the controls declared in the paired XAML file.
		InitializeComponent();
	}
}
