/*
 * Drives the table check-in order status screen on top of the generic check-in order status flow.
 * After the base fields load, it offers the table names from the check-in options as pickable
 * slots, but only when there is at least one table and a maximum table capacity is set. The pre-
 * and post-check-in views set the header text, the slot image and text, and the footer items.
 * Confirming the slot picker checks the order in as a Table check-in with the currently selected
 * slot. Confirming the time picker updates the pickup time and reloads the fields.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Client.Services;
using OBDATEC.Mobile.CX.Client.Services.Providers.Launcher;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Maui.Services;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Idempotency;
using OBDATEC.Mobile.CX.Maui.Services.Order;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Dtos;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using OBDATEC.Mobile.CX.Maui.Tracking.Traceables;
using OBDATEC.Mobile.CX.Maui.Extensions;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus
{
    public partial class TableCheckInOrderStatusViewModel : CheckInOrderStatusViewModel
    {
        private const string TABLE_NUMBER_TXT = "";

        private readonly IOrderService orderService;
        private readonly IAccountService accountService;
        private readonly ILocationsService locationService;
        private readonly ISignalRService signalRService;
        private readonly ILauncherProvider launcherProvider;

        /// <summary>
        /// Only launcherProvider is stored here; every other dependency goes to the base
        /// constructor.
        /// </summary>
        public TableCheckInOrderStatusViewModel(
            IOrderService orderService,
            IAccountService accountService,
            ILocationsService locationService,
            ISignalRService signalRService,
            ILauncherProvider launcherProvider,
            IPickupTimeService pickupTimeService,
            IIdempotencyService idempotencyService)
            : base(orderService, accountService, locationService, signalRService, pickupTimeService, idempotencyService)
        {
            this.launcherProvider = launcherProvider;
        }

        protected override async Task PopulateFieldsAsync()
        {
            // Base population runs before the slot list is built from CheckInOptions.
            await base.PopulateFieldsAsync();
            if (this.CheckInOptions?.Tables?.Any() == true && this.CheckInOptions.MaxTableCapacity.HasValue)
            {
                // A fresh collection is assigned each time rather than refilling the old one;
                // without tables or a capacity value, the else branch leaves the picker empty.
                AvailableSlots = new RangeObservableCollection<string>(this.CheckInOptions.Tables);
            }
            else
            {
                AvailableSlots = new RangeObservableCollection<string>();
            }
        }

        protected override void PreCheckInView()
        {
            HeaderTitleText = AppStrings.FindTheLetterAtTheEndOfTheTableText.ToTitleCase();
            SetSlotTextAndImage(true, null);
            OrderStatusFooterItems = GetOrderStatusFooterItems();
        }

        protected override void PostCheckInView(string slotText)
        {
            SetSlotTextAndImage(false, slotText);
            HeaderTitleText = AppStrings.WeWillBringYourOrderToYourTableSoonText;
            // The footer is assigned through the application dispatcher and not awaited, so this
            // method returns before the assignment runs; PreCheckInView assigns it directly.
            Application.Current.Dispatcher.DispatchAsync(() => OrderStatusFooterItems = GetOrderStatusFooterItems());
        }

        protected override void SetSlotTextAndImage(bool isPreCheckIn, string slotText = null)
        {
            // The image file depends only on the check-in phase; the slot text is stored as given,
            // null before check-in.
            SlotCheckInImage = isPreCheckIn ? "img_pre_table_check_in_order_status.png" : "img_table_check_in_order_status.png";
            SlotText = slotText;
            // The guard skips re-assigning an equal value and keeps TABLE_NUMBER_TXT from becoming
            // the selected slot.
            if(SlotText != SelectedAvailableSlot && SlotText != TABLE_NUMBER_TXT)
                SelectedAvailableSlot = SlotText;
        }

        /// <summary>
        /// Selecting and changing a table both run the same view callback with false.
        /// </summary>
        [RelayCommand]
        private async Task SelectTableNumberAsync()
        {
            await ViewCallback.ExecuteAsync(false);
        }

        [RelayCommand]
        private async Task ChangeTableNumberAsync()
        {
            await ViewCallback.ExecuteAsync(false);
        }

        [RelayCommand]
        public async Task AvailableSlotPickerDoneAsync(string spaceNumber)
        {
            // One command serves both a first check-in and a later table change: isPreCheckIn is
            // true only while the order is not yet checked in, and the slot sent is
            // SelectedAvailableSlot.
            var isPreCheckIn = !IsCheckedIn;
            await CheckInAsync(isPreCheckIn, CheckInType.Table, SelectedAvailableSlot);
        }

        [RelayCommand]
        private async Task TimeRangePickerDoneAsync()
        {
            try
            {
                // The busy flag wraps the update; finally clears it even when an exception is
                // handled.
                await SetIsBusyAsync(true);
                var result = await UpdateOrderPickupTimeAsync(SelectedPickupTimeRangeViewModel);
                // A null result from the update skips the reload, leaving the screen as it was.
                if (result != null)
                {
                    await PopulateFieldsAsync();
                }
            }
            catch (AppException ex)
            {
                // App exceptions are routed with the screen context; any other exception goes to
                // the general handler with the screen name.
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

        protected override RangeObservableCollection<OrderStatusFooterItemViewModel> GetOrderStatusFooterItems()
        {
            // Returns the base footer items unchanged.
            return base.GetOrderStatusFooterItems();
        }
    }
}
