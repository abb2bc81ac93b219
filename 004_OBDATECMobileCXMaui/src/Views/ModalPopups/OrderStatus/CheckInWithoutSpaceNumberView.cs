using System.Runtime.CompilerServices;
using Android.Runtime;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Mopups.Pages;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.OrderStatus;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups.OrderStatus
{
	[XamlFilePath("Views/ModalPopups/OrderStatus/CheckInWithoutSpaceNumberView.xaml")]
	public partial class CheckInWithoutSpaceNumberView : PopupPage
	{
		public CheckInWithoutSpaceNumberView (CheckInWithoutSpaceNumberViewModel checkInWithoutSpaceNumberViewModel)
		{
			InitializeComponent();

			// Set after InitializeComponent so the controls built from the XAML exist and bind to
			// this view model.
			BindingContext = checkInWithoutSpaceNumberViewModel;
		}

		private void InitializeComponent()
		{
			var title = new Label { Text = Resources.AppStrings.CheckInWithoutNumber };
			var vehicleTypes = new Picker();
			vehicleTypes.SetBinding(Picker.ItemsSourceProperty, nameof(CheckInWithoutSpaceNumberViewModel.VehicleTypes));
			vehicleTypes.SetBinding(Picker.SelectedItemProperty, nameof(CheckInWithoutSpaceNumberViewModel.SelectedVehicleType));
			var vehicleColors = new Picker();
			vehicleColors.SetBinding(Picker.ItemsSourceProperty, nameof(CheckInWithoutSpaceNumberViewModel.VehicleColors));
			vehicleColors.SetBinding(Picker.SelectedItemProperty, nameof(CheckInWithoutSpaceNumberViewModel.SelectedVehicleColor));
			var checkInButton = new Button { Text = Resources.AppStrings.CheckInButton };
			checkInButton.SetBinding(Button.CommandProperty, nameof(CheckInWithoutSpaceNumberViewModel.CheckInCommand));
			checkInButton.SetBinding(IsEnabledProperty, nameof(CheckInWithoutSpaceNumberViewModel.CanCheckIn));
			var closeButton = new Button { Text = Resources.AppStrings.CloseButton };
			closeButton.SetBinding(Button.CommandProperty, nameof(CheckInWithoutSpaceNumberViewModel.CloseCommand));
			Content = new VerticalStackLayout { Children = { title, vehicleTypes, vehicleColors, checkInButton, closeButton } };
		}
	}
}
