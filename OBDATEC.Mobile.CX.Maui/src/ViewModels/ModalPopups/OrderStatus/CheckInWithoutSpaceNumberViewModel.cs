using System;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.Validations;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.OrderStatus;

/// <summary>
/// ViewModel for curbside check-in without a space number.
/// </summary>
public partial class CheckInWithoutSpaceNumberViewModel : BaseViewModel, IModalPopupParam<NoSpaceCurbsideCheckInData, object>
{
    /// <summary>
    /// Populated by GetResultAsync; CheckInAsync and CloseAsync rely on it having run first.
    /// </summary>
    private UserOrderInfo userOrderInfo;
    private OrderCheckInOption orderCheckInOptions;
    private string guestOrderGuid;
    /// <summary>
    /// Created fresh on each GetResultAsync call; completed with the check-in result, with null on
    /// close, or faulted when check-in throws.
    /// </summary>
    private TaskCompletionSource<object> taskCompletionSource;
    private ServerExceptionRule serverExceptionRule;
    private readonly IOrderService orderService;

    /// <summary>
    /// CheckInWithoutSpaceNumberViewModel constructor.
    /// </summary>
    /// <param name="orderService">Order Service.</param>
    public CheckInWithoutSpaceNumberViewModel(IOrderService orderService)
    {
        this.orderService = orderService;
        // Runs with both selections null, so the submit button starts disabled.
        AddValidations();
    }

    /// <summary>
    /// Gets or sets a value indicating whether can check in is enabled.
    /// </summary>
    [ObservableProperty]
    private bool canCheckIn;

    /// <summary>
    /// Gets or sets a collection of Vehicle Type.
    /// </summary>
    [ObservableProperty]
    private RangeObservableCollection<CheckInVehicleType> vehicleTypes = [];

    /// <summary>
    /// Gets or sets the Selected Vehicle Type.
    /// </summary>
    [ObservableProperty]
    private CheckInVehicleType selectedVehicleType;

    /// <summary>
    /// Gets or sets a collection of Vehicle Color.
    /// </summary>
    [ObservableProperty]
    private RangeObservableCollection<CheckInVehicleColor> vehicleColors = [];

    /// <summary>
    /// Gets or sets the selected Vehicle Color.
    /// </summary>
    [ObservableProperty]
    private CheckInVehicleColor selectedVehicleColor;


    /// <summary>
    /// Gets or sets a value indicating whether, the vehicle type is valid or not.
    /// </summary>
    [ObservableProperty]
    private bool isVehicleTypeValid = true;

    /// <summary>
    /// Gets or sets a value indicating whether, the vehicle color is valid or not.
    /// </summary>
    [ObservableProperty]
    private bool isVehicleColorValid = true;

    /// <summary>
    /// Gets or sets a value indicating whether, the submit button is disabled or not.
    /// </summary>
    [ObservableProperty]
    private bool isButtonDisabled;

    /// <summary>
    /// Cleared on the first focus so that only the first opening of the picker preselects an item.
    /// </summary>
    [ObservableProperty]
    private bool isVehicleColorPickerFirstFocus = true;

    [ObservableProperty]
    private bool isVehicleTypePickerFirstFocus = true;

    /// <summary>
    /// Command to handle Vehicle Type selection changes.
    /// </summary>
    [RelayCommand]
    private async Task VehicleTypeItemChangedAsync(object item)
    {
        ButtonDisabledCheck();
    }

    /// <summary>
    /// Command to handle Vehicle Type done button tapped.
    /// </summary>
    [RelayCommand]
    private void VehicleTypeDoneTapped()
    {
        ButtonDisabledCheck();
    }

    /// <summary>
    /// Command to handle Vehicle Type cancel button tapped.
    /// </summary>
    [RelayCommand]
    private void VehicleTypeCancelTapped()
    {
        ButtonDisabledCheck();
    }

    /// <summary>
    /// Command to handle Vehicle Type picker focused.
    /// </summary>
    [RelayCommand]
    private void VehicleTypePickerFocused()
    {
        if (IsVehicleTypePickerFirstFocus)
        {
            IsVehicleTypePickerFirstFocus = false;
            // Preselects the first offered type so a picker opened and confirmed without scrolling
            // still has a value; stays null when the list is empty.
            SelectedVehicleType = VehicleTypes.FirstOrDefault();
            ButtonDisabledCheck();
        }
    }

    /// <summary>
    /// Command to handle Vehicle Color selection changes.
    /// </summary>
    [RelayCommand]
    private void VehicleColorItemChanged(object item)
    {
        ButtonDisabledCheck();
    }

