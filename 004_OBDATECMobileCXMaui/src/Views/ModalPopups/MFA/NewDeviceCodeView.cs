using Mopups.Pages;
using Mopups.Services;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.MFA;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups.MFA;

public partial class NewDeviceCodeView : PopupPage
{
	/// <summary>
	/// Bindings declared in this page's markup resolve against the injected view model.
	/// </summary>
	public NewDeviceCodeView(NewDeviceCodeViewModel newDeviceCodeViewModel)
	{
		InitializeComponent();
		BindingContext = newDeviceCodeViewModel;
	}

	private void InitializeComponent()
	{
		var code = new Entry();
		code.SetBinding(Entry.TextProperty, "FormatedCode.Value");
		var signInButton = new Button { Text = Resources.AppStrings.SignInText };
		signInButton.SetBinding(Button.CommandProperty, nameof(NewDeviceCodeViewModel.SignInCommand));
		var resendButton = new Button { Text = Resources.AppStrings.ResendEmailButton };
		resendButton.SetBinding(Button.CommandProperty, nameof(NewDeviceCodeViewModel.ResendEmailCommand));
		var closeButton = new Button { Text = Resources.AppStrings.CloseButton };
		closeButton.SetBinding(Button.CommandProperty, nameof(NewDeviceCodeViewModel.CloseCommand));
		Content = new VerticalStackLayout { Children = { code, signInButton, resendButton, closeButton } };
	}
}
