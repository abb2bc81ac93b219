/*
 * Drives the dine-in order status screen. After base initialization, it reads the current order
 * from UserOrderInfo and derives the location name, pickup time texts, arrival instructions,
 * preparing flag and title image. UserOrderInfo must be a UserMealInfo and a UserMeal, or the
 * casts throw. Pull-to-refresh and a confirmed pickup time change both refetch the order through
 * RefreshStatusAsync, which recomputes those properties and the footer items. App exceptions go to
 * HandleAppExceptionsAsync with this screen's ActiveScreen; any other exception goes to
 * ExceptionHandler with ScreenName.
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
    public partial class DineInOrderStatusViewModel : OrderStatusBaseViewModel
    {
        private readonly IOrderService orderService;
        private readonly IAccountService accountService;
        private readonly ILocationsService locationService;

        [ObservableProperty]
        public string dineInOrderStatusWhenArriveText;

        [ObservableProperty]
        private string titleImage;

        /// <summary>
        ///     Switching map view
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

        public DineInOrderStatusViewModel(IOrderService orderService, IAccountService accountService,
            ILocationsService locationService, ISignalRService signalRService,
            IPickupTimeService pickupTimeService, IIdempotencyService idempotencyService) : base(orderService,
            accountService, locationService, signalRService, pickupTimeService, idempotencyService)
        {
        }

        /// <summary>
        /// Both commands pass this value to HandleAppExceptionsAsync to identify the screen.
        /// </summary>
        protected override Screen ActiveScreen => Screen.DineInOrderStatus;

        public override async Task InitializeAsync()
        {
            // Base initialization runs first, and UserOrderInfo must hold a UserMeal by the time
            // the next line casts it.
            await base.InitializeAsync();
            PickupTypeViewModel = GetPickupTypeViewModel(((UserMeal)UserOrderInfo).PickupType);
            // The pickup time list is assigned before GetSelectedPickupTimeForOrder runs. The
            // SignalR subscription comes last, after every display property and the footer items
            // are populated.
            PickupTimeRangeViewModels = await LoadPickupTimesAsync();
            SelectedPickupTimeRangeViewModel = GetSelectedPickupTimeForOrder();
            SetProperties();
            OrderStatusFooterItems = base.GetOrderStatusFooterItems();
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
            DineInOrderStatusWhenArriveText =
                string.Format(AppStrings.DineInOrderStatusWhenArriveText, customerName);
            // This is true when the status counts as preparing or the order is a BeforeMadeOrder.
            // So a BeforeMadeOrder order shows the spatula image even while its status is not a
            // preparing one.
            IsPreparingOrder = IsPreparingStatus(UserOrderInfo.Status)
                               || UserOrderInfo.orderTriggerType == OrderTriggerType.BeforeMadeOrder;
            TitleImage = IsPreparingOrder ? "ic_spatula_dark" : "ic_dine_in";
        }

        private async Task RefreshStatusAsync()
        {
            // Refetches by the current order's number and guest GUID and replaces UserOrderInfo;
            // PickupTypeViewModel and the selected pickup time are not recomputed on refresh.
            UserOrderInfo = await GetOrderAsync(UserOrderInfo.OrderNumber, UserOrderInfo.GuestOrderGuid);
            SetProperties();
            // The explicit base call means an override of GetOrderStatusFooterItems in a subclass
            // is not used here.
            OrderStatusFooterItems = base.GetOrderStatusFooterItems();
        }

        public override void SignalRClientNotificationReceived(SignalRMessage message)
        {
            // Only forwards to the base handler; no dine-in specific work happens when a
            // notification arrives.
            base.SignalRClientNotificationReceived(message);
        }
    }
}
