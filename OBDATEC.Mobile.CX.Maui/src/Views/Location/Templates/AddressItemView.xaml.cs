/*
 * Code-behind for a reusable MAUI content view whose constructor builds its XAML-declared layout.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Location.Templates;

namespace OBDATEC.Mobile.CX.Maui.Views.Location.Templates;

public partial class AddressItemView : ContentView
{
	public AddressItemView()
	{
		InitializeComponent();
	}
}
