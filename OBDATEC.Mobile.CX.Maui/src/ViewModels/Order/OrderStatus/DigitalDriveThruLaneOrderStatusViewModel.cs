/*
 * Runs the order-status screen for a drive-thru lane pickup by mapping the order's status to a
 * title, instructions, an icon and pickup-time text. InitializeAsync loads the pickup type and
 * time ranges, applies the status mapping, builds the footer items and then subscribes to SignalR.
 * Pull-to-refresh, a confirmed pickup-time change, each timer tick and the order-ready
 * notification all re-fetch the order through RefreshStatusAsync and re-apply the mapping. Once
 * WasOrderPickedUp is true, SetProperties returns early, so the status fields stop changing. The
 * timer started in InitializeAsync is stopped in DisappearAsync.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Order;
using OBDATEC.Mobile.CX.Maui.Services.Idempotency;
using OBDATEC.Mobile.CX.Client.Services;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Tracking.Traceables;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus;

public partial class DigitalDriveThruLaneOrderStatusViewModel : OrderStatusBaseViewModel
{
    public DigitalDriveThruLaneOrderStatusViewModel(IOrderService orderService,
        IAccountService accountService,
        ILocationsService locationService,
        ISignalRService signalRService,
        IPickupTimeService pickupTimeService,
        IIdempotencyService idempotencyService) : base(orderService,
                                                       accountService,
                                                       locationService,
                                                       signalRService,
                                                       pickupTimeService,
                                                       idempotencyService)
    {
    }

    protected override Screen ActiveScreen
    {
        get
        {
            return Screen.DigitalDriveThruLaneOrderStatus;
        }
    }

    [ObservableProperty]
    public string imageIcon;

    [ObservableProperty]
    public string orderStatusTitle;

    [ObservableProperty]
    public string driveThruInstructions;

    [ObservableProperty]
    public string instructionsTitle;

    [ObservableProperty]
    public bool wasOrderPickedUp;

    /// <summary>
    /// The toolkit generates the bound command from this method. AppException goes to the
    /// screen-specific handler with ActiveScreen, and any other exception goes to the generic
    /// handler with ScreenName.
    /// </summary>
    [RelayCommand]
    private async Task PullToRefreshAsync()
    {
        // IsRefreshing is reset in finally, so a failed refresh still clears the spinner.
        IsRefreshing = true;

        try
        {
            await RefreshStatusAsync();
        }
        catch (AppException appEx)
        {
            await HandleAppExceptionsAsync(appEx, ActiveScreen);
        }
        catch (Exception ex)
        {
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
        }
        finally
        {
            IsRefreshing = false;
        }
    }

    [RelayCommand]
    private async Task DirectionsToUnitLocation()
    {
        // Opens the map at the coordinates of the order's own location.
        await ShowMapAsync(UserOrderInfo.Location.Latitude, UserOrderInfo.Location.Longitude);
    }

    [RelayCommand]
    private async Task TimeRangePickerDoneAsync()
    {
        try
        {
            await SetIsBusyAsync(true);

            // A null result skips the refresh, so the screen keeps its current status and pickup
            // time.
            var pickupTimeRangeViewModel = await UpdateOrderPickupTimeAsync(SelectedPickupTimeRangeViewModel);
            if (pickupTimeRangeViewModel is not null)
            {
                await RefreshStatusAsync();
            }
        }
        catch(AppException appEx)
        {
            await HandleAppExceptionsAsync(appEx, ActiveScreen);
        }
        catch (Exception ex)
        {
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
        }
        finally
        {
            // Runs in finally, so the busy state is cleared whether the update succeeded or threw.
            await SetIsBusyAsync(false);
        }
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        // From here on, each tick calls TimerTick and re-fetches the order until DisappearAsync
        // stops the timer.
        StartTimer();

        PickupTypeViewModel = GetPickupTypeViewModel(UserOrderInfo.PickupType);
        PickupTimeRangeViewModels = await LoadPickupTimesAsync();
        SelectedPickupTimeRangeViewModel = GetSelectedPickupTimeForOrder();

        SetProperties();

        OrderStatusFooterItems = GetOrderStatusFooterItems();
        // Subscribing last means the notification handlers only fire once the initial properties
        // and footer items are set.
        await SubscribeSignalRClientAsync();
    }

    public override async Task DisappearAsync()
    {
        await base.DisappearAsync();
        StopTimer();
    }

    private void SetProperties()
    {
        // After the picked-up state is shown, later refreshes still replace UserOrderInfo and the
        // footer items but leave these display fields as they are.
        if (WasOrderPickedUp)
        {
            return;
        }

        // A status not listed here, such as one before Placed, leaves every display field at its
        // previous value.
        switch (UserOrderInfo.Status)
        {
            case OBDATEC.Mobile.CX.Dtos.OrderStatus.Placed:
                {
                    SetOrderPlacedUI();
                }
                break;
            // These three statuses fall through to the same in-progress display.
            case OBDATEC.Mobile.CX.Dtos.OrderStatus.PaymentReceived:
            case OBDATEC.Mobile.CX.Dtos.OrderStatus.QueuedForPreparation:
            case OBDATEC.Mobile.CX.Dtos.OrderStatus.StartedPreparing:
                {
                    SetOrderInProgressUI();
                }
                break;
            case OBDATEC.Mobile.CX.Dtos.OrderStatus.ReadyForPickup:
                {
                    SetOrderIsReadyUI();
                }
                break;
            case OBDATEC.Mobile.CX.Dtos.OrderStatus.Pickedup:
                {
                    SetOrderPickedUpUI();
                }
                break;
        }
    }

    private void SetOrderPlacedUI()
    {
        OrderStatusTitle = AppStrings.OrderPlacedText;
        LocationName = UserOrderInfo.Location.NickName;
        InstructionsTitle = AppStrings.BeforeYouGo;
        DriveThruInstructions = AppStrings.PleaseWaitToEnterDriveThru;
        PickupTimeText = GetPickupTime();
        PickupTimeHeaderText = GetPickupTimeHeaderText(UserOrderInfo);
        ImageIcon = "ic_drive_thru.png";
        WasOrderPickedUp = false;
    }

    private void SetOrderInProgressUI()
    {
        OrderStatusTitle = AppStrings.WerePreparingYourOrder;
        LocationName = UserOrderInfo.Location.NickName;
        InstructionsTitle = AppStrings.BeforeYouGo;
        DriveThruInstructions = AppStrings.PleaseWaitToEnterDriveThru;
        PickupTimeText = GetPickupTime();
        PickupTimeHeaderText = GetPickupTimeHeaderText(UserOrderInfo);
        ImageIcon = "ic_spatula_dark.png";
        WasOrderPickedUp = false;
    }

    private void SetOrderIsReadyUI()
    {
        OrderStatusTitle = AppStrings.YourOrderIsReady;
        LocationName = UserOrderInfo.Location.NickName;
        // First and last name are joined by one space and passed as the first format argument of
        // ProceedToDriveThru.
        var customerName = $"{UserOrderInfo.CustomerInfo.FirstName} {UserOrderInfo.CustomerInfo.LastName}";
        DriveThruInstructions = string.Format(AppStrings.ProceedToDriveThru, customerName);
        InstructionsTitle = AppStrings.WhenYouArrive;
        PickupTimeText = GetPickupTime();
        PickupTimeHeaderText = GetPickupTimeHeaderText(UserOrderInfo);
        ImageIcon = "ic_pickuptype_digitallane.png";
        WasOrderPickedUp = false;
    }

    /// <summary>
    /// Only the flag and LocationName change here; the view is expected to switch its layout on
    /// WasOrderPickedUp rather than on the other text fields.
    /// </summary>
    private void SetOrderPickedUpUI()
    {
        WasOrderPickedUp = true;
        LocationName = UserOrderInfo.Location.NickName;
    }

    /// <summary>
    /// Re-fetches by order number and guest GUID, replaces UserOrderInfo, and then re-derives the
    /// display and footer from the new data. Exceptions propagate to the caller.
    /// </summary>
    private async Task RefreshStatusAsync()
    {
        UserOrderInfo = await GetOrderAsync(UserOrderInfo.OrderNumber, UserOrderInfo.GuestOrderGuid);
        SetProperties();
        OrderStatusFooterItems = GetOrderStatusFooterItems();
    }

    /// <summary>
    /// This is async void, so the empty catch keeps a failed poll from escaping the handler; the
    /// screen just keeps its last state.
    /// </summary>
    protected override async void TimerTick(object sender, EventArgs e)
    {
        try
        {
            await RefreshStatusAsync();
        }
        catch { }
    }

    public override void SignalRClientNotificationReceived(SignalRMessage signalRMessage)
    {
        base.SignalRClientNotificationReceived(signalRMessage);
    }

    protected override async void OrderIsReadyStatus(long orderId)
    {
        try
        {
            await RefreshStatusAsync();
        }
        catch { }
    }

    /// <summary>
    /// No fetch happens here; the notification alone switches the screen to the picked-up state.
    /// </summary>
    protected override async void OrderWasPickedUpStatus(long orderId)
    {
        SetOrderPickedUpUI();
    }
}
