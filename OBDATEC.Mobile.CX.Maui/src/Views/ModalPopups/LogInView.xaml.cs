/*
 * Login page that loads its XAML layout, then binds it to the LogInViewModel passed in.
 */
using OBDATEC.Mobile.CX.Maui.Views.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups;

public partial class LogInView : BaseContentPage
{
	public LogInView(LogInViewModel logInViewModel)
	{
		InitializeComponent();
		BindingContext = logInViewModel;
	}
}