    /// <summary>
    /// Command to handle Vehicle Color done button tapped.
    /// </summary>
    [RelayCommand]
    private void VehicleColorDoneTapped()
    {
        ButtonDisabledCheck();
    }

    /// <summary>
    /// Command to handle Vehicle Color cancel button tapped.
    /// </summary>
    [RelayCommand]
    private void VehicleColorCancelTapped()
    {
        ButtonDisabledCheck();
    }

    /// <summary>
    /// Command to handle Vehicle Color picker focused.
    /// </summary>
    [RelayCommand]
    private void VehicleColorPickerFocused()
    {
        if (IsVehicleColorPickerFirstFocus)
        {
            IsVehicleColorPickerFirstFocus = false;
            // Preselects the first offered color on first focus; stays null when no colors are
            // offered.
            SelectedVehicleColor = VehicleColors.FirstOrDefault();
            ButtonDisabledCheck();
        }
    }

    private void ButtonDisabledCheck()
    {
        // Check-in needs both a type and a color; either being null disables submit.
        IsButtonDisabled = SelectedVehicleType is null || SelectedVehicleColor is null;
    }

    /// <summary>
    /// Command to handle Check In.
    /// </summary>
    [RelayCommand]
    public async Task CheckInAsync()
    {
        // Guards against the command being invoked while a selection is missing, since
        // CheckInAsync reads both Ids without null checks.
        if (IsButtonDisabled)
        {
            return;
        }

        try
        {
            await SetIsBusyAsync(true);
            var vehicleDetails = new CheckInVehicleDetails()
            {
                VehicleColorId = SelectedVehicleColor.Id,
                VehicleTypeId = SelectedVehicleType.Id
            };

            var orderCheckInRequest = new OrderCheckInRequest()
            {
                CheckInType = CheckInType.Curbside,
                CheckInIndicator = null,
                CheckInVehicleDetails = vehicleDetails
            };

            // Guest orders are identified by guestOrderGuid, which is an empty string when the
            // order has none.
            var orderFulfilmentStatus = await orderService.VehicleCheckInAsync(IsAuthenticated, orderCheckInRequest, userOrderInfo, guestOrderGuid);

            // Builds the display text as color then type, for example "Red Sedan".
            orderFulfilmentStatus.Vehicle = $"{SelectedVehicleColor?.VehicleColor} {SelectedVehicleType?.VehicleType}";

            // Falls back to order number 0 when no order info is held.
            await orderService.UpdateOrderStatusDataLocalAsync(userOrderInfo?.OrderNumber ?? 0, true);

            // Completes the caller's await before the popup is dismissed; TrySetResult keeps a
            // second completion from throwing.
            taskCompletionSource.TrySetResult(orderFulfilmentStatus);
            await Navigation.PopModalPopupAsync(true);
        }
        catch (Exception exception)
        {
            // On failure the popup is closed and the exception is passed to the awaiting caller
            // instead of being rethrown here.
            taskCompletionSource?.TrySetException(exception);
            await Navigation.PopModalPopupAsync(true);
        }
        finally
        {
            // Clears the busy state on success and failure alike.
            await SetIsBusyAsync(false);
        }
    }

    /// <summary>
    /// Command to handle Close.
    /// </summary>
    [RelayCommand]
    public async Task CloseAsync()
    {
        // A null result tells the caller the customer closed the popup without checking in.
        taskCompletionSource.TrySetResult(null);
        await Navigation.PopModalPopupAsync(true);
    }

    /// <inheritdoc/>
    public async Task<object> GetResultAsync(NoSpaceCurbsideCheckInData input)
    {
        // Each call replaces the completion source, so an earlier caller still awaiting is never
        // completed.
        taskCompletionSource = new TaskCompletionSource<object>();
        userOrderInfo = input.OrderInfo;
        orderCheckInOptions = input.OrderCheckInOptions;
        // Throws if input or its OrderInfo is null.
        guestOrderGuid = userOrderInfo.GuestOrderGuid ?? string.Empty;
        VehicleTypes = new RangeObservableCollection<CheckInVehicleType>(orderCheckInOptions.CheckInVehicleTypes);
        VehicleColors = new RangeObservableCollection<CheckInVehicleColor>(orderCheckInOptions.CheckInVehicleColors);
        // Suspends until CheckInAsync or CloseAsync completes the source.
        return await taskCompletionSource.Task;
    }

    private void AddValidations()
    {
        ButtonDisabledCheck();
    }
}
