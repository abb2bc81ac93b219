/*
 * Builds a check-in popup in code with two vehicle pickers and check-in and close buttons, all
 * bound by name to the injected view model. Both pickers come from VehiclePicker, which wires
 * items, selection, toolbar commands and the focus event.
 */
using System.Runtime.CompilerServices;
using Android.Runtime;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using CommunityToolkit.Maui.Behaviors;
using Mopups.Pages;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.OrderStatus;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups.OrderStatus
{
	[XamlFilePath("Views/ModalPopups/OrderStatus/CheckInWithoutSpaceNumberView.xaml")]
	public partial class CheckInWithoutSpaceNumberView : PopupPage
	{
		public CheckInWithoutSpaceNumberView (CheckInWithoutSpaceNumberViewModel checkInWithoutSpaceNumberViewModel)
		{
			InitializeComponent();

			BindingContext = checkInWithoutSpaceNumberViewModel;
		}

		private void InitializeComponent()
		{
			var title = new Label { Text = AppStrings.CheckInWithoutNumber };
			var vehicleTypes = VehiclePicker(AppStrings.TypeOfVehicle, nameof(CheckInVehicleType.VehicleType),
				nameof(CheckInWithoutSpaceNumberViewModel.VehicleTypes), nameof(CheckInWithoutSpaceNumberViewModel.SelectedVehicleType),
				nameof(CheckInWithoutSpaceNumberViewModel.VehicleTypeItemChangedCommand), nameof(CheckInWithoutSpaceNumberViewModel.VehicleTypeDoneTappedCommand),
				nameof(CheckInWithoutSpaceNumberViewModel.VehicleTypeCancelTappedCommand), nameof(CheckInWithoutSpaceNumberViewModel.VehicleTypePickerFocusedCommand));
			var vehicleColors = VehiclePicker(AppStrings.ColorOfVehicle, nameof(CheckInVehicleColor.VehicleColor),
				nameof(CheckInWithoutSpaceNumberViewModel.VehicleColors), nameof(CheckInWithoutSpaceNumberViewModel.SelectedVehicleColor),
				nameof(CheckInWithoutSpaceNumberViewModel.VehicleColorItemChangedCommand), nameof(CheckInWithoutSpaceNumberViewModel.VehicleColorDoneTappedCommand),
				nameof(CheckInWithoutSpaceNumberViewModel.VehicleColorCancelTappedCommand), nameof(CheckInWithoutSpaceNumberViewModel.VehicleColorPickerFocusedCommand));
			var checkInButton = new ExtendedButton { Text = AppStrings.CheckInButton };
			checkInButton.SetBinding(Button.CommandProperty, nameof(CheckInWithoutSpaceNumberViewModel.CheckInCommand));
			checkInButton.SetBinding(ExtendedButton.IsDisabledProperty, nameof(CheckInWithoutSpaceNumberViewModel.IsButtonDisabled));
			var closeButton = new Button { Text = AppStrings.CloseButton };
			closeButton.SetBinding(Button.CommandProperty, nameof(CheckInWithoutSpaceNumberViewModel.CloseCommand));
			Content = new VerticalStackLayout { Children = { title, vehicleTypes, vehicleColors, checkInButton, closeButton } };
		}

		private static CustomPickerView VehiclePicker(string titleText, string itemDisplay, string items, string selectedItem,
			string itemChangedCommand, string doneCommand, string cancelCommand, string focusedCommand)
		{
			// ItemDisplayBinding is evaluated on each item, so VehicleType is read from a
			// CheckInVehicleType rather than from the view model.
			var picker = new ExtendedPicker { ItemDisplayBinding = new Binding(itemDisplay) };
			picker.SetBinding(Picker.ItemsSourceProperty, items);
			picker.SetBinding(Picker.SelectedItemProperty, selectedItem);
			picker.SetBinding(ExtendedPicker.DoneButtonCommandProperty, doneCommand);
			picker.SetBinding(ExtendedPicker.CancelButtonCommandProperty, cancelCommand);
			// Raising Focused on the picker runs the command bound from focusedCommand.
			var focused = new EventToCommandBehavior { EventName = nameof(VisualElement.Focused) };
			focused.SetBinding(EventToCommandBehavior.CommandProperty, focusedCommand);
			picker.Behaviors.Add(focused);
			var pickerView = new CustomPickerView { TitleText = titleText, Picker = picker };
			// The selection-changed command is bound on the wrapper view, while the selection
			// itself is bound on the picker.
			pickerView.SetBinding(CustomPickerView.SelectedItemChangedCommandProperty, itemChangedCommand);
			return pickerView;
		}
	}
}
