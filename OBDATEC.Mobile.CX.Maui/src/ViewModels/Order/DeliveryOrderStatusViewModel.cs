/*
 * Drives the delivery order status screen. It loads the order and turns its delivery status into a
 * title, subtitle, image, driver details and footer actions, then keeps them current. A timer tick
 * and pull-to-refresh both refetch the order through RefreshStatusAsync, while SignalR messages
 * for the same order apply the new status directly. Each path goes through
 * SetPropertiesByDeliveryStatus, which records the status in the shared deliveryOrderStatus field
 * that GetStatusImage, the footer builder and the call and directions commands read, and then
 * persists status and times locally. The timer stops on Delivered, on cancellation and when the
 * page disappears.
 */
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Client.Services;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.SignalR;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Idempotency;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Order;
using OBDATEC.Mobile.CX.Maui.Tracking.Traceables;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order
{
    public partial class DeliveryOrderStatusViewModel : OrderStatusBaseViewModel
    {
        private string deliveryOrderReceivedImage = "img_delivery_order_received.png";
        private string deliveryOrderProgressImage = "img_delivery_order_progress.png";
        private string deliveryOrderOutImage = "img_delivery_order_out.png";
        private string deliveryOrderDeliveredImage = "img_delivery_order_delivered.png";
        /// <summary>
        /// Stamped with the device clock whenever SetPropertiesByDeliveryStatus sees a status
        /// different from the current one.
        /// </summary>
        private DateTime deliveryStatusUpdatedUtc;

        private PickupTypeViewModel pickupTypeViewModel;

        protected override Screen ActiveScreen => Screen.DeliveryOrderStatus;

        [RelayCommand]
        private async Task PullToRefreshAsync()
        {
            // Cleared in the finally block, so the refresh spinner stops even when the fetch
            // throws.
            IsRefreshing = true;

            try
            {
                await RefreshStatusAsync();
            }
            catch (AppException ex)
            {
                // App-specific errors get screen-aware handling; anything else falls through to
                // the generic handler.
                await HandleAppExceptionsAsync(ex, ActiveScreen);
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
        private async Task CallDriverAsync()
        {

            // Dialing is only offered once a driver stage has been reached and a phone number
            // exists, and the number goes through CleanPhone before it is passed to the dialer.
            if (!deliveryOrderStatus.Equals(DeliveryStatus.Received) && !string.IsNullOrEmpty(PhoneNumber))
            {
                Launcher.Call(PhoneNumber.CleanPhone());
            }
        }

        [RelayCommand]
        private async Task DirectionsToUnitLocationAsync()
        {
            // Directions point to the restaurant location from the order, so they are withheld
            // once the order is delivered.
            if (!deliveryOrderStatus.Equals(DeliveryStatus.Delivered))
            {
                await ShowMapAsync(UserOrderInfo.Location.Latitude, UserOrderInfo.Location.Longitude);
            }
        }

        public DeliveryOrderStatusViewModel(IOrderService orderService,
                                            IAccountService accountService,
                                            ILocationsService locationService,
                                            ISignalRService signalRService,
                                            IPickupTimeService pickupTimeService,
                                            IIdempotencyService idempotencyService)
            : base(orderService, accountService, locationService, signalRService, pickupTimeService, idempotencyService)
        {
            // Tells the shared base view model that this screen shows a delivery order rather than
            // a pickup order.
            orderStatusViewType = OrderStatus.OrderStatusViewType.Delivery;
        }

        public override async Task InitializeAsync()
        {
            try
            {
                await base.InitializeAsync();

                await SetIsBusyAsync(true);

                // The timer starts polling before any data is shown; each tick calls
                // RefreshStatusAsync.
                StartTimer();

                // Shows the Received look right away; the values computed from the order below
                // replace it.
                SetUIPlaceholders();

                // PickupTypeViewModel must be set before PopulateFields, because the delivery time
                // calculation reads it.
                PickupTypeViewModel = GetPickupTypeViewModel(UserOrderInfo.PickupType);

                PopulateFields();

                // Here the driver name is passed as received, while RefreshStatusAsync passes it
                // through GetAbbreviatedName.
                SetPropertiesByDeliveryStatus(UserOrderInfo.DeliveryInfo.Status,
                                              UserOrderInfo.Location.NickName,
                                              UserOrderInfo.DeliveryInfo?.DriverInfo?.Name,
                                              UserOrderInfo.DeliveryInfo?.DriverInfo?.PhoneNumber.FormattedPhoneNumber("###-###-####"));

                await UpdateDeliveryOrderStatusDataLocalAsync();

                // Built directly here, in addition to the dispatched rebuild queued inside
                // SetPropertiesByDeliveryStatus.
                OrderStatusFooterItems = GetOrderStatusFooterItems();

                // Subscribing comes last, so incoming messages find UserOrderInfo and the
                // displayed state already set.
                await SubscribeSignalRClientAsync();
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

        private void SetPropertiesByDeliveryStatus(DeliveryStatus deliveryStatus, string locationName, string driverName = null, string phoneNumber = null)
        {
            // The field is updated before the switch because GetStatusImage reads the field, not
            // the parameter. For example, going from Received to OutForDelivery stores the new
            // status first, so the image becomes the out-for-delivery image.
            if (deliveryStatus != deliveryOrderStatus)
            {
                deliveryStatusUpdatedUtc = DateTime.UtcNow;
                deliveryOrderStatus = deliveryStatus;
            }

            switch (deliveryStatus)
            {
                // At Received no driver is shown, so the name and phone are blanked and the label
                // falls back to the driver-assigned-shortly text.
                case DeliveryStatus.Received:
                    SetProperties(AppStrings.OrderReceivedStatus, AppStrings.AtObleno, locationName, GetStatusImage(), "", "");
                    break;
                case DeliveryStatus.PickupInProgress:
                case DeliveryStatus.NearPickupLocation:
                    SetProperties(AppStrings.PickupinProgressStatus, AppStrings.AtObleno, locationName, GetStatusImage(), driverName, phoneNumber);
                    break;
                // NearDropoffLocation shares the out-for-delivery text, but GetStatusImage maps it
                // to the delivered image.
                case DeliveryStatus.OutForDelivery:
                case DeliveryStatus.NearDropoffLocation:
                    SetProperties(AppStrings.OutForDeliveryStatus, AppStrings.FromObleno, locationName, GetStatusImage(), driverName, phoneNumber);
                    break;
                case DeliveryStatus.Delivered:
                    // Delivered and CanceledByCustomer are final states, so polling stops. A
                    // cancellation changes no displayed fields, and statuses without a case, such
                    // as None, leave the current ones as they are.
                    StopTimer();
                    SetProperties(AppStrings.DeliveredStatus, string.Format(AppStrings.DriverNameHasArrived, driverName), "", GetStatusImage(), driverName, phoneNumber);
                    break;
                case DeliveryStatus.CanceledByCustomer:
                    StopTimer();
                    break;
            }

            // Queued on the UI dispatcher and not awaited, because this method is also reached
            // from SignalR callbacks and timer ticks.
            Application.Current.Dispatcher.DispatchAsync(() =>
            {
                OrderStatusFooterItems = GetOrderStatusFooterItems();
            });
        }

        private string GetStatusImage()
        {
            switch (deliveryOrderStatus)
            {
                case DeliveryStatus.None:
                case DeliveryStatus.Received:
                    return deliveryOrderReceivedImage;
                case DeliveryStatus.PickupInProgress:
                case DeliveryStatus.NearPickupLocation:
                    return deliveryOrderProgressImage;
                case DeliveryStatus.OutForDelivery:
                    return deliveryOrderOutImage;
                case DeliveryStatus.NearDropoffLocation:
                case DeliveryStatus.Delivered:
                    return deliveryOrderDeliveredImage;
                default:
                    return "";
            }
        }

        private void PopulateFields()
        {
            RestaurantPhoneNumber = UserOrderInfo.Location.Phone.CleanPhone();

            DeliveryTime = GetPickupOrDeliveryTime(PickupTypeViewModel, UserOrderInfo);

            DeliveryAddress = UserOrderInfo.DeliveryInfo.DeliveryAddress.FormattedAddress();
        }

        private async Task RefreshStatusAsync()
        {
            // Replaces the whole order object, so later reads in this method see the server's
            // current delivery status and driver.
            UserOrderInfo = await GetOrderAsync(UserOrderInfo.OrderNumber, UserOrderInfo.GuestOrderGuid);

            SetPropertiesByDeliveryStatus(UserOrderInfo.DeliveryInfo.Status, UserOrderInfo.Location.NickName,
                                          UserOrderInfo.DeliveryInfo?.DriverInfo?.Name?.GetAbbreviatedName(),
                                          UserOrderInfo.DeliveryInfo?.DriverInfo?.PhoneNumber.FormattedPhoneNumber("###-###-####"));

            // Rebuilds the footer synchronously as well, since the dispatched rebuild queued above
            // runs later.
            OrderStatusFooterItems = GetOrderStatusFooterItems();

            await UpdateDeliveryOrderStatusDataLocalAsync();
        }

        protected async Task<UserOrderInfo> GetOrderAsync(long orderId, string guestOrderGuid)
        {
            // A guest order is fetched with a guid returned by GetGuestOrderGuid rather than the
            // stored one; an account order is fetched by number alone.
            if (!string.IsNullOrEmpty(guestOrderGuid))
            {
                guestOrderGuid = await _orderService.GetGuestOrderGuid(orderId, guestOrderGuid);

                return await _orderService.GetOrderAsync(orderId, guestOrderGuid);
            }

            return await _orderService.GetOrderAsync(orderId);
        }

        private void SetProperties(string title, string subTitle, string location, string statusImage, string driverName, string phoneNumber)
        {
            Title = title;
            SubTitle = subTitle;
            LocationName = location;
            StatusImage = statusImage;
            // The label is chosen from the same name that is displayed, so an empty name yields
            // the placeholder label instead of an empty driver line.
            DriverLabel = GetDriverLabel(driverName);
            DriverName = driverName;
            PhoneNumber = phoneNumber;
        }

        private string GetDriverLabel(string driverName)
        {
            if (string.IsNullOrEmpty(driverName))
            {
                return AppStrings.DriverAssignedShortly;
            }

            return AppStrings.YourDriverIs;
        }

        protected async Task UpdateDeliveryOrderStatusDataLocalAsync()
        {
            // Saves status, estimated delivery time and dropoff time under the order number.
            // Missing delivery info passes nulls instead of throwing.
            await _orderService.UpdateOrderStatusDataLocalAsync(
                    UserOrderInfo.OrderNumber,
                    UserOrderInfo?.DeliveryInfo?.Status,
                    UserOrderInfo?.DeliveryInfo?.EstimatedDeliveryTimeUtc,
                    UserOrderInfo?.DeliveryInfo?.DropoffTimeUtc);
        }

        public override async Task DisappearAsync()
        {
            await base.DisappearAsync();

            // Polling only runs while the page is visible; InitializeAsync starts it again.
            StopTimer();
        }

        /// <summary>
        /// An exception escaping an async void handler is rethrown on the synchronization context,
        /// so every failure of a tick is swallowed and the next tick tries again.
        /// </summary>
        protected override async void TimerTick(object sender, EventArgs e)
        {
            try
            {
                await RefreshStatusAsync();
            }

            catch
            { }
        }

        public override async void SignalRClientNotificationReceived(SignalRMessage signalRMessage)
        {
            try
            {
                // The base handler runs first for every message; the code below only acts on
                // delivery status messages whose order id matches the order on screen.
                base.SignalRClientNotificationReceived(signalRMessage);
                if (UserOrderInfo != null && signalRMessage.TryDeserialize(out OrderDeliveryStatusMessage orderDeliveryStatusMessage) && orderDeliveryStatusMessage.OrderId == UserOrderInfo.OrderNumber)
                {
                    SetPropertiesByDeliveryStatus(orderDeliveryStatusMessage.DeliveryStatus, UserOrderInfo.Location?.NickName, orderDeliveryStatusMessage.DriverName, orderDeliveryStatusMessage.DriverPhoneNumber.FormattedPhoneNumber("###-###-####"));

                    if (UserOrderInfo.DeliveryInfo != null)
                    {
                        // The cached order is patched to match the message, so later local
                        // persistence and time calculations use the new status.
                        UserOrderInfo.DeliveryInfo.Status = orderDeliveryStatusMessage.DeliveryStatus;

                        if (orderDeliveryStatusMessage.EstimatedDropoffTimeUtc.HasValue)
                        {
                            UserOrderInfo.DeliveryInfo.EstimatedDeliveryTimeUtc = orderDeliveryStatusMessage.EstimatedDropoffTimeUtc.Value;

                            // The dropoff time is stamped with the device clock, and only when the
                            // message also carries an estimated time.
                            if (orderDeliveryStatusMessage.DeliveryStatus == DeliveryStatus.Delivered)
                            {
                                UserOrderInfo.DeliveryInfo.DropoffTimeUtc = DateTime.UtcNow;
                            }

                            // Recomputed only when a new estimate arrived, since otherwise its
                            // inputs are unchanged.
                            DeliveryTime = GetPickupOrDeliveryTime(PickupTypeViewModel, UserOrderInfo);
                        }
                    }

                    // Runs for every matching message, even when the order has no delivery info to
                    // patch.
                    await UpdateDeliveryOrderStatusDataLocalAsync();
                }
            }

            catch
            { }
        }

        private void SetUIPlaceholders()
        {
            StatusImage = deliveryOrderReceivedImage;

            Title = AppStrings.OrderReceivedStatus;

            SubTitle = AppStrings.AtObleno;
        }

        protected override async Task CancelOrderConfirmationDialogAsync()
        {
            // Refreshes first, so the confirmation step in the base class works with the latest
            // status, for example after a driver has already picked up the order.
            await RefreshStatusAsync();

            await base.CancelOrderConfirmationDialogAsync();
        }

        protected override RangeObservableCollection<OrderStatusFooterItemViewModel> GetOrderStatusFooterItems()
        {
            var orderStatusFooterItems = new List<OrderStatusFooterItemViewModel>();

            var receiptItem = new OrderStatusFooterItemViewModel
            {
                IconImage = "ic_receipt_dark",
                Title = AppStrings.ViewReceipt,
                ItemType = OrderStatusFooterItemType.ViewReceipt,
                SeparatorHeight = "1"
            };

            var needHelpItem = new OrderStatusFooterItemViewModel
            {
                IconImage = "ic_exclamation_mark",
                Title = AppStrings.INeedHelp,
                ItemType = OrderStatusFooterItemType.Help,
                SeparatorHeight = "1"
            };

            // Cancel is offered only at Received. PickupInProgress and OutForDelivery add
            // call-driver when a phone number is known, and every other status, including the Near
            // stages and Delivered, gets just receipt and help.
            if (deliveryOrderStatus == DeliveryStatus.Received)
            {
                orderStatusFooterItems = new List<OrderStatusFooterItemViewModel>
                {
                    receiptItem,
                    needHelpItem,
                    new OrderStatusFooterItemViewModel
                    {
                        IconImage = "ic_cross_black.png",
                        Title = AppStrings.CancelOrder,
                        ItemType = OrderStatusFooterItemType.Cancel
                    }
                };
            }
            else if (deliveryOrderStatus == DeliveryStatus.PickupInProgress ||
                     deliveryOrderStatus == DeliveryStatus.OutForDelivery)
            {
                orderStatusFooterItems = new List<OrderStatusFooterItemViewModel>
                {
                    receiptItem,
                    needHelpItem
                };

                // PhoneNumber is the one most recently set by SetProperties, so this depends on
                // SetPropertiesByDeliveryStatus having run first.
                if (!string.IsNullOrWhiteSpace(PhoneNumber))
                {
                    orderStatusFooterItems.Add(new OrderStatusFooterItemViewModel
                    {
                        IconImage = "ic_phone_disabled.png",
                        Title = AppStrings.CallMyDriver,
                        ItemType = OrderStatusFooterItemType.CallDriver
                    });
                }
            }
            else
            {
                orderStatusFooterItems = new List<OrderStatusFooterItemViewModel>
                {
                    receiptItem,
                    needHelpItem
                };
            }

            return new RangeObservableCollection<OrderStatusFooterItemViewModel>(orderStatusFooterItems);
        }
    }
}
