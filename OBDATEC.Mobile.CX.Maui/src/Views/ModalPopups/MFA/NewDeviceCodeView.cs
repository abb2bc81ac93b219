/*
 * Code-built popup whose entry and three buttons bind by property name to the supplied view model.
 */
using Mopups.Pages;
using OBDATEC.Mobile.CX.Maui.Resources;
using Mopups.Services;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.MFA;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups.MFA;

public partial class NewDeviceCodeView : PopupPage
{
	public NewDeviceCodeView(NewDeviceCodeViewModel newDeviceCodeViewModel)
	{
		InitializeComponent();
		// The bindings created above resolve against this view model once it is assigned.
		BindingContext = newDeviceCodeViewModel;
	}

	private void InitializeComponent()
	{
		var code = new CustomEntryView { TitleText = AppStrings.Code };
		code.SetBinding(CustomBaseInputView.TextProperty, "FormatedCode.Value");
		code.SetBinding(CustomBaseInputView.InputValidatorProperty, nameof(NewDeviceCodeViewModel.FormatedCode));
		code.SetBinding(CustomBaseInputView.TextChangedCommandProperty, nameof(NewDeviceCodeViewModel.ValidateFormatedCodeCommand));
		var signInButton = new ExtendedButton { Text = AppStrings.SignInText };
		signInButton.SetBinding(Button.CommandProperty, nameof(NewDeviceCodeViewModel.SignInCommand));
		signInButton.SetBinding(ExtendedButton.IsDisabledProperty, nameof(NewDeviceCodeViewModel.IsButtonDisabled));
		var resendButton = new Button { Text = AppStrings.ResendEmailButton };
		resendButton.SetBinding(Button.CommandProperty, nameof(NewDeviceCodeViewModel.ResendEmailCommand));
		var closeButton = new Button { Text = AppStrings.CloseButton };
		closeButton.SetBinding(Button.CommandProperty, nameof(NewDeviceCodeViewModel.CloseCommand));
		Content = new VerticalStackLayout { Children = { code, signInButton, resendButton, closeButton } };
	}
}
