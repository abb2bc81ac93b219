/*
 * Card view whose layout comes from its paired XAML markup.
 */
using OBDATEC.Mobile.CX.Maui.Views.Home.Templates;

namespace OBDATEC.Mobile.CX.Maui.Views.Home.Templates;

public partial class TabCardWhatsNewView : BaseCardView
{
	public TabCardWhatsNewView()
	{
		// Builds the XAML-declared content; skipping this leaves the card without it.
		InitializeComponent();
	}
}
