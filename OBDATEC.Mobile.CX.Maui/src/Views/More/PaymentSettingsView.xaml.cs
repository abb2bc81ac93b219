/*
 * Builds a MAUI page from its XAML layout and binds it to the payment settings view model passed
 * to its constructor.
 */
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.ViewModels.More;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.More;

public partial class PaymentSettingsView : BaseContentPage
{
	public PaymentSettingsView(PaymentSettingsViewModel viewModel)
	{
		InitializeComponent();

		BindingContext = viewModel;
	}
}
