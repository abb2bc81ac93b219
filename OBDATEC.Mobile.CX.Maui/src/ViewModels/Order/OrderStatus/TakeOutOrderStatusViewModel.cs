/*
 * Drives the take-out order status screen. Initialization runs the base setup, then resolves the
 * order's pickup type and loads the pickup time ranges. It then chooses the range matching the
 * order, derives display text from the order, builds the footer and finally subscribes to SignalR.
 * SetProperties is the single place that turns UserOrderInfo into screen text and flags.
 * RefreshStatusAsync refetches the order and re-runs SetProperties and the footer build, and it is
 * used both by pull-to-refresh and after a successful pickup-time change.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services;
using OBDATEC.Mobile.CX.Client.Services;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Idempotency;
using OBDATEC.Mobile.CX.Maui.Services.Order;
using OBDATEC.Mobile.CX.Maui.Tracking;
using OBDATEC.Mobile.CX.Maui.Tracking.Traceables;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Utilities;
using Microsoft.Maui.Dispatching;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus
{
    public partial class TakeOutOrderStatusViewModel : OrderStatusBaseViewModel
    {
        private readonly IOrderService orderService;
        private readonly IAccountService accountService;
        private readonly ILocationsService locationService;

        /// <summary>
        /// The toolkit generates the bindable TakeOutOrderStatusWhenArriveText property from this
        /// field.
        /// </summary>
        [ObservableProperty]
        public string takeOutOrderStatusWhenArriveText;


        [RelayCommand]
        private async Task DirectionsToUnitLocationAsync()
        {
            // Reads the coordinates from the order's Location, so that object must be set before
            // this runs.
            await ShowMapAsync(UserOrderInfo.Location.Latitude, UserOrderInfo.Location.Longitude);
        }

        [RelayCommand]
        private async Task PullToRefreshAsync()
        {
            // The refresh flag is reset in finally, so the spinner hides even
            // after a failure.
            try
            {
                IsRefreshing = true;
                // Any failure in the refetch is routed to the handlers below with this screen's
                // context.
                await RefreshStatusAsync();
            }
            catch (AppException ex)
            {
                await HandleAppExceptionsAsync(ex, this.ActiveScreen);
            }
            catch (Exception ex)
            {
                await ExceptionHandler.HandleExceptionAsync(ex, this.ScreenName);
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
                // Only a non-null result triggers a refetch of the order; either way the busy flag
                // is cleared in finally.
                var result = await UpdateOrderPickupTimeAsync(SelectedPickupTimeRangeViewModel);
                if (result != null)
                {
                    await RefreshStatusAsync();
                }
            }
            catch (AppException ex)
            {
                await HandleAppExceptionsAsync(ex, this.ActiveScreen);
            }
            catch (Exception ex)
            {
                await ExceptionHandler.HandleExceptionAsync(ex, this.ScreenName);
            }
            finally
            {
                await SetIsBusyAsync(false);
            }
        }

        public TakeOutOrderStatusViewModel(
            IOrderService orderService,
            IAccountService accountService,
            ILocationsService locationService,
            ISignalRService signalRService,
            IPickupTimeService pickupTimeService,
            IIdempotencyService idempotencyService)
            : base(orderService, accountService, locationService, signalRService, pickupTimeService, idempotencyService)
        {
        }

        /// <summary>
        /// Supplies the screen passed to HandleAppExceptionsAsync by the commands above.
        /// </summary>
        protected override Screen ActiveScreen => Screen.TakeOutOrderStatus;


        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            PickupTypeViewModel = GetPickupTypeViewModel(UserOrderInfo.PickupType);

            // The time ranges load before one is chosen for the order.
            PickupTimeRangeViewModels = await LoadPickupTimesAsync();
            SelectedPickupTimeRangeViewModel = GetSelectedPickupTimeForOrder();

            SetProperties();

            OrderStatusFooterItems = base.GetOrderStatusFooterItems();

            // SignalR subscription runs last, after every property and the footer are set.
            await SubscribeSignalRClientAsync();
        }

        void SetProperties()
        {
            LocationName = UserOrderInfo.Location.NickName;
            PickupTimeText = GetPickupTime(UserOrderInfo);
            PickupTimeHeaderText = GetPickupTimeHeaderText(UserOrderInfo);
            // Concatenation treats a null name part as empty, so first "A" with last "B" gives "A
            // B", and a missing last name leaves "A ".
            var customerName = UserOrderInfo.CustomerInfo.FirstName + " " + UserOrderInfo.CustomerInfo.LastName;
            // The name fills the format placeholder of the DineInOrderStatusWhenArriveText
            // resource string.
            TakeOutOrderStatusWhenArriveText = string.Format(AppStrings.DineInOrderStatusWhenArriveText, customerName);
            // A pre-order counts as preparing whatever its status; otherwise IsPreparingStatus
            // decides.
            IsPreparingOrder = IsPreparingStatus(UserOrderInfo.Status) || UserOrderInfo.orderTriggerType == OrderTriggerType.PreOrder;
        }

        async Task RefreshStatusAsync()
        {
            // The order is refetched by its number and guest GUID and replaces UserOrderInfo, so
            // SetProperties and the footer build below read the fresh copy.
            UserOrderInfo = await GetOrderAsync(UserOrderInfo.OrderNumber, UserOrderInfo.GuestOrderGuid);
            SetProperties();
            OrderStatusFooterItems = base.GetOrderStatusFooterItems();
        }

        /// <summary>
        /// Adds nothing beyond the base handling of the message.
        /// </summary>
        public override void SignalRClientNotificationReceived(SignalRMessage message)
        {
            base.SignalRClientNotificationReceived(message);
        }
    }
}
