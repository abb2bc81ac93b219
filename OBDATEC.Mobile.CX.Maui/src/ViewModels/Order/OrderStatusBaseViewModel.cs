/*
 * Drives an order-status screen for one placed order, held in UserOrderInfo and normally supplied
 * through ApplyQueryAttributes before InitializeAsync runs. From that order it builds the header
 * title, pickup or delivery time text and a list of footer actions, and it routes footer taps to
 * directions, receipt, help, pickup-time change or cancellation. Order calls go to the user
 * endpoint only when signed in with no guest guid, and to the guest endpoint otherwise. SignalR
 * status pushes are attached in SubscribeSignalRClientAsync and released in DisappearAsync, with a
 * shared reference counter gating both. Each push updates the locally stored status, calls a
 * virtual per-status hook for subclasses, then reloads the order and rebuilds the footer.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Client.Services;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Dtos.SignalR;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Idempotency;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Order;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Dialog;
using OBDATEC.Mobile.CX.Maui.Services.Radar;
using OBDATEC.Mobile.CX.Maui.Tracking.Traceables;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.CustomerSupport;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus;
using OBDATEC.Mobile.CX.Maui.Views.Order;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order
{
    public abstract partial class OrderStatusBaseViewModel : BaseViewModel
    {
        /// <summary>
        /// Composite format for a time window, e.g. 12:30 and 12:35 local under an English culture
        /// give "12:30 PM - 12:35 PM".
        /// </summary>
        private const string PICKUP_RANGE_FORMATE = "{0:h:mm tt} - {1:h:mm tt}";
        /// <summary>
        /// Same "h:mm tt" pattern for a single time, e.g. "12:30 PM".
        /// </summary>
        private const string PICKUP_SINGLE_TIME_FORMATE = "{0:h:mm tt}";
        private bool isCancelOrderButtonActive;
        private IDispatcherTimer timer;
        private readonly ISignalRService _signalRService;
        protected readonly IOrderService _orderService;
        protected readonly ILocationsService _locationService;
        private readonly IAccountService _accountService;
        /// <summary>
        /// Handed to each UnitLocationService created in LoadPickupTimesAsync; not used directly
        /// here.
        /// </summary>
        private readonly IPickupTimeService pickupTimeService;
        private readonly IIdempotencyService idempotencyService;
        /// <summary>
        /// Shared by SubscribeSignalRClientAsync and DisappearAsync, so the SignalR handler is
        /// attached and detached through the same counter.
        /// </summary>
        private readonly ThreadSafeReferenceCounter _threadSafeReferenceCounter;
        private List<DialogButtonItem> dialogButtonItems;

        [ObservableProperty]
        private ObservableCollection<PickupTimeRangeViewModel> pickupTimeRangeViewModels;

        [ObservableProperty]
        private PickupTimeRangeViewModel selectedPickupTimeRangeViewModel;

        [ObservableProperty]
        private bool hideBackButton;

        /// <summary>
        /// Set from GetOrderStatusHeaderTitleText in InitializeAsync and again by the Routing,
        /// Placed and ToBePickedUp hooks.
        /// </summary>
        [ObservableProperty]
        public string orderStatusHeaderTitleText;

        [ObservableProperty]
        private string title;

        [ObservableProperty]
        private string subTitle;

        [ObservableProperty]
        private string driverLabel;

        [ObservableProperty]
        private string driverName;

        [ObservableProperty]
        private string phoneNumber;

        [ObservableProperty]
        private string statusImage;

        [ObservableProperty]
        private string deliveryTime;

        [ObservableProperty]
        private string deliveryAddress;

        [ObservableProperty]
        private string locationName;

        /// <summary>
        /// Replaced as a whole by GetOrderStatusFooterItems after each SignalR message, rather than
        /// edited in place.
        /// </summary>
        [ObservableProperty]
        private RangeObservableCollection<OrderStatusFooterItemViewModel> orderStatusFooterItems = new RangeObservableCollection<OrderStatusFooterItemViewModel>();

        [ObservableProperty]
        private bool isRefreshing;

        /// <summary>
        /// When true, LoadPickupTimesAsync returns null and PickupTimeTapAsync does nothing, so the
        /// pickup time cannot be changed.
        /// </summary>
        [ObservableProperty]
        private bool isPreparingOrder;

        [ObservableProperty]
        private bool canPickupChange;

        [ObservableProperty]
        private string pickupTimeText;

        [ObservableProperty]
        private string pickupTimeHeaderText;

        /// <summary>
        /// Read only when StartTimer runs, so a subclass must change it before that call for a new
        /// interval to take effect.
        /// </summary>
        protected TimeSpan TimerInterval = TimeSpan.FromMinutes(1);
        protected readonly PickupTypeItems _pickupTypeItems = new();
        /// <summary>
        /// Supplied by each concrete status screen.
        /// </summary>
        protected abstract Screen ActiveScreen { get; }

        protected DateTime StatusUpdatedUtc { get; set; }
        protected string RestaurantPhoneNumber { get; set; }
        protected OrderStatusViewType orderStatusViewType { get; set; }
        protected DeliveryStatus deliveryOrderStatus { get; set; }
        public UserOrderInfo UserOrderInfo { get; set; }
        /// <summary>
        /// Must be set before InitializeAsync when pickup ranges are loaded, since the launch event
        /// reads its PickupType, and before UpdateOrderPickupTimeAsync, which checks availability
        /// against it.
        /// </summary>
        protected PickupTypeViewModel PickupTypeViewModel { get; set; }
        /// <summary>
        /// Set by the view; PickupTimeTapAsync calls ExecuteAsync(true) on it, so it must be
        /// assigned before the pickup-time footer item is tapped.
        /// </summary>
        public IViewCallback ViewCallback { get; set; }

        public OrderStatusBaseViewModel(
            IOrderService orderService,
            IAccountService accountService,
            ILocationsService locationService,
            ISignalRService signalRService,
            IPickupTimeService pickupTimeService,
            IIdempotencyService idempotencyService)
        {
            _orderService = orderService;
            _accountService = accountService;
            _locationService = locationService;
            _signalRService = signalRService;
            this.pickupTimeService = pickupTimeService;
            this.idempotencyService = idempotencyService;
            // Each view model owns its own counter, so subscription gating is per instance.
            _threadSafeReferenceCounter = new ThreadSafeReferenceCounter();
        }

        /// <summary>
        /// Bound to footer taps. Every branch ends by clearing the busy flag, including item types
        /// not listed in the switch, so a cancel that left busy set is reset here.
        /// </summary>
        [RelayCommand]
        private async Task FooterItemTappedAsync(OrderStatusFooterItemViewModel orderStatusFooterItemViewModel)
        {
            switch (orderStatusFooterItemViewModel.ItemType)
            {
                case OrderStatusFooterItemType.Directions:
                    // Opens the external maps app at the order location's coordinates through
                    // ShowMapAsync.
                    await ShowMapAsync(UserOrderInfo.Location.Latitude, UserOrderInfo.Location.Longitude);
                    break;
                case OrderStatusFooterItemType.ViewReceipt:
                    await Navigation.NavigateToAsync(nameof(ReceiptViewModel), UserOrderInfo);
                    break;
                case OrderStatusFooterItemType.Cancel:
                    await CancelOrderConfirmationDialogAsync();
                    break;
                case OrderStatusFooterItemType.CallDriver:
                    // Dials the restaurant's number from the order location, after CleanPhone.
                    Launcher.Call(UserOrderInfo.Location.Phone.CleanPhone());
                    break;
                case OrderStatusFooterItemType.CreateAccount:
                    await Navigation.NavigateToAsync(nameof(SignUpViewModel));
                    break;
                case OrderStatusFooterItemType.Help:
                    await HandleHelpActionSheet();
                    break;
                case OrderStatusFooterItemType.PickupTimeChange:
                    await PickupTimeTapAsync();
                    break;
            }
            await SetIsBusyAsync(false);
        }

        /// <summary>
        /// Opens the pickup-time picker through the view callback only while the order is not being
        /// prepared and at least one pickup range has been loaded; otherwise the tap is silently
        /// ignored.
        /// </summary>
        private async Task PickupTimeTapAsync()
        {
            if (!IsPreparingOrder && PickupTimeRangeViewModels?.Any() == true)
            {
                await ViewCallback.ExecuteAsync(true);
            }
        }

        private async Task HandleHelpActionSheet()
        {
            string[] actionsOptions =
            [
                AppStrings.BrowseFaq,
                AppStrings.CallRestaurant,
                AppStrings.ContactUsText
            ];

            // The sheet returns the chosen option's text, so the branches compare against the same
            // AppStrings values; Cancel or dismissal matches none and does nothing.
            var actionResult = await ActionSheetService.DisplayActionSheetAsync(null, AppStrings.CancelButton, null, actionsOptions);
            if (actionResult == AppStrings.BrowseFaq)
            {
                await Navigation.NavigateToAsync(nameof(FaqsViewModel));
            }
            else if (actionResult == AppStrings.CallRestaurant)
            {
                Launcher.Call(UserOrderInfo.Location.Phone.CleanPhone());
            }
            else if (actionResult == AppStrings.ContactUsText)
            {
                await Navigation.NavigateToAsync(nameof(CorporateContactViewModel));
            }
        }

        /// <summary>
        /// True only when the dialog returns a result whose IsPrimary is set (the Cancel Order
        /// button); a null result, such as a dismissal, counts as keeping the order.
        /// </summary>
        private async Task<bool> GetCancelOrderConfirmationAsync()
        {
            return (await Dialog.ShowAlertAsync([
                new DialogButtonItem() { Title = AppStrings.CancelOrder },
                new DialogButtonItem() { Title = AppStrings.KeepOrder, IsAutoDismiss = true, ButtonStyle = ButtonStyle.Secondary }],
                AppStrings.CancelPlacedOrderTitle,
                AppStrings.CancelPlacedOrderMessage,
                addOverlay: true,
                addHaptic: true))?.IsPrimary ?? false;
        }

        /// <summary>
        /// Same shape as the cancel prompt: true only for the primary "OK, got it" button, false
        /// for Start New Order or a null result.
        /// </summary>
        private async Task<bool> GetOrderCancelledConfirmationAsync()
        {
            return (await Dialog.ShowAlertAsync([
                new DialogButtonItem() { Title = AppStrings.OkGotItButton },
                new DialogButtonItem() { Title = AppStrings.StartNewOrder, IsAutoDismiss = true, ButtonStyle = ButtonStyle.Secondary }],
                AppStrings.OrderHasBeenCancelledMessage.ToTitleCase(),
                AppStrings.OrderCancelledStartNewOrderMessage,
                addOverlay: true,
                addHaptic: true))?.IsPrimary ?? false;
        }

        /// <summary>
        /// Asks first and cancels only on confirmation. Any exception from the dialog or the cancel
        /// call clears the busy flag, which CancelOrderAsync may have left set, and goes to the
        /// shared exception handler.
        /// </summary>
        protected virtual async Task CancelOrderConfirmationDialogAsync()
        {
            try
            {
                if (!await GetCancelOrderConfirmationAsync())
                {
                    return;
                }

                await CancelOrderAsync();
            }
            catch (Exception ex)
            {
                await SetIsBusyAsync(false);
                await ExceptionHandler.HandleExceptionAsync(ex, GetType().Name);
            }
        }

        /// <summary>
        /// Sets busy, cancels through the user or guest endpoint, then clears busy and navigates to
        /// the Home tab with an absolute "//" route. An exception skips both the busy reset and
        /// navigation, so callers are left to clear busy.
        /// </summary>
        private async Task CancelOrderAsync()
        {
            await SetIsBusyAsync(true);
            if (IsAuthenticated && string.IsNullOrEmpty(UserOrderInfo?.GuestOrderGuid))
            {
                await _orderService.CancelUserOrderAsync(UserOrderInfo.OrderNumber);
            }
            else
            {
                await _orderService.CancelGuestUserOrderAsync(UserOrderInfo.OrderNumber, UserOrderInfo.GuestOrderGuid);
            }

            await SetIsBusyAsync(false);
            await Navigation.NavigateToAsync($"//{NavigationTabs.Home}");
        }

        protected async Task<OrderFulfilmentStatus> CheckInAsync(OrderCheckInRequest orderCheckInRequest)
        {
            OrderFulfilmentStatus orderFulfilmentStatus;
            // Like cancel and reschedule, a guest guid routes to the guest endpoint, even when
            // signed in.
            if (IsAuthenticated && string.IsNullOrEmpty(UserOrderInfo?.GuestOrderGuid))
            {
                orderFulfilmentStatus = await _orderService.OrderCheckInAsync(UserOrderInfo.OrderNumber, orderCheckInRequest);
            }
            else
            {
                orderFulfilmentStatus = await _orderService.GuestUserOrderCheckInAsync(UserOrderInfo.OrderNumber, UserOrderInfo.GuestOrderGuid, orderCheckInRequest);
            }

            // Reloads the order after check-in so later reads of UserOrderInfo reflect the
            // server's updated state; the guest guid is passed as it stands, null for signed-in
            // orders.
            UserOrderInfo = await _orderService.GetOrderAsync(UserOrderInfo.OrderNumber, UserOrderInfo.GuestOrderGuid);
            // The returned status comes from the check-in call, not from the reloaded order.
            return orderFulfilmentStatus;
        }

        /// <summary>
        /// Chooses the endpoint with the same rule as cancel and check-in. It returns true whenever
        /// the call completes; a failed call surfaces as an exception rather than false.
        /// </summary>
        private async Task<bool> UpdateOrderPickupTimeAsync(long orderId, DateTime dateTime, PickupType pickupType, bool isImmediate, string guestOrderGuid)
        {
            if (IsAuthenticated && string.IsNullOrEmpty(guestOrderGuid))
            {
                await _orderService.UpdateOrderScheduleAsync(orderId, dateTime, pickupType, isImmediate).ConfigureAwait(false);
            }
            else
            {
                await _orderService.UpdateGuestOrderScheduleAsync(orderId, guestOrderGuid, dateTime, pickupType, isImmediate).ConfigureAwait(false);
            }

            return true;
        }

        /// <summary>
        /// Returns null when the range cannot be selected or already equals the order's pickup
        /// time. Otherwise it returns the range, but only saves it and updates the local pickup
        /// time when the range allows the order's pickup type, so a non-null result does not by
        /// itself mean the server was changed.
        /// </summary>
        protected async Task<PickupTimeRangeViewModel> UpdateOrderPickupTimeAsync(PickupTimeRangeViewModel pickupTimeRangeViewModel)
        {
            if (!pickupTimeRangeViewModel.IsSelectable || pickupTimeRangeViewModel.StartTimeUtc == UserOrderInfo.PickupDateTimeUtc)
            {
                return null;
            }

            if (pickupTimeRangeViewModel.PickupTypeAvailable(PickupTypeViewModel))
            {
                if (await UpdateOrderPickupTimeAsync(UserOrderInfo.OrderNumber, pickupTimeRangeViewModel.StartTimeUtc, UserOrderInfo.PickupType, pickupTimeRangeViewModel.IsImmediate, UserOrderInfo.GuestOrderGuid))
                {
                    // Keeps the local copy in step with the server, so a second pick of the same
                    // range hits the equality check above and returns null.
                    UserOrderInfo.PickupDateTimeUtc = pickupTimeRangeViewModel.StartTimeUtc;
                }
            }

            return pickupTimeRangeViewModel;
        }

        /// <summary>
        /// Footer order is fixed: Directions, Change Pickup Time, Receipt, Help, Cancel. Receipt
        /// and Help are always present. Catering drops Directions and the time change, and the time
        /// change and Cancel need showFooterItems. Example: a non-catering RecOrder with status
        /// Pending gets all five; the same order once Placed gets Directions, Receipt, Help.
        /// </summary>
        protected virtual RangeObservableCollection<OrderStatusFooterItemViewModel> GetOrderStatusFooterItems()
        {
            var receiptFooterItems = new RangeObservableCollection<OrderStatusFooterItemViewModel>();
            // Pickup-time change and cancellation are offered only when the order is not a
            // GoOrderAhead order and is neither preparing nor cancelled.
            var showFooterItems = UserOrderInfo?.orderTriggerType != OrderTriggerType.GoOrderAhead &&
                                  !IsPreparingStatus(UserOrderInfo.Status) &&
                                  !IsOrderCancelled(UserOrderInfo.Status);

            if (UserOrderInfo?.PickupType != PickupType.Catering)
            {
                receiptFooterItems.Add(new OrderStatusFooterItemViewModel
                {
                    IconImage = "ic_map_dark",
                    Title = AppStrings.GetDirections,
                    SubText = $"\n{UserOrderInfo?.Location?.NickName}",
                    ItemType = OrderStatusFooterItemType.Directions
                });
            }

            if (showFooterItems && UserOrderInfo.PickupType != PickupType.Catering)
            {
                receiptFooterItems.Add(new OrderStatusFooterItemViewModel
                {
                    IconImage = "ic_clock_dark",
                    Title = AppStrings.ChangeYourPickupTime,
                    ItemType = OrderStatusFooterItemType.PickupTimeChange
                });
            }

            receiptFooterItems.Add(new OrderStatusFooterItemViewModel
            {
                IconImage = "ic_receipt_dark",
                Title = AppStrings.ViewReceipt,
                ItemType = OrderStatusFooterItemType.ViewReceipt
            });

            receiptFooterItems.Add(new OrderStatusFooterItemViewModel
            {
                IconImage = "ic_exclamation_mark",
                Title = AppStrings.INeedHelp,
                ItemType = OrderStatusFooterItemType.Help
            });

            if (showFooterItems)
            {
                receiptFooterItems.Add(new OrderStatusFooterItemViewModel
                {
                    IconImage = "ic_cross_black",
                    Title = AppStrings.CancelOrder,
                    ItemType = OrderStatusFooterItemType.Cancel,
                    IsArrowHidden = true,
                });
            }
            return receiptFooterItems;
        }

        /// <summary>
        /// Placed, Routing, ToBePickedUp and IsReady count as preparing; this gates the footer
        /// actions and the header text.
        /// </summary>
        protected bool IsPreparingStatus(Dtos.OrderStatus orderStatus)
        {
            return orderStatus is Dtos.OrderStatus.Placed or
                                  Dtos.OrderStatus.Routing or
                                  Dtos.OrderStatus.ToBePickedUp or
                                  Dtos.OrderStatus.IsReady;
        }

        /// <summary>
        /// Only Cancelled, CancelledByUser and Declined count here; other cancel-like statuses such
        /// as CancelledBySystem or ExpiredOrder are not included.
        /// </summary>
        protected bool IsOrderCancelled(Dtos.OrderStatus orderStatus)
        {
            return orderStatus is Dtos.OrderStatus.Cancelled or
                                  Dtos.OrderStatus.CancelledByUser or
                                  Dtos.OrderStatus.Declined;
        }

        /// <summary>
        /// GoOrderAhead and any trigger other than RecOrder always get the preparing text. RecOrder
        /// gets it only for a preparing status, e.g. RecOrder with Pending gives OrderPlacedText,
        /// with Routing gives WerePreparingYourOrder.
        /// </summary>
        protected string GetOrderStatusHeaderTitleText(Dtos.OrderStatus orderStatus, OrderTriggerType orderTriggerType)
        {
            var result = AppStrings.WerePreparingYourOrder;
            if (orderTriggerType == OrderTriggerType.GoOrderAhead)
            {
                return result;
            }

            if (orderTriggerType == OrderTriggerType.RecOrder)
            {
                result = IsPreparingStatus(orderStatus) ? AppStrings.WerePreparingYourOrder : AppStrings.OrderPlacedText;
            }
            return result;
        }

        protected PickupTypeViewModel GetPickupTypeViewModel(PickupType pickupType)
        {
            // If no item matches the pickup type, a null item is passed to the PickupTypeViewModel
            // constructor.
            var pickupTypeItem = _pickupTypeItems.FirstOrDefault(pt => pt.PickupType.Equals(pickupType));
            return new PickupTypeViewModel(pickupTypeItem);
        }

        protected string GetPickupTimeHeaderText(UserOrderInfo userOrderInfo)
        {
            return GetPickupTimeHeaderText(userOrderInfo.AsapPickupTime, userOrderInfo.orderTriggerType);
        }

        /// <summary>
        /// Estimated pickup time applies only to GoOrderAhead orders that carry ASAP pickup data;
        /// everything else, including GoOrderAhead without it, is labelled scheduled.
        /// </summary>
        private string GetPickupTimeHeaderText(AsapPickupTime asapPickupTime, OrderTriggerType orderTriggerType)
        {
            var result = string.Empty;
            if (orderTriggerType.Equals(OrderTriggerType.GoOrderAhead) && asapPickupTime != null)
            {
                result = AppStrings.EstimatedPickupTime;
            }
            else
            {
                result = AppStrings.ScheduledPickupTime;
            }
            return result;
        }

        protected string GetPickupOrDeliveryTime(PickupTypeViewModel pickupTypeViewModel, UserOrderInfo userOrderInfo)
        {
            // With no delivery info or no delivery estimate, the pickup time stands in as the
            // delivery time.
            return GetPickupOrDeliveryTime(pickupTypeViewModel, userOrderInfo.PickupDateTimeUtc, userOrderInfo.DeliveryInfo?.EstimatedDeliveryTimeUtc ?? userOrderInfo.PickupDateTimeUtc, userOrderInfo.Location.TimeZone, userOrderInfo.AsapPickupTime, userOrderInfo.orderTriggerType, userOrderInfo.Status);
        }

        protected string GetPickupOrDeliveryTime(PickupTypeViewModel pickupTypeViewModel, MealInfo mealInfo)
        {
            // Same mapping as the UserOrderInfo overload, using the meal's fields and falling back
            // to its pickup time for delivery.
            return GetPickupOrDeliveryTime(pickupTypeViewModel, mealInfo.PickupTimeUtc, mealInfo.EstimatedDeliveryTimeUtc ?? mealInfo.PickupTimeUtc, mealInfo.LocationTimeZone, mealInfo.AsapPickupTime, mealInfo.TriggerType, mealInfo.OrderStatus);
        }

        /// <summary>
        /// Delivery orders show a 10-minute window in the location's time zone, lower-cased, e.g.
        /// an estimate that is 18:00 local gives "6:00 pm - 6:10 pm". Non-delivery orders defer to
        /// GetPickupTime.
        /// </summary>
        private string GetPickupOrDeliveryTime(PickupTypeViewModel pickupTypeViewModel, DateTime pickupTimeUtc, DateTime estimatedDeliveryTimeUtc, string locationTimeZone, AsapPickupTime asapPickupTime, OrderTriggerType orderTriggerType, Dtos.OrderStatus orderStatus)
        {
            if (pickupTypeViewModel.IsDelivery)
            {
                var deliveryDateTimeLocal = DateTimeExtensions.GetLocalDateTime(estimatedDeliveryTimeUtc, locationTimeZone);
                return string.Format(PICKUP_RANGE_FORMATE, deliveryDateTimeLocal, deliveryDateTimeLocal.AddMinutes(10)).ToLower();
            }

            return GetPickupTime(pickupTimeUtc, locationTimeZone, asapPickupTime, orderTriggerType, orderStatus);
        }

        protected string GetPickupTime(UserOrderInfo userOrderInfo)
        {
            return GetPickupTime(userOrderInfo.PickupDateTimeUtc, userOrderInfo.Location.TimeZone, userOrderInfo.AsapPickupTime, userOrderInfo.orderTriggerType, userOrderInfo.Status);
        }

        /// <summary>
        /// GoOrderAhead with ASAP data shows the ASAP window, collapsed to one time when start and
        /// end are equal in UTC. RecOrder, or any order still Pending, shows a 5-minute window from
        /// the pickup time converted to the location's zone, e.g. 13:00 local gives "1:00 PM - 1:05
        /// PM". Any other case returns an empty string.
        /// </summary>
        private string GetPickupTime(DateTime pickupTimeUtc, string locationTimeZone, AsapPickupTime asapPickupTime, OrderTriggerType orderTriggerType, Dtos.OrderStatus orderStatus)
        {
            var result = string.Empty;

            if (orderTriggerType.Equals(OrderTriggerType.GoOrderAhead) && asapPickupTime != null)
            {
                if (asapPickupTime.PickupStartTime.Utc.Equals(asapPickupTime.PickupEndTime.Utc))
                {
                    result = string.Format(PICKUP_SINGLE_TIME_FORMATE, asapPickupTime.PickupStartTime.Local);
                }
                else
                {
                    result = string.Format(PICKUP_RANGE_FORMATE, asapPickupTime.PickupStartTime.Local, asapPickupTime.PickupEndTime.Local);
                }
            }
            else if (orderTriggerType.Equals(OrderTriggerType.RecOrder) || orderStatus.Equals(Dtos.OrderStatus.Pending))
            {
                var pickupDateTimeLocal = DateTimeExtensions.GetLocalDateTime(pickupTimeUtc, locationTimeZone);
                result = string.Format(PICKUP_RANGE_FORMATE, pickupDateTimeLocal, pickupDateTimeLocal.AddMinutes(5));
            }

            return result;
        }

        /// <summary>
        /// Null when there is no ASAP data. isSingleTime forces the start time alone; otherwise the
        /// result is the start time when start equals end in UTC, or the start–end range.
        /// </summary>
        protected string GetPickupTime(AsapPickupTime asapPickupTime, bool isSingleTime = false)
        {
            if (asapPickupTime == null)
            {
                return null;
            }

            if (isSingleTime)
            {
                return string.Format(PICKUP_SINGLE_TIME_FORMATE, asapPickupTime.PickupStartTime.Local);
            }

            if (asapPickupTime.PickupStartTime.Utc.Equals(asapPickupTime.PickupEndTime.Utc))
            {
                return string.Format(PICKUP_SINGLE_TIME_FORMATE, asapPickupTime.PickupStartTime.Local);
            }

            return string.Format(PICKUP_RANGE_FORMATE, asapPickupTime.PickupStartTime.Local, asapPickupTime.PickupEndTime.Local);
        }

        protected string GetPickupTime()
        {
            // Single-time display needs ASAP data and a location in UAM drive-thru or UAM takeout
            // mode; any other order goes through the UserOrderInfo overload.
            bool isSingleTime = UserOrderInfo?.AsapPickupTime != null && (UserOrderInfo?.Location?.DriveThruMode == DriveThruMode.UamDriveThru || UserOrderInfo?.Location?.TakeoutMode == TakeoutMode.UamTakeout);
            return isSingleTime == false ? GetPickupTime(UserOrderInfo) : GetPickupTime(UserOrderInfo?.AsapPickupTime, isSingleTime);
        }

        /// <summary>
        /// Returns null, not an empty list, while the order is being prepared. Otherwise it fetches
        /// ranges for the order's location and pickup type, treating the order's lines as an order
        /// chain.
        /// </summary>
        protected async Task<ObservableCollection<PickupTimeRangeViewModel>> LoadPickupTimesAsync()
        {
            if (IsPreparingOrder)
            {
                return null;
            }

            var pickupTimeRanges = await _locationService.GetPickupTimeRangesAsync(UserOrderInfo.Location.Id, new OrderLineItems(isOrderChain: true, userOrderInfo: UserOrderInfo), UserOrderInfo.PickupType);
            var viewModels = new ObservableCollection<PickupTimeRangeViewModel>();
            foreach (var ptr in pickupTimeRanges)
            {
                // A separate UnitLocationService, bound to the order's location, is created for
                // every range.
                IUnitLocationService unitLocationService = new UnitLocationService(SecurityContext, pickupTimeService);
                unitLocationService.SetLocation(UserOrderInfo.Location);
                var pickupTimeRangeViewModel = new PickupTimeRangeViewModel(ptr, unitLocationService);
                viewModels.Add(pickupTimeRangeViewModel);
            }
            return viewModels;
        }

        protected PickupTimeRangeViewModel GetSelectedPickupTimeForOrder()
        {
            // Null when ranges are not loaded or none matches the order's current pickup time
            // under IsMatch.
            return PickupTimeRangeViewModels?.FirstOrDefault(ptr => ptr.StartTimeUtc.IsMatch(UserOrderInfo.PickupDateTimeUtc));
        }

        protected async Task<UserOrderInfo> GetOrderAsync(long orderId, string guestOrderGuid = null)
        {
            if (!string.IsNullOrEmpty(guestOrderGuid))
            {
                // For guest orders, the guid passed in is first exchanged for the one
                // GetGuestOrderGuid returns, and that value is used for the fetch.
                guestOrderGuid = await _orderService.GetGuestOrderGuid(orderId, guestOrderGuid);
                return await _orderService.GetOrderAsync(orderId, guestOrderGuid);
            }

            return await _orderService.GetOrderAsync(orderId, null);
        }

        /// <summary>
        /// Acts only for curbside orders at locations with curbside check-in enabled that are not
        /// GoOrderAhead; other orders return without touching Radar. An order number of 0 is used
        /// if the order is missing. Any exception is swallowed, so callers cannot tell whether the
        /// Radar call succeeded.
        /// </summary>
        protected async Task CompleteOrCancelTripAsync(bool isCancel = false, string parkingSpaceOption = null, string vehicleColor = null)
        {
            try
            {
                if (UserOrderInfo?.PickupType == PickupType.CurbSide && UserOrderInfo?.Location?.IsCurbsideCheckInEnabled == true && UserOrderInfo?.orderTriggerType != OrderTriggerType.GoOrderAhead)
                {
                    long orderNumber = UserOrderInfo?.OrderNumber ?? 0;

                    if (isCancel)
                    {
                        // Cancelling ends the trip and moves Radar back to marketing tracking;
                        // with trip geofencing on, the Radar event subscription is also dropped.
                        await Radar.CancelTripAsync(orderNumber).ConfigureAwait(false);
                        Radar.StartTracking(RadarTrackingMode.Marketing);

                        if (AppSettings.RadarConfig.TripGeofencingEnabled)
                        {
                            Radar.UnsubscribeEventsReceived();
                        }
                    }
                    else
                    {
                        // With geofencing on, the trip is updated with vehicle colour and parking
                        // space instead of being completed; both branches then go back to
                        // marketing tracking.
                        if (AppSettings.RadarConfig.TripGeofencingEnabled)
                        {
                            await Radar.UpdateTripAsync(orderNumber, UserOrderInfo?.PickupType ?? PickupType.DriveThru, vehicleColor, parkingSpaceOption).ConfigureAwait(false);
                        }
                        else
                        {
                            await Radar.CompleteTripAsync(orderNumber).ConfigureAwait(false);
                        }

                        Radar.StartTracking(RadarTrackingMode.Marketing);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// An async void event handler, so every exception is caught and discarded inside the
        /// method instead of reaching the caller.
        /// </summary>
        public virtual async void SignalRClientNotificationReceived(SignalRMessage signalRMessage)
        {
            try
            {
                if (signalRMessage == null)
                {
                    return;
                }

                var message = signalRMessage?.Deserialize();

                switch (message)
                {
                    // Only status messages with a non-zero id equal to the shown order are handled
                    // here; any other message skips the switch but still triggers the reload
                    // below.
                    case OrderStatusMessage orderStatusMessage when orderStatusMessage.OrderId != 0 && orderStatusMessage.OrderId == UserOrderInfo?.OrderNumber:
                        // The locally stored status is updated before any hook runs, for every
                        // matching status including the cancellation ones.
                        await _orderService.UpdateOrderStatusDataLocalAsync(UserOrderInfo.OrderNumber, orderStatusMessage.OrderStatus);
                        switch (orderStatusMessage.OrderStatus)
                        {
                            // Cancellation, expiry and rejection statuses call no hook; the local
                            // update above and the reload below are their only effect.
                            case Dtos.OrderStatus.CancelledByUser:
                            case Dtos.OrderStatus.Declined:
                            case Dtos.OrderStatus.ExpiredOrder:
                            case Dtos.OrderStatus.CancelledBySystem:
                            case Dtos.OrderStatus.CancelledByUserWithNewLocation:
                            case Dtos.OrderStatus.RejectedByUser:
                                break;
                            case Dtos.OrderStatus.Routing:
                                RoutedOrderStatus(orderStatusMessage.OrderId);
                                break;
                            case Dtos.OrderStatus.Placed:
                                ScheduledOrderStatus(orderStatusMessage.OrderId);
                                break;
                            case Dtos.OrderStatus.ToBePickedUp:
                                SentToPosOrderStatus(orderStatusMessage.OrderId);
                                break;
                            case Dtos.OrderStatus.IsReady:
                                OrderIsReadyStatus(orderStatusMessage.OrderId);
                                break;
                            case Dtos.OrderStatus.PickedUp:
                                OrderWasPickedUpStatus(orderStatusMessage.OrderId);
                                break;
                        }
                        break;
                }
                // Runs after every non-null message, matching or not, so each push costs one order
                // fetch and a full footer rebuild; it reads UserOrderInfo, so a missing order ends
                // in the swallowed exception.
                UserOrderInfo = await GetOrderAsync(UserOrderInfo.OrderNumber, UserOrderInfo.GuestOrderGuid);
                OrderStatusFooterItems = GetOrderStatusFooterItems();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Default hooks for Routing, Placed and ToBePickedUp refresh only the header title, using
        /// the order's trigger type. Example: a RecOrder receiving Routing shows
        /// WerePreparingYourOrder; a GoOrderAhead order shows it for any status.
        /// </summary>
        protected virtual void RoutedOrderStatus(long orderId)
        {
            OrderStatusHeaderTitleText = GetOrderStatusHeaderTitleText(Dtos.OrderStatus.Routing, UserOrderInfo.orderTriggerType);
        }

        protected virtual void ScheduledOrderStatus(long orderId)
        {
            OrderStatusHeaderTitleText = GetOrderStatusHeaderTitleText(Dtos.OrderStatus.Placed, UserOrderInfo.orderTriggerType);
        }

        protected virtual void SentToPosOrderStatus(long orderId)
        {
            OrderStatusHeaderTitleText = GetOrderStatusHeaderTitleText(Dtos.OrderStatus.ToBePickedUp, UserOrderInfo.orderTriggerType);
        }

        /// <summary>
        /// Empty defaults for subclasses to override; OrderIsReadyStatus and OrderWasPickedUpStatus
        /// are called from the SignalR handler.
        /// </summary>
        protected virtual void OrderIsReadyStatus(long orderId)
        {
        }

        protected virtual void ExpiredOrderStatus(long orderId)
        {
        }

        protected virtual void CancelledByUserOrderStatus(long orderId)
        {
        }

        protected virtual void CancelledBySystemOrderStatus(long orderId)
        {
        }

        protected virtual void OrderWasPickedUpStatus(long orderId)
        {
        }

        /// <summary>
        /// Creates a new dispatcher timer on each call and overwrites the field, so StopTimer must
        /// run before StartTimer is called again; otherwise the earlier timer keeps firing
        /// TimerTick and can no longer be stopped through the field.
        /// </summary>
        protected void StartTimer()
        {
            timer = Application.Current.Dispatcher.CreateTimer();
            timer.Interval = TimerInterval;
            timer.Tick += TimerTick;
            timer.Start();
        }

        /// <summary>
        /// Empty by default; subclasses put their periodic refresh here. It runs on the application
        /// dispatcher every TimerInterval.
        /// </summary>
        protected virtual void TimerTick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Detaches TimerTick and clears the field, so a second call does nothing and StartTimer
        /// can be called again afterwards.
        /// </summary>
        protected void StopTimer()
        {
            if (timer != null)
            {
                timer.Stop();
                timer.Tick -= TimerTick;
                timer = null;
            }
        }

        /// <summary>
        /// Expects UserOrderInfo to be set already, since the header title reads its status and
        /// trigger type directly.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            // The back button is hidden when this page is the root of the navigation stack.
            HideBackButton = Navigation.IsRootView();
            OrderStatusHeaderTitleText = GetOrderStatusHeaderTitleText(UserOrderInfo.Status, UserOrderInfo.orderTriggerType);

            if (UserOrderInfo?.ResetIdempotency ?? false)
            {
                // Runs only when the order's ResetIdempotency flag is set.
                await idempotencyService?.ResetIdempotencyKeyAsync();
            }

            // The launch analytics event is logged only when pickup ranges were loaded before
            // initialization; it reports the pickup type in lower case.
            if (PickupTimeRangeViewModels != null)
            {
                Braze.LogCustomEvent(SecurityContext.IsSessionValid, "order_status_launch", "pickup_type", PickupTypeViewModel.PickupType.ToString().ToLower());
            }
        }

        /// <summary>
        /// Attaches the handler and subscribes to events only when the counter's FirstTime returns
        /// true and no action is yet assigned on the service. The remove-then-add leaves at most
        /// one copy of this handler attached. ConnectAsync runs on every call, whether or not the
        /// handler was attached.
        /// </summary>
        public async Task SubscribeSignalRClientAsync()
        {
            if (_threadSafeReferenceCounter.FirstTime() && _signalRService.NotificationReceivedAction == null)
            {
                _signalRService.NotificationReceivedAction -= SignalRClientNotificationReceived;
                _signalRService.NotificationReceivedAction += SignalRClientNotificationReceived;
                _signalRService.SubscribeEvents();
            }
            await _signalRService.ConnectAsync();
        }

        /// <summary>
        /// Takes the order from the "UserOrderInfo" navigation key; a value of another type throws
        /// InvalidCastException. The query is cleared only when that key is present, which also
        /// removes any other keys passed with it.
        /// </summary>
        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            if (query.TryGetValue("UserOrderInfo", out var invoiceDetails))
            {
                UserOrderInfo = (UserOrderInfo)invoiceDetails;
                query.Clear();
            }
        }

        /// <summary>
        /// Detaches the handler, unsubscribes events and resets the counter only when LastTime
        /// returns true; DisconnectAsync runs on every call. All exceptions, including those from
        /// the base class, are swallowed.
        /// </summary>
        public override async Task DisappearAsync()
        {
            try
            {
                await base.DisappearAsync().ConfigureAwait(false);

                if (_threadSafeReferenceCounter.LastTime())
                {
                    _signalRService.NotificationReceivedAction -= SignalRClientNotificationReceived;
                    _signalRService.UnsubscribeEvents();
                    _threadSafeReferenceCounter.ResetCounter();
                }

                await _signalRService.DisconnectAsync().ConfigureAwait(false);
            }
            catch { }
        }

        /// <summary>
        /// Clears the busy flag first so a dialog can be shown, then maps the error code to its
        /// dialog flow. NoConnectivity, Unknown and both store-closed codes go to the shared
        /// exception handler; codes not listed are ignored.
        /// </summary>
        public async Task HandleAppExceptionsAsync(AppException aex, Screen screen)
        {
            if (IsBusy) await SetIsBusyAsync(false);
            switch (aex.ErrorCode)
            {
                case ErrorCode.IAmHereBreakfastTimeViolation:
                case ErrorCode.RecipeNotAvailableAtTimeOfDay:
                    await HandleInvalidBreakfastTime();
                    break;
                case ErrorCode.LTOIsNotAvailAtPickupTime:
                    await HandleInvalidLTOTime();
                    break;
                case ErrorCode.OrderCancelledOrErrored:
                    await HandleStoreClosed();
                    break;
                case ErrorCode.OrderExpired:
                    await HandleOrderExpired();
                    break;
                case ErrorCode.NoConnectivity:
                case ErrorCode.Unknown:
                    await ExceptionHandler.HandleExceptionAsync(aex, GetType().Name);
                    break;
                case ErrorCode.StoreIsClosedAtPickupTime:
                case ErrorCode.StoreIsClosedForNextTwentyFourHours:
                    await ExceptionHandler.HandleExceptionAsync(aex, GetType().Name);
                    break;
            }
        }

        /// <summary>
        /// The primary choice (Schedule Breakfast) opens the pickup-time picker, which may do
        /// nothing if the order is preparing or no ranges are loaded. Any other result, including a
        /// dismissed dialog returning null, cancels the order.
        /// </summary>
        private async Task HandleInvalidBreakfastTime()
        {
            if (await ShowInvalidBreakfastDialogAsync())
            {
                await PickupTimeTapAsync();
            }
            else
            {
                await CancelOrderAsync();
            }
        }

        private async Task<bool> ShowInvalidBreakfastDialogAsync()
        {
            var dialogResult = await Dialog.ShowAlertAsync([
                new DialogButtonItem() { Title = AppStrings.ScheduleBreakfast },
                new DialogButtonItem() { Title = AppStrings.RemoveItem, ButtonStyle = ButtonStyle.Secondary }],
                AppStrings.BreakfastTitle,
                AppStrings.BreakfastAvailableMessage,
                addOverlay: false,
                addHaptic: true);

            // Only the primary-styled button counts as acceptance; a null result is false.
            return dialogResult?.ButtonStyle == ButtonStyle.Primary;
        }

        /// <summary>
        /// The order is cancelled only when the primary button is chosen; the secondary button or a
        /// dismissal leaves the order as it is.
        /// </summary>
        private async Task HandleInvalidLTOTime()
        {
            if (await ShowInvalidLTOTimeDialogAsync())
            {
                await CancelOrderAsync();
            }
        }

        private async Task<bool> ShowInvalidLTOTimeDialogAsync()
        {
            var dialogResult = await Dialog.ShowAlertAsync([
                new DialogButtonItem() { Title = AppStrings.RemoveLimitedOfferButton },
                new DialogButtonItem() { Title = AppStrings.CancelButton, ButtonStyle = ButtonStyle.Secondary }],
                AppStrings.LTOUnavailableTitle,
                AppStrings.LTOUnavailableMessage,
                addOverlay: false,
                addHaptic: true);

            return dialogResult?.ButtonStyle == ButtonStyle.Primary;
        }

        /// <summary>
        /// As with the LTO flow, only the primary button leads to CancelOrderAsync; anything else
        /// leaves the order untouched.
        /// </summary>
        private async Task HandleStoreClosed()
        {
            if(await ShowStoreDialogAsync())
            {
                await CancelOrderAsync();
            }
        }

        private async Task<bool> ShowStoreDialogAsync()
        {
            var dialogResult = await Dialog.ShowAlertAsync([
                new DialogButtonItem() { Title = AppStrings.ChooseNewLocationButton },
                new DialogButtonItem() { Title = AppStrings.CancelButton, ButtonStyle = ButtonStyle.Secondary }],
                AppStrings.StoreClosedTitle,
                AppStrings.StoreClosedMessage, false, true);

            return dialogResult?.ButtonStyle == ButtonStyle.Primary;
        }

        /// <summary>
        /// Shows the expired notice, drops the locally stored status, cancels any Radar trip, then
        /// returns to the Home tab; the steps run in that order after the dialog closes.
        /// </summary>
        private async Task HandleOrderExpired()
        {
            await ShowOrderExpiredDialogAsync();
            await _orderService.RemoveOrderStatusDataLocalAsync(UserOrderInfo.OrderNumber);
            await CompleteOrCancelTripAsync(true);
            await Navigation.NavigateToAsync($"//{NavigationTabs.Home}");
        }

        /// <summary>
        /// Always returns true once the dialog closes, whichever way it was dismissed.
        /// </summary>
        private async Task<bool> ShowOrderExpiredDialogAsync()
        {
            await Dialog.ShowAlertAsync([new DialogButtonItem() { Title = AppStrings.OkButton }], AppStrings.OrderExpiredText, string.Empty, addHaptic: true);
            return true;
        }

        /// <summary>
        /// Thin wrapper over the external maps service, used by the Directions footer item.
        /// </summary>
        protected async Task ShowMapAsync(double latitude, double longitude)
        {
            await ExternalMapsService.OpenExternalMapAsync(latitude, longitude);
        }
    }
}
