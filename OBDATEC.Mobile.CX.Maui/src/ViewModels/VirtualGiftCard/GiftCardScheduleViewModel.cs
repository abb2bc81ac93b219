/*
 * Drives the gift card delivery schedule step, where the user picks immediate or future delivery
 * and, for future delivery, a date, an hour and a time zone. LoadDataAsync seeds every choice from
 * GiftShoppingCart, or from defaults, and loads hours and time zones through
 * VirtualGiftCardService. The option command and the three Done commands rerun
 * HandleValidationAsync. It checks the chosen date and hour against the current time in the chosen
 * zone (TimeZoneDateTime) and sets the error messages and IsButtonDisabled. ContinueAsync writes
 * the choices back to the cart, then pops back or moves on to checkout or to payment method
 * selection.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Payment;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard.Base;
using CommunityToolkit.Maui.Core;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard
{
    public partial class GiftCardScheduleViewModel : VirtualGiftCardBaseViewModel
    {
        IPopupService PopupService { get; set; }
        /// <summary>
        /// Not set by the constructor, yet ShowHideDeliveryTimeControls calls it during
        /// LoadDataAsync, so it must be assigned before InitializeAsync runs.
        /// </summary>
        public IAnimationService AnimationService { get; set; }
        readonly IPaymentMethodService paymentMethodService;
        readonly IDevicePaymentService devicePayService;
        /// <summary>
        /// Copied from the cart's schedule flag in LoadDataAsync and used there to choose which
        /// option starts selected.
        /// </summary>
        private bool IsSchedule { get; set; }
        /// <summary>
        /// Current time in the selected zone, and the reference for all validation. It keeps the
        /// DateTime default until UpdateTimeZoneDataTime finds a selected zone.
        /// </summary>
        private DateTime TimeZoneDateTime { get; set; }

        /// <summary>
        /// Re-entry guard for DeliveryTimeOptionAsync, so a second tap during the animation and
        /// validation awaits is ignored.
        /// </summary>
        bool isAnimationRunning = false;

        [ObservableProperty]
        List<SelectItem> deliveryTimeOptions;

        [ObservableProperty]
        bool isHourValid;

        [ObservableProperty]
        SelectItem selectedDeliveryTimeOption;

        [ObservableProperty]
        DateTime selectedDate;

        [ObservableProperty]
        DateTime minimumDate;

        [ObservableProperty]
        DateTime maximumDate;

        /// <summary>
        /// Filled from VirtualGiftCardService; items are matched by Value against an hour of the
        /// day.
        /// </summary>
        [ObservableProperty]
        List<VirtualGiftCardItem<int>> hours;

        [ObservableProperty]
        VirtualGiftCardItem<int> selectedHour;

        [ObservableProperty]
        List<AppTimeZone> timeZones;

        [ObservableProperty]
        AppTimeZone selectedTimeZone;

        [ObservableProperty]
        bool isButtonDisabled;

        [ObservableProperty]
        string invalidSelectedDateErrorMessage;

        [ObservableProperty]
        string invalidSelectedHourErrorMessage;

        public GiftCardScheduleViewModel(IDevicePaymentService devicePayService, IPaymentMethodService paymentMethodService)
        {
            this.paymentMethodService = paymentMethodService;
            this.devicePayService = devicePayService;
            // Both bounds start from device local time. UpdateTimeZoneDataTime later moves
            // MaximumDate to the selected zone's time, and LoadDataAsync may push MinimumDate to
            // tomorrow.
            MinimumDate = DateTime.Now;
            MaximumDate = DateTime.Now.AddMonths(6);
            // Built here, before LoadDataAsync runs, so LoadDataAsync can look options up by
            // Index.
            PopulateDeliveryTimeOption();
        }

        /// <summary>
        /// Initialize data.
        /// </summary>
        /// <returns></returns>
        public override async Task InitializeAsync()
        {
            // Cart state, hours and time zones are loaded before the base initialization runs.
            await LoadDataAsync();

            await base.InitializeAsync();
        }

        private async Task HandleValidationAsync()
        {
            // In case of immediately IsButtonDisabled is always false
            if (SelectedDeliveryTimeOption?.Index == 0)
            {
                IsButtonDisabled = false;
                return;
            }

            // Refreshes the reference time first, so a changed time zone takes effect. The date
            // check compares dates only, so today in the selected zone counts as valid.
            UpdateTimeZoneDataTime();
            InvalidSelectedDateErrorMessage = SelectedDate.Date < TimeZoneDateTime.Date ? "Invalid seleceted Date" : null;

            if (SelectedHour == null)
            {
                // With no hour chosen, the default is the next local hour; at 14:20 this picks 15.
                // At 23:xx the value is 24, which leaves SelectedHour null unless Hours has an
                // item with that value.
                var selectedHourValue = DateTime.Now.Hour + 1;

                if (Hours == null)
                {
                    Hours = await VirtualGiftCardService.GetHoursAsync();
                }

                SelectedHour = Hours.FirstOrDefault(h => h.Value == selectedHourValue);
            }

            if (SelectedHour == null)
            {
                // No hour means the hour is invalid and Continue is blocked. The existing error
                // messages are left untouched.
                IsHourValid = false;
                IsButtonDisabled = true;
                return;
            }

            // Joins the chosen date with the chosen hour. If the zone time is 15:30 today and hour
            // 15 is chosen, 15:00 is earlier, so the hour error is set and IsHourValid is false.
            var currentDateWithHours = SelectedDate.Date.GetDateWithHours(SelectedHour.Value);
            InvalidSelectedHourErrorMessage = currentDateWithHours < TimeZoneDateTime ? "Invalid selected hour" : null;
            // At exactly the zone time no error message is set, but IsHourValid is false because
            // the comparison is strict.
            IsHourValid = currentDateWithHours > TimeZoneDateTime;

            // Continue is blocked while either error message is non-empty.
            IsButtonDisabled = !string.IsNullOrEmpty(InvalidSelectedDateErrorMessage) || !string.IsNullOrEmpty(InvalidSelectedHourErrorMessage);
        }

        private void UpdateRadioButtonsState(SelectItem selectItem)
        {
            if (selectItem == null)
            {
                return;
            }

            // Single-selection behaviour: the previously selected option is cleared before the new
            // one is marked.
            var previouslySelectedOption = DeliveryTimeOptions?.FirstOrDefault(x => x.IsSelected);
            if (previouslySelectedOption != null)
            {
                previouslySelectedOption.IsSelected = false;
            }

            // Picking an option enables the button right away. HandleValidationAsync may disable
            // it again when Future is chosen.
            IsButtonDisabled = false;
            selectItem.IsSelected = true;
            SelectedDeliveryTimeOption = selectItem;
        }

        /// <summary>
        /// Show hide delivery Time controls.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private async Task ShowHideDeliveryTimeControls(int index)
        {
            // The extra controls are shown only for Future; any other index hides them.
            var isShowing = index == (int)GiftCardDeliveryTimeOptions.Future;
            await AnimationService.ShowHideAsync(isShowing);
        }

        /// <summary>
        /// Add Immediately and In The Future options.
        /// </summary>
        private void PopulateDeliveryTimeOption()
        {
            DeliveryTimeOptions = new List<SelectItem>()
            {
                new() {Value =false, Title = AppStrings.NowTitle, Index = (int)GiftCardDeliveryTimeOptions.Immediately },
                new() {Value =true, Title = AppStrings.FutureTitle, SmallTitle = AppStrings.FutureDescription, Index =(int)GiftCardDeliveryTimeOptions.Future},
            };
        }

        /// <summary>
        /// Load Delivery Time Options.
        /// </summary>
        private async Task LoadDataAsync()
        {
            // Load Schedule section
            if (GiftShoppingCart.IsSchedule is not null)
            {
                IsSchedule = (bool)GiftShoppingCart.IsSchedule;
                // The saved flag maps to an option index: true selects Future, false selects
                // Immediately.
                var index = IsSchedule ? (int)GiftCardDeliveryTimeOptions.Future : (int)GiftCardDeliveryTimeOptions.Immediately;
                await ShowHideDeliveryTimeControls(index);
                var selectedOption = DeliveryTimeOptions.FirstOrDefault(x => x.Index == index);
                UpdateRadioButtonsState(selectedOption);
            }
            else // Initial value
            {
                // With no saved flag the controls are hidden and no option is selected, so the
                // button ends up disabled by the last line.
                await ShowHideDeliveryTimeControls((int)GiftCardDeliveryTimeOptions.Immediately);
            }

            // ScheduleDate
            if (GiftShoppingCart.ScheduleDate != null)
            {
                SelectedDate = (DateTime)GiftShoppingCart.ScheduleDate;
            }
            else  // Initial value
            {
                SelectedDate = DateTime.Now;
            }

            // ScheduleHour
            Hours = await VirtualGiftCardService.GetHoursAsync();

            // The saved hour is matched by value; if no item matches, SelectedHour stays null.
            if (GiftShoppingCart.ScheduleHour != null)
            {
                SelectedHour = Hours.FirstOrDefault(h => h.Value == GiftShoppingCart.ScheduleHour);
            }
            else // Initial value
            {
                var selectedHourValue = DateTime.Now.Hour + 1;

                // From 23:00 onward the next hour would be 24. The default wraps to hour 0 of the
                // next day, and that day becomes the earliest selectable date.
                if (DateTime.Now.Hour > 22)
                {
                    selectedHourValue = 0;
                    var newTime = DateTime.Now.AddDays(1);
                    SelectedDate = newTime;
                    MinimumDate = newTime;
                }

                SelectedHour = Hours.FirstOrDefault(h => h.Value == selectedHourValue);
            }

            // FeatureSetUp
            var feature = await VirtualGiftCardService.GetFeatureConfigurationAsync(true);
            // Time zones come from the feature configuration; the argument passed is true.
            TimeZones = feature.TimeZones;

            // ScheduleTimeZone
            if (GiftShoppingCart.ScheduleTimeZone != null)
            {
                SelectedTimeZone = TimeZones.FirstOrDefault(t => t.Id == GiftShoppingCart.ScheduleTimeZone?.Id);
            }
            else // Initial value
            {
                // By default the zone whose TzdbName equals the device's local zone Id is chosen.
                // If none matches, SelectedTimeZone is null and TimeZoneDateTime is not updated.
                SelectedTimeZone = TimeZones.FirstOrDefault(t => t.TzdbName == TimeZoneInfo.Local.Id);
            }

            // Sets the reference time and MaximumDate for the chosen zone before any user
            // interaction.
            UpdateTimeZoneDataTime();

            // Continue is enabled only once a delivery option is selected.
            IsButtonDisabled = SelectedDeliveryTimeOption == null;
        }

        private void UpdateTimeZoneDataTime()
        {
            if (SelectedTimeZone == null)
            {
                return;
            }

            // The six-month limit is recomputed from the zone's current time.
            TimeZoneDateTime = DateTimeExtensions.GetTimeZoneDateTime(SelectedTimeZone.TzdbName);
            MaximumDate = TimeZoneDateTime.AddMonths(6);
        }

        #region Commands
        [RelayCommand]
        private async Task DeliveryTimeOptionAsync(SelectItem selectItem)
        {
            // Taps that arrive while a previous tap is still being handled are dropped.
            if (isAnimationRunning)
            {
                return;
            }

            isAnimationRunning = true;

            UpdateRadioButtonsState(selectItem);

            // The animation and then validation run in sequence before the guard is released.
            await ShowHideDeliveryTimeControls(selectItem.Index);
            await HandleValidationAsync();

            isAnimationRunning = false;
        }

        [RelayCommand]
        private async Task ContinueAsync()
        {

            // Disabled first to block repeated taps. On the early returns before the try block it
            // stays disabled.
            IsButtonDisabled = true;
            if (SelectedDeliveryTimeOption == null || (SelectedDeliveryTimeOption.Index == (int)GiftCardDeliveryTimeOptions.Future && SelectedHour == null))
            {
                return;
            }

            // The future flag comes from the option index. The hour value is read even when
            // Immediately is chosen, with a default when no hour is selected.
            SaveOrUpdateVirtualGiftCardData(SelectedDeliveryTimeOption?.Index == ((int)GiftCardDeliveryTimeOptions.Future), SelectedDate, SelectedHour?.Value ?? default, SelectedTimeZone);

            // Update Screen and set state.
            if (IsUpdateScreenAndChangeState())
            {
                // When returning to an earlier screen, the step simply pops, without any payment
                // method handling.
                await Navigation.PopAsync();
                return;
            }

            try
            {
                // If already had selected a payment method.
                if (GiftShoppingCart?.SelectedPaymentMethod != null)
                {
                    // A payment method is already on the cart, so the flow goes straight to
                    // checkout.
                    await Navigation.NavigateToAsync(nameof(GiftCardCheckoutViewModel));

                    //  If there is no a payment method available.
                }
                else
                {
                    await SetIsBusyAsync(true);

                    // A null subtotal is treated as zero when loading payment details.
                    decimal orderTotal = GiftShoppingCart.Subtotal ?? 0;
                    var paymentMethod = await paymentMethodService.LoadPaymentDetailAsync(orderTotal);
                    // The loaded payment method list is stored on SecurityContext for later
                    // screens.
                    SecurityContext.AvailablePaymentMethods = paymentMethodService.PaymentMethodViewModels;

                    await SetIsBusyAsync(false);

                    //  Validation to avoid adding a payment that is not accepted in GC options.
                    if (paymentMethodService.IsNonAcceptableVirtualGiftCardPaymentMethods())
                    {
                        // First-time add flow. Its route goes up two Shell levels to checkout,
                        // while the unacceptable-method branch below goes up one.
                        var parameter = new PaymentMethodsContext
                        {
                            OrderTotal = GiftShoppingCart.OrderTotal,
                            FlowType = PaymentMethodsFlowType.FirstTimeAddForGiftCard,
                            Route = $"../../{nameof(GiftCardCheckoutViewModel)}"
                        };

                        await Navigation.NavigateToAsync(nameof(MyPaymentMethodsViewModel), parameter);

                        //  Validation to avoid a payment method that is not accepted for gift cards.
                    }
                    else if (paymentMethod != null && paymentMethod.Type.IsNotAcceptablePaymentMethodForGiftCards())
                    {
                        var parameter = new PaymentMethodsContext
                        {
                            OrderTotal = GiftShoppingCart.OrderTotal,
                            FlowType = PaymentMethodsFlowType.GiftCardCheckout,
                            Route = $"../{nameof(GiftCardCheckoutViewModel)}"
                        };

                        await Navigation.NavigateToAsync(nameof(MyPaymentMethodsViewModel), parameter);
                    }
                    else
                    {
                        // An acceptable default method is stored on the cart before checkout.
                        GiftShoppingCart.SelectedPaymentMethod = paymentMethod;
                        await Navigation.NavigateToAsync(nameof(GiftCardCheckoutViewModel));
                    }
                }

            }
            catch (Exception ex)
            {
                // log an error
                await ExceptionHandler.HandleExceptionAsync(ex, "GiftCardScheduleView");
            }
            finally
            {
                // Runs on every path through the try block, including after a handled exception,
                // so busy state is cleared and Continue is enabled again.
                await SetIsBusyAsync(false);
                IsButtonDisabled = false;
            }
        }

        [RelayCommand]
        private async Task DateDoneAsync()
        {
            // The date, hour and time zone Done commands all rerun the same validation. A changed
            // time zone is picked up there through UpdateTimeZoneDataTime.
            await HandleValidationAsync();
        }

        [RelayCommand]
        private async Task HoursDoneAsync()
        {
            await HandleValidationAsync();
        }

        [RelayCommand]
        private async Task TimeZoneDoneAsync()
        {
            await HandleValidationAsync();
        }
        #endregion
    }
}
