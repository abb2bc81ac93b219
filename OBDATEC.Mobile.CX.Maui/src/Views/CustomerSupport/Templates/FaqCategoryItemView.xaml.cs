/*
 * Content view whose visual tree comes entirely from its XAML markup.
 */
namespace OBDATEC.Mobile.CX.Maui.Views.CustomerSupport.Templates;

using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.ViewModels.CustomerSupport;

public partial class FaqCategoryItemView : ContentView
{
	public FaqCategoryItemView()
	{
		// Named elements from the markup exist only after this call returns.
		InitializeComponent();
	}
}
