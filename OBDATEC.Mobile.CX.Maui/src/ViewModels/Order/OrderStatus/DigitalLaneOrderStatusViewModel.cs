/*
 * Runs the order-status screen for a digital-lane pickup, which has two display states: ready when
 * the status is ReadyForPickup, and preparing for every other status. The preparing state shows
 * the customer's name, the lane image and the lane label. InitializeAsync loads pickup data, sets
 * the display, builds the footer items and subscribes to SignalR. Pull-to-refresh, a confirmed
 * pickup-time change, timer ticks and the order-ready notification all refresh through
 * RefreshStatusAsync. The timer is started in InitializeAsync and stopped in DisappearAsync.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Idempotency;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Client.Services;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Maui.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Tracking.Traceables;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus;

public partial class DigitalLaneOrderStatusViewModel : OrderStatusBaseViewModel
{
    private readonly IOrderService orderService;
    private readonly IAccountService accountService;
    private readonly ILocationsService locationService;
    private readonly IPickupTimeService pickupTimeService;

    public DigitalLaneOrderStatusViewModel(IOrderService orderService,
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

    /// <summary>
    /// Passed to HandleAppExceptionsAsync so app errors are handled in this screen's context.
    /// </summary>
    protected override Screen ActiveScreen => Screen.DigitalLaneOrderStatus;

    [ObservableProperty]
    public string customerName;

    [ObservableProperty]
    public string laneImageUrl;

    [ObservableProperty]
    public string laneIdentifier;

    [ObservableProperty]
    public string imageIcon;

    [ObservableProperty]
    public bool isOrderReady;

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        StartTimer();

        PickupTypeViewModel = GetPickupTypeViewModel(UserOrderInfo.PickupType);
        PickupTimeRangeViewModels = await LoadPickupTimesAsync();
        SelectedPickupTimeRangeViewModel = GetSelectedPickupTimeForOrder();

        SetProperties(UserOrderInfo.Status);

        OrderStatusFooterItems = GetOrderStatusFooterItems();
        await SubscribeSignalRClientAsync();
    }

    /// <summary>
    /// The choice reads UserOrderInfo.Status, and every caller passes that same value. Any status
    /// other than ReadyForPickup, including Pickedup, gives the preparing display.
    /// </summary>
    private void SetProperties(OBDATEC.Mobile.CX.Dtos.OrderStatus status)
    {
        IsOrderReady = UserOrderInfo.Status == OBDATEC.Mobile.CX.Dtos.OrderStatus.ReadyForPickup;
        if (IsOrderReady)
        {
            // The ready display sets only the title, pickup text and icon, so the customer name
            // and lane fields keep the values from the last preparing display.
            SetPreparedOrderUI();
        }
        else
        {
            SetPreparingOrderUI();
        }
    }

    [RelayCommand]
    private async Task PullToRefreshAsync()
    {
        // Cleared in finally, so the refresh indicator is reset even when the refresh fails.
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
    private async Task TimeRangePickerDoneAsync()
    {
        try
        {
            await SetIsBusyAsync(true);

            // A null result means nothing is refreshed and the screen keeps its current state.
            var pickupTimeRangeViewModel = await UpdateOrderPickupTimeAsync(SelectedPickupTimeRangeViewModel);
            if (pickupTimeRangeViewModel is not null)
            {
                await RefreshStatusAsync();
            }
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
            // Runs in finally, so the busy state is cleared on both success and failure.
            await SetIsBusyAsync(false);
        }
    }

    private void SetPreparedOrderUI()
    {
        Title = AppStrings.YourFoodIsOnTheWay;
        PickupTimeText = GetPickupTime(UserOrderInfo);
        PickupTimeHeaderText = GetPickupTimeHeaderText(UserOrderInfo);
        ImageIcon = "ic_togobag_dark_large";
    }

    private void SetPreparingOrderUI()
    {
        Title = AppStrings.WhenYouArrive;
        PickupTimeText = GetPickupTime(UserOrderInfo);
        PickupTimeHeaderText = GetPickupTimeHeaderText(UserOrderInfo);
        // This method dereferences CustomerInfo and DriveThruLaneInfo, so both must be present for
        // every non-ready status.
        CustomerName = $"{UserOrderInfo.CustomerInfo.FirstName} {UserOrderInfo.CustomerInfo.LastName}";
        LaneImageUrl = UserOrderInfo.DriveThruLaneInfo.ImageUrl;
        // The order's lane identifier is placed into the LaneIdentifierText format string.
        LaneIdentifier = string.Format(AppStrings.LaneIdentifierText, UserOrderInfo.DriveThruLaneInfo.LaneIdentifier);
        ImageIcon = "ic_location_pin_dark";
    }

    public override void SignalRClientNotificationReceived(SignalRMessage signalRMessage)
    {
        base.SignalRClientNotificationReceived(signalRMessage);
    }

    /// <summary>
    /// This is async void, so the empty catch keeps a failed refresh from escaping; the screen
    /// stays as it was.
    /// </summary>
    protected override async void OrderIsReadyStatus(long orderId)
    {
        try
        {
            await RefreshStatusAsync();
        }
        catch { }
    }

    /// <summary>
    /// Replaces UserOrderInfo with a fresh fetch by order number and guest GUID, then re-runs the
    /// two-state choice and rebuilds the footer items. Exceptions reach the caller.
    /// </summary>
    private async Task RefreshStatusAsync()
    {
        UserOrderInfo = await GetOrderAsync(UserOrderInfo.OrderNumber, UserOrderInfo.GuestOrderGuid);
        SetProperties(UserOrderInfo.Status);
        OrderStatusFooterItems = GetOrderStatusFooterItems();
    }

    public override async Task DisappearAsync()
    {
        await base.DisappearAsync();
        StopTimer();
    }

    /// <summary>
    /// Polls on each tick; failures are swallowed so a single failed fetch leaves the last shown
    /// state in place.
    /// </summary>
    protected override async void TimerTick(object sender, EventArgs e)
    {
        try
        {
            await RefreshStatusAsync();
        }
        catch { }
    }
}
