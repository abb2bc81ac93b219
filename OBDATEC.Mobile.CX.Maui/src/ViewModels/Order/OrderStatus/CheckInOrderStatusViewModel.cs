/*
 * Runs the check-in stage of an order status screen. InitializeAsync fetches check-in options
 * through the member or guest call, loads pickup data, fills display fields from UserOrderInfo,
 * computes CanCheckIn and picks the pre- or post-check-in view, then calls
 * SubscribeSignalRClientAsync last. CheckInAsync sends a check-in request and, on a successful
 * response for this order, moves the screen into its post-check-in preparing state. Order matters:
 * PopulateFieldsAsync must set IsCheckedIn and CheckInExpirationTimeUtc before AllowCheckIn and
 * ShowHidePrePostCheckInView read them. PreCheckInView, PostCheckInView and SetSlotTextAndImage
 * are hooks for derived classes, and SetSlotTextAndImage does nothing here.
 */
using System;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Client.Services;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using Microsoft.Maui.Controls;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Maui.Core;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Maps;
using OBDATEC.Mobile.CX.Maui.Utilities;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Tracking.Traceables;
using OBDATEC.Mobile.CX.Maui.Extensions;
using Mopups.Services;
using static Microsoft.Maui.ApplicationModel.Permissions;
using OBDATEC.Mobile.CX.Maui.Services.Order;
using OBDATEC.Mobile.CX.Maui.Services.Idempotency;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus
{
    public partial class CheckInOrderStatusViewModel : OrderStatusBaseViewModel
    {
        [ObservableProperty]
        private string titleText;

        [ObservableProperty]
        private string headerTitleText;

        [ObservableProperty]
        private string firstPointText;

        [ObservableProperty]
        private string firstPointDescriptionText;

        [ObservableProperty]
        private string secondPointText;

        [ObservableProperty]
        private string slotText;

        /// <summary>
        /// True when the order's CheckInInfo has a CheckedInTimeUtc, or after the first successful
        /// check-in in CheckInAsync.
        /// </summary>
        [ObservableProperty]
        private bool isCheckedIn;

        /// <summary>
        /// Set only by AllowCheckIn, from the expiration time, the check-in state and
        /// CheckInOptions.
        /// </summary>
        [ObservableProperty]
        private bool canCheckIn;

        [ObservableProperty] 
        private RangeObservableCollection<string> availableSlots;
        
        [ObservableProperty] 
        private string selectedAvailableSlot;

        [ObservableProperty] 
        private string slotCheckInImage;
        
        protected override Screen ActiveScreen => Screen.CheckInOrderStatus;
        
        /// <summary>
        /// A null value means no expiry, and AllowCheckIn then treats check-in as still open.
        /// </summary>
        protected DateTime? CheckInExpirationTimeUtc { get; set; }
        /// <summary>
        /// Set during InitializeAsync; AllowCheckIn reads AllowChangeCheckIn only once the order is
        /// already checked in.
        /// </summary>
        protected CheckInOptions CheckInOptions { get; set; }

        public CheckInOrderStatusViewModel(IOrderService orderService, 
                                           IAccountService accountService, 
                                           ILocationsService locationService,
                                           ISignalRService signalRService,
                                           IPickupTimeService pickupTimeService,
                                           IIdempotencyService idempotencyService
                                          ) : base(orderService, accountService, locationService, signalRService,
                                                   pickupTimeService, idempotencyService)
        {
        }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            if (IsAndroid)
            {
                // this delay is needed to control multiple calls to the CheckInOptions to avoid 
                // multiple alert dialogs, one for each CheckInOptions response
                await Task.Delay(100);
            }

            // get checkin options to control available check-in options and logic
            CheckInOptions = await GetCheckInOptionsAsync();
            PickupTypeViewModel = GetPickupTypeViewModel(UserOrderInfo.PickupType);
            PickupTimeRangeViewModels = await LoadPickupTimesAsync();
            SelectedPickupTimeRangeViewModel = GetSelectedPickupTimeForOrder();
            // An on-demand order counts as preparing whatever its status, so its pickup time
            // cannot be changed.
            IsPreparingOrder = IsPreparingStatus(UserOrderInfo.Status) || UserOrderInfo.orderTriggerType == OrderTriggerType.OnDemand;
            CanPickupChange = !IsPreparingOrder;
            
            // Must run before AllowCheckIn and ShowHidePrePostCheckInView, since both depend on
            // the check-in fields it sets.
            await PopulateFieldsAsync();
            AllowCheckIn();

            OrderStatusFooterItems = GetOrderStatusFooterItems();
            SetPlacedOrPreparingView();
            ShowHidePrePostCheckInView();
            await SubscribeSignalRClientAsync();
        }

        private void ShowHidePrePostCheckInView()
        {
            if (IsCheckedIn)
            {
                // This runs only from InitializeAsync, where IsCheckedIn was derived from
                // CheckInInfo, so the stored indicator restores the previously chosen slot.
                PostCheckInView(UserOrderInfo.CheckInInfo.CheckInIndicator);
            }
            else
            {
                PreCheckInView();
            }
        }

        protected virtual void PreCheckInView()
        {
            FirstPointText = AppStrings.FirstPointText;
            SecondPointText = AppStrings.SecondPointText;
        }

        protected virtual async Task PopulateFieldsAsync()
        {
            try
            {
                TitleText = AppStrings.CheckInButton;
                RestaurantPhoneNumber = UserOrderInfo.Location.Phone.CleanPhone();
                // The null-conditional chain yields false when there is no CheckInInfo or no
                // check-in time.
                IsCheckedIn = UserOrderInfo?.CheckInInfo?.CheckedInTimeUtc != null;
                CheckInExpirationTimeUtc = UserOrderInfo?.CheckInInfo?.CheckInExpirationTimeUtc;

                PickupTimeText = UserOrderInfo.OrderPrepTimeInfo.DisplayText;
                PickupTimeHeaderText = UserOrderInfo.OrderPrepTimeInfo.DisplayTextHeader;

                OrderStatusFooterItems = GetOrderStatusFooterItems();
            }
            catch (Exception exception)
            {
                // Any failure is reported here, so fields after the failing line keep their
                // previous values.
                await ExceptionHandler.HandleExceptionAsync(exception, ScreenName);
            }
        }

        protected void PreparingYourOrderView()
        {
            IsPreparingOrder = true;
            CanPickupChange = !IsPreparingOrder;
            TitleText = AppStrings.OrderStatusText;
        }
        
        /// <summary>
        /// Returns null if the request throws before a response arrives; callers pass
        /// isFirstTimeCheckIn as false when changing an existing check-in, which leaves the
        /// check-in flag and expiry as they were.
        /// </summary>
        protected virtual async Task<OrderFulfilmentStatus> CheckInAsync(bool isFirstTimeCheckIn, CheckInType checkInType, string selectedAvailableSlot)
        {
            OrderFulfilmentStatus orderFulfilmentStatus = null;
            await SetIsBusyAsync(true);

            try
            {
                var orderCheckInRequest = new OrderCheckInRequest
                {
                    CheckInType = checkInType,
                    CheckInIndicator = selectedAvailableSlot
                };
                orderFulfilmentStatus = await CheckInAsync(orderCheckInRequest);

                // A response for a different order number, or an unsuccessful one, is returned
                // without changing the view.
                if (orderFulfilmentStatus.Success && orderFulfilmentStatus.OrderId == UserOrderInfo.OrderNumber)
                {
                    PostCheckInView(selectedAvailableSlot);

                    if (isFirstTimeCheckIn)
                    {
                        IsCheckedIn = true;
                        CheckInExpirationTimeUtc = orderFulfilmentStatus.CheckInExpirationTimeUtc;
                        // Records the check-in locally so the order's stored status reflects it.
                        await _orderService.UpdateOrderStatusDataLocalAsync(UserOrderInfo.OrderNumber, true);
                    }

                    await CompleteOrCancelTripAsync(false, selectedAvailableSlot, null);
                }
            }
            catch (AppException apiEx)
            {
                await HandleAppExceptionsAsync(apiEx, ActiveScreen);
            }
            catch (Exception ex)
            {
                await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
            }
            finally
            {
                // Runs in finally so the busy indicator clears even after a handled exception.
                await SetIsBusyAsync(false);
            }

            return orderFulfilmentStatus;
        }
        
        protected virtual void PostCheckInView(string slotText)
        {
            HeaderTitleText = AppStrings.WeWillBeOutSoonText;
            FirstPointText = string.Empty;
            // Point texts are blanked so only the header, the ready-between description and the
            // slot show after check-in.
            FirstPointDescriptionText = AppStrings.YourOrderWillBeReadyBetweenText;
            SecondPointText = string.Empty;
            
            SetSlotTextAndImage(slotText: slotText);

            // Check-in also forces the preparing state, which disables pickup changes and switches
            // the title.
            PreparingYourOrderView();
            OrderStatusFooterItems = GetOrderStatusFooterItems();
        }

        private void AllowCheckIn()
        {
            // With an expiry of 10:00 UTC, a check at 09:55 gives true and one at 10:01 gives
            // false.
            bool allowCheckIn = CheckInExpirationTimeUtc == null || DateTime.UtcNow < CheckInExpirationTimeUtc;
            // Before check-in only the expiry matters; once checked in, changing it also needs
            // AllowChangeCheckIn.
            CanCheckIn = IsCheckedIn ? allowCheckIn && CheckInOptions.AllowChangeCheckIn : allowCheckIn;
        }

        private void SetPlacedOrPreparingView()
        {
            // Only switches into the preparing view; a placed order keeps the fields set earlier.
            if (IsPreparingOrder)
            {
                PreparingYourOrderView();
            }
        }
        
        /// <summary>
        /// Empty hook; isPreCheckIn is never passed as true from this class.
        /// </summary>
        protected virtual void SetSlotTextAndImage(bool isPreCheckIn = false, string slotText = null) {}

        protected async Task<CheckInOptions> GetCheckInOptionsAsync()
        {
            CheckInOptions checkInOptions = null;
            // The member call is used only when signed in with no guest order GUID; every other
            // case uses the guest call with that GUID, even if the GUID is empty.
            if (IsAuthenticated && string.IsNullOrEmpty(UserOrderInfo?.GuestOrderGuid))
            {
                checkInOptions = await _orderService.GetCheckInOptionsAsync(UserOrderInfo.OrderNumber);
            }
            else
            {
                checkInOptions = await _orderService.GetGuestCheckInOptionsAsync(UserOrderInfo.OrderNumber, UserOrderInfo.GuestOrderGuid);
            }

            return checkInOptions;
        }
        
    }
}
