/*
 * Page that builds its XAML-defined controls and binds them to the view model passed in.
 */
using OBDATEC.Mobile.CX.Maui.Views.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups;

public partial class SignUpView : BaseContentPage
{
	public SignUpView(SignUpViewModel signUpViewModel)
	{
		InitializeComponent();
		BindingContext = signUpViewModel;
	}
}
