/*
 * Builds a popup page in code whose label and two buttons bind by property name to the view model
 * passed in, which becomes the binding context.
 */
using System.Runtime.CompilerServices;
using Android.Runtime;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Mopups.Pages;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.More;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups.More
{
	[XamlFilePath("Views/ModalPopups/More/UserAccountDeletedView.xaml")]
	public partial class UserAccountDeletedView : PopupPage
	{
		public UserAccountDeletedView (UserAccountDeletedViewModel viewModel)
		{
			InitializeComponent();

			// Bindings created in InitializeComponent resolve against this context once it is
			// assigned.
			BindingContext = viewModel;
		}

		private void InitializeComponent()
		{
			var title = new Label { Text = AppStrings.AccountDeletedHeaderText };
			var email = new Label();
			email.SetBinding(Label.TextProperty, nameof(UserAccountDeletedViewModel.AccountEmail));
			var privacyPolicy = new Button { Text = AppStrings.PrivacyPolicy };
			privacyPolicy.SetBinding(Button.CommandProperty, nameof(UserAccountDeletedViewModel.PrivacyPolicyCommand));
			var closeButton = new Button { Text = AppStrings.CloseButton };
			closeButton.SetBinding(Button.CommandProperty, nameof(UserAccountDeletedViewModel.CloseCommand));
			Content = new VerticalStackLayout { Children = { title, email, privacyPolicy, closeButton } };
		}
	}
}
