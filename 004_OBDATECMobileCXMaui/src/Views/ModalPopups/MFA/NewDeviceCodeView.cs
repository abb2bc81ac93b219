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
}
