/*
 * Popup page that loads its XAML layout, then makes the injected SpecialInstructionsViewModel the
 * source of its bindings.
 */
using Mopups.Pages;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Customization;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups.Customization;

public partial class SpecialInstructionsView : PopupPage
{
	public SpecialInstructionsView(SpecialInstructionsViewModel specialInstructionsViewModel)
	{
		InitializeComponent();
		BindingContext = specialInstructionsViewModel;
	}
}
