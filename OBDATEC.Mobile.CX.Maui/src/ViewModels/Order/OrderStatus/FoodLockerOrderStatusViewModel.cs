/*
 * Runs the food-locker pickup status screen by copying a fetched order into bindable properties.
 * InitializeAsync loads base state, starts a five-minute refresh timer, loads pickup time ranges
 * and the selected range, fills the display fields and only then subscribes to SignalR. After
 * that, timer ticks, pull-to-refresh and SignalR messages each re-fetch the order through
 * RefreshScreenStateAsync. That path ends in ExtractFieldsForDisplayFromOrderInfo, which rebuilds
 * every displayed value. Each path routes AppException to HandleAppExceptionsAsync and any other
 * exception to ExceptionHandler. The ScreenState setter raises change notifications for the
 * derived Is...State flags.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Client.Services;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.FoodLocker;
using OBDATEC.Mobile.CX.Dtos.SignalR;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Idempotency;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Order;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;
using OBDATEC.Mobile.CX.Maui.Tracking.Traceables;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus
{
    public partial class FoodLockerOrderStatusViewModel : OrderStatusBaseViewModel
    {
        #region Fields
        /// <summary>
        /// Value held by ScreenLoadState from construction until InitializeAsync has filled the
        /// display fields, when it is reset to default (null).
        /// </summary>
        public const string IsLoading = nameof(IsLoading);

        [ObservableProperty] private string foodLockerUnlockCode;

        /// <summary>
        /// This field is used when we receive a new state from API. In that case when new status appear we should update
        /// status update time
        /// </summary>
        private FoodLockerStatus foodLockerStatus;
        [ObservableProperty] private string screenLoadState;
        /// <summary>
        /// Backing field for ScreenState; unlike foodLockerStatus it is overwritten on every
        /// extraction, whether or not the status changed.
        /// </summary>
        private FoodLockerStatus screenState;

        [ObservableProperty] private string pickupTimeText;

        [ObservableProperty] private bool isRefreshingScreen;

        [ObservableProperty] private FormattedString instructionContent;

        [ObservableProperty] private bool isInExceptionState;

        [ObservableProperty] private string pickupLocationNickName;

        [ObservableProperty] private string screenTitle;
        #endregion

        #region Properties
        protected override Screen ActiveScreen => Screen.FoodLockerOrderStatus;

        /// <summary>
        /// The Is...State flags are computed and raise no notifications of their own, so this
        /// setter raises them whenever the state is assigned.
        /// </summary>
        public FoodLockerStatus ScreenState
        {
            get => screenState;
            set
            {
                screenState = value;
                OnPropertyChanged(nameof(ScreenState));
                OnPropertyChanged(nameof(IsInExpiredState));
                OnPropertyChanged(nameof(IsInStandardPendingState));
                OnPropertyChanged(nameof(IsInStandardReadyState));
                OnPropertyChanged(nameof(IsInOversizeReadyState));
                OnPropertyChanged(nameof(IsInPickedUpState));
            }
        }
        /// <summary>
        /// Unlike the other flags, Expired ignores IsInExceptionState, so it can be true while the
        /// exception state is shown.
        /// </summary>
        public bool IsInExpiredState => ScreenState == FoodLockerStatus.Expired;
        public bool IsInStandardPendingState => ScreenState == FoodLockerStatus.StandardPending &&
                                                !IsInExceptionState;
        public bool IsInStandardReadyState => ScreenState == FoodLockerStatus.StandardReady && !IsInExceptionState;
        public bool IsInOversizeReadyState => ScreenState == FoodLockerStatus.OversizeReady && !IsInExceptionState;
        public bool IsInPickedUpState => ScreenState == FoodLockerStatus.PickedUp && !IsInExceptionState;
        #endregion

        #region Ctor
        public FoodLockerOrderStatusViewModel(IOrderService orderService,
            IAccountService accountService,
            ILocationsService locationService,
            ISignalRService signalRService,
            IPickupTimeService pickupTimeService,
            IIdempotencyService idempotencyService) : base(orderService, accountService, locationService, signalRService, pickupTimeService, idempotencyService)
        {
            // Marks the screen as loading until InitializeAsync completes.
            ScreenLoadState = IsLoading;
        }
        #endregion

        #region Override Methods

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            // Ticks call TimerTick, which re-fetches the order; DisappearAsync stops the timer.
            TimerInterval = TimeSpan.FromMinutes(5);
            StartTimer();
            PickupTypeViewModel = GetPickupTypeViewModel(UserOrderInfo.PickupType);
            // Pickup ranges must be loaded before extraction, because CanPickupChange reads
            // PickupTimeRangeViewModels.
            PickupTimeRangeViewModels = await LoadPickupTimesAsync();
            SelectedPickupTimeRangeViewModel = GetSelectedPickupTimeForOrder();
            ExtractFieldsForDisplayFromOrderInfo();
            ScreenLoadState = default;

            // Subscribed last, so incoming messages refresh a screen whose fields are already
            // populated.
            await SubscribeSignalRClientAsync();
        }

        public override async Task DisappearAsync()
        {
            await base.DisappearAsync();
            StopTimer();
        }
        
        /// <summary>
        /// As an async void handler it catches its own exceptions, since they cannot reach a
        /// caller; a null message is dropped before the base class sees it.
        /// </summary>
        public override async void SignalRClientNotificationReceived(SignalRMessage message)
        {
            if (message == null)
            {
                return;
            }
            
            base.SignalRClientNotificationReceived(message);

            if (message.TryDeserialize(out OrderStatusMessage orderStatusMessage))
            {
                // The pushed status is written into the cached order, but RefreshScreenStateAsync
                // replaces UserOrderInfo. It therefore lasts only if the re-fetch fails.
                UserOrderInfo.FoodLockerInfo.Status = orderStatusMessage.FoodLockerStatus;
            }
            
            try
            {
                await RefreshScreenStateAsync();
            }
            catch (AppException appException)
            {
                await HandleAppExceptionsAsync(appException, ActiveScreen);
            }
            catch (Exception excep)
            {
                await ExceptionHandler.HandleExceptionAsync(excep, ScreenName);
            }
        }

        #endregion

        #region Commands

        [RelayCommand]
        private async Task TimeRangePickerDoneAsync()
        {
            try
            {
                await SetIsBusyAsync(true);
                
                // A null result means no updated order came back, so the displayed fields are left
                // as they were.
                var result = await UpdateOrderPickupTimeAsync(SelectedPickupTimeRangeViewModel);
                if (result != null)
                {
                    ExtractFieldsForDisplayFromOrderInfo();
                }
            }
            catch (AppException appException)
            {
                await HandleAppExceptionsAsync(appException, ActiveScreen);
            }
            catch (Exception excep)
            {
                // Busy is cleared before the generic handler runs; the finally block clears it
                // again.
                await SetIsBusyAsync(false);
                await ExceptionHandler.HandleExceptionAsync(excep, ScreenName);
            }
            finally
            {
                await SetIsBusyAsync(false);
            }
        }

        [RelayCommand]
        private async Task PullToRefreshAsync()
        {
            // The refresh indicator stays on for the whole fetch and is reset in finally, even
            // when an exception was handled.
            IsRefreshingScreen = true;
            try
            {
                await RefreshScreenStateAsync();
            }
            catch (AppException appException)
            {
                await HandleAppExceptionsAsync(appException, ActiveScreen);
            }
            catch (Exception excep)
            {
                await ExceptionHandler.HandleExceptionAsync(excep, ScreenName);
            }
            finally
            {
                IsRefreshingScreen = false;
            }
        }

        [RelayCommand]
        private async Task LocationNameTapAsync()
        {
            // Opens a map at the order location's coordinates.
            await ShowMapAsync(UserOrderInfo.Location.Latitude, UserOrderInfo.Location.Longitude);
        }

        #endregion

        #region Methods
        private async Task RefreshScreenStateAsync()
        {
            // Replaces the whole cached order with a fresh copy, then re-derives every displayed
            // value from it.
            UserOrderInfo = await GetOrderAsync(UserOrderInfo.OrderNumber, UserOrderInfo.GuestOrderGuid);
            ExtractFieldsForDisplayFromOrderInfo();
        }

        /// <summary>
        /// This method is in charge of extracting fields from order info that are going to be used in UI.
        /// </summary>
        private void ExtractFieldsForDisplayFromOrderInfo()
        {
            // StatusUpdatedUtc is stamped only when the status differs from the last seen one. A
            // null status compares unequal to any stored value, so it re-stamps on every call and
            // stores the enum default.
            if (UserOrderInfo?.FoodLockerInfo?.Status != foodLockerStatus)
            {
                StatusUpdatedUtc = DateTime.UtcNow;
                foodLockerStatus = UserOrderInfo.FoodLockerInfo.Status.GetValueOrDefault();
            }
            PickupLocationNickName = UserOrderInfo.Location.NickName;
            IsInExceptionState = UserOrderInfo.FoodLockerInfo.IsException;
            ScreenTitle = UserOrderInfo.FoodLockerInfo.Title;
            FoodLockerUnlockCode = UserOrderInfo.FoodLockerInfo.UnlockCode;
            // Assigned after IsInExceptionState so the flag notifications raised by the setter
            // read the new exception value.
            ScreenState = UserOrderInfo.FoodLockerInfo.Status.GetValueOrDefault();
            PickupTimeText = GetPickupTime();
            PickupTimeHeaderText = GetPickupTimeHeaderText(UserOrderInfo);
            InstructionContent = UserOrderInfo.FoodLockerInfo.Content.ToFormattedString();

            // An order whose trigger type is Abandoned counts as preparing even when its status is
            // not a preparing one.
            IsPreparingOrder = IsPreparingStatus(UserOrderInfo.Status) ||
                               UserOrderInfo.orderTriggerType == OrderTriggerType.Abandoned;

            // Changing pickup needs a non-preparing order, at least one loaded range, and state
            // StandardPending or StandardReadyPast. For example, StandardReady or an empty range
            // list gives false.
            CanPickupChange = !IsPreparingOrder && (
                            PickupTimeRangeViewModels?.Any() == true && (ScreenState == FoodLockerStatus.StandardPending ||
                                                                         ScreenState == FoodLockerStatus.StandardReadyPast));

            OrderStatusFooterItems = GetOrderStatusFooterItems();

            // Remove the Directions option once the order has been picked up.
            if (UserOrderInfo.FoodLockerInfo.Status == FoodLockerStatus.PickedUp)
            {
                // Checks the raw nullable status rather than ScreenState, so a null status never
                // removes the Directions item.
                OrderStatusFooterItems.Remove(OrderStatusFooterItems.FirstOrDefault(x => x.ItemType == OrderStatusFooterItemType.Directions));
            }
        }

        /// <summary>
        /// Runs on each five-minute tick; as async void it must catch everything itself.
        /// </summary>
        protected override async void TimerTick(object sender, EventArgs e)
        {
            try
            {
                await RefreshScreenStateAsync();
            }
            catch (AppException appException)
            {
                await HandleAppExceptionsAsync(appException, ActiveScreen);
            }
            catch (Exception excep)
            {
                await ExceptionHandler.HandleExceptionAsync(excep, ScreenName);
            }
        }

        #endregion
    }
}
