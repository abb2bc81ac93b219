/*
 * A page that binds its view model and, while loaded, listens for a focus message that toggles the
 * amount picker between focused and unfocused. The subscription is added on load and removed on
 * unload.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls.Xaml;
using OBDATEC.Mobile.CX.Maui;
using OBDATEC.Mobile.CX.Maui.Messages;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Message;
using OBDATEC.Mobile.CX.Maui.ViewModels.Earn;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Earn
{
	[XamlFilePath("Views/Earn/LoadFundsView.xaml")]
	public partial class LoadFundsView : BaseContentPage
	{
		private readonly IMessengerProvider messengerProvider;
		public LoadFundsView(LoadFundsViewModel viewModel, IMessengerProvider messengerProvider)
		{
			InitializeComponent();
			BindingContext = viewModel;
			this.messengerProvider = messengerProvider;
		}

		private void this_Loaded(object sender, EventArgs e)
		{
			// The page is the recipient, so each message flips the picker's focus: focused if it
			// wasn't, unfocused if it was.
			messengerProvider.Subscribe<LoadFundsAmountPickerFocusMsg>(this, (a, args) =>
			{
				if (!amountPicker.IsFocused)
				{
					amountPicker.Focus();
				}
				else
				{
					amountPicker.Unfocus();
				}
			});
		}

		private void this_Unloaded(object sender, EventArgs e)
		{
			// Removes this page's subscription so a detached page stops toggling the picker; the
			// next load subscribes again.
			messengerProvider.Unsubscribe<LoadFundsAmountPickerFocusMsg>(this);
		}

		private void amountPicker_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
	}
}
