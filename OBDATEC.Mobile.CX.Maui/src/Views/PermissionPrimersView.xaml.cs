/*
 * Hosts the permission primers page with the constructor-supplied view model as its binding
 * context.
 */
using OBDATEC.Mobile.CX.Maui.Views.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels;

namespace OBDATEC.Mobile.CX.Maui.Views;

public partial class PermissionPrimersView : BaseContentPage
{
	public PermissionPrimersView(PermissionPrimersViewModel permissionPrimersViewModel)
	{
		InitializeComponent();
		// Assigned after InitializeComponent, once the XAML elements exist.
		BindingContext = permissionPrimersViewModel;
	}

	protected override void OnDisappearing()
	{
		base.OnDisappearing();
	}
}
