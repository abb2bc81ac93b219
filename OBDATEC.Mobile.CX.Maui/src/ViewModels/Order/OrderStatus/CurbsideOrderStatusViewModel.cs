/*
 * Drives the curbside pickup status screen on top of the shared check-in view model. After the
 * base fields load, it fills the parking-space picker. The pre- and post-check-in views then set
 * the header, the instructions and the slot image and text. Check-in follows one of two paths. In
 * the first, a space chosen in the picker goes through CheckInAsync and then PostCheckInView with
 * that space. In the second, the no-number popup's result goes through PostCheckInViewAsync and
 * then PostCheckInView with empty text. IsCheckedIn, SelectedAvailableSlot and SlotText are shared
 * across these steps.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Client.Services;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Client.Services.Providers.Launcher;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Order;
using OBDATEC.Mobile.CX.Maui.Services.Radar;
using OBDATEC.Mobile.CX.Maui.Services.Idempotency;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.OrderStatus;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Utilities;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus;

public partial class CurbsideOrderStatusViewModel(
    IOrderService orderService,
    IAccountService accountService,
    ILocationsService locationService,
    IRadarService radarService,
    ISignalRService signalRService,
    ILauncherProvider launcherProvider,
    IPickupTimeService pickupTimeService,
    IIdempotencyService idempotencyService)
    : CheckInOrderStatusViewModel(orderService, accountService, locationService, signalRService, pickupTimeService, idempotencyService)
{
    /// <summary>
    /// Placeholder slot text shown before check-in; SetSlotTextAndImage never copies it into
    /// SelectedAvailableSlot.
    /// </summary>
    private const string PARKING_SPACE_NUMBER_TXT = "#";
    /// <summary>
    /// Sentinel picker entry used when there are no spaces; AvailableSlotPickerDoneAsync turns it
    /// back into a null space before checking in.
    /// </summary>
    private const string NO_PARKING_SPACE_AVAILABLE_OPTION = "No Parking Space Available";

    [ObservableProperty]
    private bool isVehicleCheckedIn;

    [ObservableProperty]
    private string curbsideInstructions;

    protected override async Task PopulateFieldsAsync()
    {
        await base.PopulateFieldsAsync();

        // Needs both a non-empty ParkingSpaces list and a non-null MaxParkingCapacity. Otherwise
        // the picker holds only the sentinel, so AvailableSlots is never empty after this runs.
        if (CheckInOptions?.ParkingSpaces?.Any() == true && CheckInOptions?.MaxParkingCapacity is not null)
        {
            AvailableSlots = new RangeObservableCollection<string>(CheckInOptions.ParkingSpaces);
        }
        else
        {
            AvailableSlots = new RangeObservableCollection<string> { NO_PARKING_SPACE_AVAILABLE_OPTION };
        }
    }

    protected override void PreCheckInView()
    {
        HeaderTitleText = AppStrings.WhenYouArrive;
        CurbsideInstructions = AppStrings.CurbsideInstructions;
        FirstPointDescriptionText = AppStrings.ArriveRestaurantText;
        SetSlotTextAndImage(true, PARKING_SPACE_NUMBER_TXT);
    }

    protected override void PostCheckInView(string slotText)
    {
        SetSlotTextAndImage(false, slotText);
        CanCheckIn = false;
        IsCheckedIn = true;
        HeaderTitleText = AppStrings.WeWillBeOutSoonText;
        OrderStatusFooterItems = GetOrderStatusFooterItems();
    }

    protected override void SetSlotTextAndImage(
        bool isPreCheckIn = false,
        string slotText = null)
    {
        // Empty slot text means a check-in without a space number. It shows the hazard-lights
        // image, clears the slot selection and shows the location nickname, and the cast requires
        // UserOrderInfo to be a UserMealInfo.
        if (string.IsNullOrEmpty(slotText))
        {
            SlotCheckInImage = "img_hazardlights";
            SelectedAvailableSlot = string.Empty;
            SlotText = string.Empty;
            LocationName = ((UserMealInfo)UserOrderInfo).Location.NickName;
            // Because slotText is empty on this path, this simply mirrors IsCheckedIn.
            IsVehicleCheckedIn = IsCheckedIn && string.IsNullOrEmpty(slotText);
            return;
        }

        SlotCheckInImage = "img_curbside_order_status.png";
        SlotText = slotText;

        // Keeps the picker selection in step with the shown slot without storing the placeholder.
        // For example, PostCheckInView("12") sets SelectedAvailableSlot to "12", while
        // PreCheckInView's "#" leaves it unchanged.
        if (SlotText != SelectedAvailableSlot && SlotText != PARKING_SPACE_NUMBER_TXT)
        {
            SelectedAvailableSlot = SlotText;
        }
    }

    [RelayCommand]
    private async Task SelectCurbsideNumberAsync()
    {
        // Hands control to the view through ViewCallback with no argument; the command itself
        // changes no state.
        await ViewCallback?.ExecuteAsync(null);
    }

    [RelayCommand]
    private async Task ChangeCurbsideNumberAsync()
    {
        await ViewCallback?.ExecuteAsync(null);
    }

    [RelayCommand]
    public async Task AvailableSlotPickerDoneAsync(string spaceNumber)
    {
        // Before any check-in this is a first check-in; afterwards the same command changes the
        // space.
        var isFirstTimeCheckIn = !IsCheckedIn;
        var selectedSpace = SelectedAvailableSlot == NO_PARKING_SPACE_AVAILABLE_OPTION
            ? null
            : SelectedAvailableSlot;
        await CheckInAsync(isFirstTimeCheckIn, CheckInType.Mobile, selectedSpace);
    }

    [RelayCommand]
    private async Task TimeRangePickerDoneAsync()
    {
        try
        {
            await SetIsBusyAsync(true);

            // Fields are reloaded only when the update returns a result, and the busy flag is
            // cleared in the finally block whatever happens.
            if (await UpdateOrderPickupTimeAsync(SelectedPickupTimeRangeViewModel) is not null)
            {
                await PopulateFieldsAsync();
            }

        }
        catch (AppException ex)
        {
            await HandleAppExceptionsAsync(ex, ActiveScreen);
        }
        catch (Exception ex)
        {
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
        }
        finally
        {
            await SetIsBusyAsync(false);
        }
    }

    [RelayCommand]
    private async Task CheckInNoNumberAsync()
    {
        var parameter = new NoSpaceCurbsideCheckInData
        {
            OrderCheckInOptions = CheckInOptions,
            OrderInfo = UserOrderInfo,
        };

        try
        {
            var orderFulfillmentStatus =
                await Navigation.ShowModalPopupAsync<CheckInWithoutSpaceNumberViewModel, NoSpaceCurbsideCheckInData,
                    object>(parameter);

            // The popup result is cast to OrderFulfilmentStatus; a null result ends quietly in
            // PostCheckInViewAsync.
            await PostCheckInViewAsync((OrderFulfilmentStatus)orderFulfillmentStatus);
        }
        catch (AppException ex)
        {
            await HandleAppExceptionsAsync(ex, ActiveScreen);
        }
        catch (Exception ex)
        {
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
        }
    }

    private async Task PostCheckInViewAsync(OrderFulfilmentStatus orderFulfillmentStatus)
    {
        if (orderFulfillmentStatus is null)
        {
            return;
        }

        // Counts as checked in only when the status reports success for the order shown here.
        // Success then takes the empty-slot branch of SetSlotTextAndImage and completes or cancels
        // the trip with the vehicle from the status.
        IsCheckedIn = orderFulfillmentStatus is
                      { Success: true } &&
                      orderFulfillmentStatus.OrderId == UserOrderInfo?.OrderNumber;

        if (IsCheckedIn)
        {
            PostCheckInView(string.Empty);
            await CompleteOrCancelTripAsync(vehicleColor: orderFulfillmentStatus?.Vehicle);
        }
    }

    protected override async Task<OrderFulfilmentStatus> CheckInAsync(bool isFirstTimeCheckIn,
        CheckInType checkInType,
        string selectedAvailableSlot)
    {
        // The base result is returned to callers unchanged, whether or not the view switched.
        var orderFulfillmentStatus = await base.CheckInAsync(isFirstTimeCheckIn, checkInType, selectedAvailableSlot);

        // The view switches to the checked-in state only when the base check-in succeeded for
        // the order on this screen.
        if (orderFulfillmentStatus is { Success: true } &&
            orderFulfillmentStatus.OrderId == UserOrderInfo?.OrderNumber)
        {
            PostCheckInView(selectedAvailableSlot);
        }

        return orderFulfillmentStatus;
    }

    public override void SignalRClientNotificationReceived(SignalRMessage message)
    {
        // Adds no curbside handling; all message processing happens in the base class.
        base.SignalRClientNotificationReceived(message);
    }
}
