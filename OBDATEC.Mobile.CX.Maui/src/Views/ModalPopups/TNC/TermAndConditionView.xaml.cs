/*
 * Popup page that loads its XAML layout and binds it to the TermAndConditionViewModel handed to
 * its constructor.
 */
using Mopups.Pages;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.TNC;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups.TNC;

public partial class TermAndConditionView : PopupPage
{
	public TermAndConditionView(TermAndConditionViewModel termAndConditionViewModel)
	{
		InitializeComponent();
		BindingContext = termAndConditionViewModel;
	}
}
