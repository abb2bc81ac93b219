/*
 * Drives the drive-thru order status screen. Initialization runs base setup, then sets the pickup
 * type, pickup time list and selected time, then the display texts from the current order, the
 * footer items and finally the SignalR subscription. UserOrderInfo must be a UserMealInfo and a
 * UserMeal, or the casts throw. Pull-to-refresh and a confirmed pickup time change refetch the
 * order and rebuild the texts and footer. No preparing flag or title image is set here, and the
 * arrival text is built from the ProceedToDriveThru resource.
 */
using System.CodeDom.Compiler;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Idempotency;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Order;
using OBDATEC.Mobile.CX.Maui.Tracking.Traceables;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Client.Services;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus
{
    public partial class DriveThruOrderStatusViewModel : OrderStatusBaseViewModel
    {
        [ObservableProperty]
        public string driveThruOrderStatusWhenArriveText;

        /// <summary>
        /// Switching map view
        /// </summary>
        [RelayCommand]
        private async Task DirectionsToUnitLocationAsync()
        {
            // The coordinates are read from the location stored on UserOrderInfo; no separate
            // location lookup is made.
            double latitude = ((UserMealInfo)UserOrderInfo).Location.Latitude;
            double longtitude = ((UserMealInfo)UserOrderInfo).Location.Longitude;
            await ShowMapAsync(latitude, longtitude);
        }

        [RelayCommand]
        private async Task PullToRefreshAsync()
        {
            // IsRefreshing is reset in finally, so an exception from RefreshStatusAsync does not
            // leave the refresh indicator on.
            try
            {
                IsRefreshing = true;
                await RefreshStatusAsync();
            }
            catch (AppException appException)
            {
                await HandleAppExceptionsAsync(appException, ActiveScreen);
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
                // Busy is cleared in finally, so a failed update still releases the busy state.
                await SetIsBusyAsync(true);
                var resultUserOrder = await UpdateOrderPickupTimeAsync(SelectedPickupTimeRangeViewModel);
                // A null result from UpdateOrderPickupTimeAsync skips the refresh, so the shown
                // pickup texts stay as they were.
                if (resultUserOrder != null)
                {
                    await RefreshStatusAsync();
                }
            }
            catch (AppException appException)
            {
                await HandleAppExceptionsAsync(appException, ActiveScreen);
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

        public DriveThruOrderStatusViewModel(IOrderService orderService, IAccountService accountService,
            ILocationsService locationService, ISignalRService signalRService,
            IPickupTimeService pickupTimeService, IIdempotencyService idempotencyService) : base(orderService,
            accountService, locationService, signalRService, pickupTimeService, idempotencyService)
        {
        }

        /// <summary>
        /// Both commands pass this value to HandleAppExceptionsAsync to identify the screen.
        /// </summary>
        protected override Screen ActiveScreen => Screen.DriveThruOrderStatus;

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            PickupTypeViewModel = GetPickupTypeViewModel(((UserMeal)UserOrderInfo).PickupType);
            // The pickup time list is assigned before GetSelectedPickupTimeForOrder runs, and the
            // SignalR subscription waits until all display properties are set.
            PickupTimeRangeViewModels = await LoadPickupTimesAsync();
            SelectedPickupTimeRangeViewModel = GetSelectedPickupTimeForOrder();
            SetProperties();
            OrderStatusFooterItems = GetOrderStatusFooterItems();
            await SubscribeSignalRClientAsync();
        }

        private void SetProperties()
        {
            LocationName = ((UserMealInfo)UserOrderInfo).Location.NickName;
            PickupTimeText = GetPickupTime(UserOrderInfo);
            PickupTimeHeaderText = GetPickupTimeHeaderText(UserOrderInfo);
            // An empty FirstName leaves a leading space; for example, an empty first name with
            // last name Doe gives " Doe".
            string customerName = $"{UserOrderInfo.CustomerInfo.FirstName} {UserOrderInfo.CustomerInfo.LastName}";
            DriveThruOrderStatusWhenArriveText =
                string.Format(AppStrings.ProceedToDriveThru, customerName);
        }

        /// <summary>
        /// InitializeAsync and RefreshStatusAsync call this method without the base prefix, so a
        /// subclass override applies in both places; here it returns the base list as is.
        /// </summary>
        protected override RangeObservableCollection<OrderStatusFooterItemViewModel> GetOrderStatusFooterItems()
        {
            return base.GetOrderStatusFooterItems();
        }

        private async Task RefreshStatusAsync()
        {
            // Refetches by the current order's number and guest GUID and replaces UserOrderInfo;
            // the pickup type and the selected pickup time are not recomputed on refresh.
            UserOrderInfo = await GetOrderAsync(UserOrderInfo.OrderNumber, UserOrderInfo.GuestOrderGuid);
            SetProperties();
            OrderStatusFooterItems = GetOrderStatusFooterItems();
        }

        public override void SignalRClientNotificationReceived(SignalRMessage message)
        {
            // Only forwards to the base handler; no drive-thru specific work happens when a
            // notification arrives.
            base.SignalRClientNotificationReceived(message);
        }
    }
}
