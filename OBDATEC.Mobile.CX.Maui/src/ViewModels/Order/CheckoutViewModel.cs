/*
 * Drives the checkout screen. It turns the shopping cart's pickup method, pickup time, location,
 * contact info, payment method and totals into bound rows, and sends the user to the page that
 * edits each row. It then places the order. Loading runs through the cache state service: the
 * constructor registers LoadDataAsync as its loader, and InitializeAsync triggers it before any
 * check reads the cart's payment method or totals. Placing an order runs these steps in turn: the
 * expired-card and gift-card checks, a search for a recent matching order, building the payment
 * info for the payment type, server validation, and navigation to the confirming page. Server
 * failures arrive as AppException codes, and ShowErrorMessageAsync maps them to dialogs that lead
 * the user to the page that can resolve them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Analytics;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Payment;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Templates;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;
using OBDATEC.Mobile.CX.Util;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order
{
    public partial class CheckoutViewModel : BaseOrderViewModel
    {
        /// <summary>
        /// Injected services, held for the life of the view model. Each is used only through the
        /// calls in this class.
        /// </summary>
        readonly IOrderService orderService;
        readonly IPaymentMethodService paymentMethodService;
        readonly IAccountService accountService;
        readonly IDevicePaymentService devicePaymentService;
        readonly IPayPalPaymentProviderServiceManager payPalPaymentProvider;
        readonly ILocationsService locationsService;
        readonly ICacheStateService cacheStateService;
        readonly INowTimeFetcher nowTimeFetcher;
        readonly IPazePaymentService pazePaymentService;
        /// <summary>
        /// Set on every load by GetCustomerInfoAsync. It is passed to the contact info page and
        /// copied into the validation request when an order is placed.
        /// </summary>
        CustomerInfo customerInfo;
        /// <summary>
        /// Assigned only by PopulateOrderTotal, which runs only when the cart has a payment method.
        /// The gift-card check, the duplicate-order search, the device-wallet branch and the
        /// payment methods context all read it.
        /// </summary>
        OrderTotal orderTotal;
        /// <summary>
        /// Taken from the cart only while null, so later loads keep the same instance.
        /// ShowInvalidLocationTimingMessageAsync updates it in place with SetLocation.
        /// </summary>
        IUnitLocationService unitLocation;
        /// <summary>
        /// Copied from the cart on each load. It picks the delivery or pickup labels and sends
        /// pickup-method edits to the location page instead.
        /// </summary>
        bool isDelivery;
        /// <summary>
        /// Created on first use by ChangePaymentMethodAsync and reused afterwards, so settings from
        /// an earlier call stay on it.
        /// </summary>
        PaymentMethodsContext paymentMethodsContext;
        /// <summary>
        /// Arrives through ApplyQueryAttributes and is passed unchanged to the pickup method and
        /// pickup time pages. It stays null if no query supplied it.
        /// </summary>
        PickupTimeContext pickupTimeContext;

        /// <summary>
        /// Scratch list rebuilt from scratch on every load and then handed to the bound
        /// CheckoutItemViewModels collection.
        /// </summary>
        List<CheckoutItemViewModel> checkoutItemViewModelList = new();

        /// <summary>
        /// Order total shown in the summary row. PlaceOrderAsync and GetPazePaymentTokenAsync
        /// request a device or Paze token only when this is above zero.
        /// </summary>
        [ObservableProperty]
        decimal total;

        /// <summary>
        /// Tax disclaimer text copied from the order total's line items.
        /// </summary>
        [ObservableProperty]
        string taxDisclaimer;
        
        /// <summary>
        /// True when any one of the three wallet flags below is true; it is recomputed from them on
        /// each load that has a payment method.
        /// </summary>
        [ObservableProperty]
        bool isAppleOrGooglePayOrPazePaymentMethod;

        [ObservableProperty]
        bool isApplePayPaymentMethod;

        [ObservableProperty]
        bool isGooglePayPaymentMethod;

        [ObservableProperty]
        bool isPazePaymentMethod;
        
        /// <summary>
        /// Set at the start of PlaceOrderAsync and cleared on each early exit and on failure.
        /// EditItemAsync ignores taps while it is set, and InitializeAsync clears it when the page
        /// is shown again.
        /// </summary>
        [ObservableProperty]
        bool isPlaceOrderButtonDisabled;

        /// <summary>
        /// Starts with fixed rows so the list has content before the first load supplies the real
        /// rows.
        /// </summary>
        public RangeObservableCollection<CheckoutItemViewModel> CheckoutItemViewModels { get; } = new(GetMockCheckoutItemViewModel());

        /// <summary>
        /// Starts with subtotal and tax rows of zero until PopulateOrderTotal supplies the real
        /// totals.
        /// </summary>
        public RangeObservableCollection<TotalItemViewModel> TotalItemViewModels { get; } = new(GetMockTotalItemViewModel());
        
        /// <summary>
        /// Stores the services and registers this view model's load and busy callbacks with the
        /// cache state service.
        /// </summary>
        public CheckoutViewModel(
            IOrderService orderService,
            IPaymentMethodService paymentMethodService,
            IAccountService accountService,
            IDevicePaymentService devicePaymentService,
            IPayPalPaymentProviderServiceManager payPalPaymentProvider,
            ILocationsService locationsService,
            ICacheStateService cacheStateService,
            INowTimeFetcher nowTimeFetcher,
            IPazePaymentService pazePaymentService)
        {
            this.orderService = orderService;
            this.paymentMethodService = paymentMethodService;
            this.accountService = accountService;
            this.devicePaymentService = devicePaymentService;
            this.payPalPaymentProvider = payPalPaymentProvider;
            this.locationsService = locationsService;
            this.cacheStateService = cacheStateService;
            this.nowTimeFetcher = nowTimeFetcher;
            this.pazePaymentService = pazePaymentService;

            // From here on, the cache state service runs LoadDataAsync when InitializeAsync asks
            // it to load.
            this.cacheStateService.InternalLoadAsync = this.LoadDataAsync;
            this.cacheStateService.SetIsBusyAsync = this.SetIsBusyAsync;
            // Turns on the cache state service's CatchExceptions option for the load it runs.
            this.cacheStateService.CatchExceptions = true;
        }

        /// <summary>
        /// Order matters here. Loading must come first because the checks in
        /// ShowErrorMessageOnPageLoadAsync and the analytics call read the payment method,
        /// orderTotal and unitLocation that the load sets.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            await this.cacheStateService.LoadFromCacheAsync();
            this.cacheStateService.Reset();
            // Re-enables ordering when the page is shown again after a place-order attempt that
            // navigated away with the button still disabled.
            this.IsPlaceOrderButtonDisabled = false;

            // Runs the same expired-card and gift-card checks that PlaceOrderAsync uses, so the
            // problem is shown as soon as the page appears.
            await ShowErrorMessageOnPageLoadAsync();

            FirebaseAnalytics.TrackScreenView(AnalyticsScreen.ConfirmAndPay, unitLocation?.Unit);
        }

        /// <summary>
        /// The method is async void because it overrides a void method, so callers do not wait for
        /// the error dialog to close. Values of the wrong type become null through the as casts; a
        /// null pickup context is stored as null, and a null exception is ignored by
        /// ShowErrorMessageAsync.
        /// </summary>
        public override async void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            if (query?.TryGetValue("PickupTimeContext", out var pickupTimeContext) ?? false)
            {
                this.pickupTimeContext = pickupTimeContext as PickupTimeContext;
            }

            if (query?.TryGetValue("AppException", out var exception) ?? false)
            {
                await ShowErrorMessageAsync(exception as Exception);
            }
            
            // Clearing the dictionary keeps the same context or exception from being applied a
            // second time.
            query?.Clear();
        }

        /// <summary>
        /// Builds the rows in a fixed order: pickup method, time, location, contact, payment,
        /// summary. If the cart has no payment method, it stops after the contact row, and the
        /// payment flags and totals keep their previous values.
        /// </summary>
        private async Task LoadDataAsync(bool fromCache)
        {
            this.checkoutItemViewModelList.Clear();
            this.isDelivery = this.ShoppingCart.IsDelivery;

            // Pickup Method
            var pickupMethod = this.ShoppingCart.PickupType;
            this.checkoutItemViewModelList.Add(new CheckoutItemViewModel
            {
                ItemType = CheckoutItemEnum.PickupMethod,
                Label = this.isDelivery ? AppStrings.OrderTypeTitle : AppStrings.PickupMethodTitle,
                Icon = pickupMethod.IconImage,
                Title = pickupMethod.Text
            });

            // Pickup Time
            var pickupTime = this.ShoppingCart.PickupTime;
            // Immediate pickup shows the time's text plus a detail line. A scheduled time shows
            // its range with suffix instead.
            var pickupTimeItem = new CheckoutItemViewModel
            {
                ItemType = CheckoutItemEnum.PickupTime,
                Label = this.isDelivery ? AppStrings.DeliveryTimeTitle : AppStrings.PickupTimeTitle,
                Icon = pickupTime.IconImage,
                Title = pickupTime.IsImmediate
                    ? pickupTime.Text
                    : pickupTime.DisplayTimeRangeWithSuffix
            };
            if (pickupTime.IsImmediate)
            {
                pickupTimeItem.Description = $"\n{pickupTime.DetailText}";
            }
            this.checkoutItemViewModelList.Add(pickupTimeItem);

            // Only the first load copies the cart's location. Later loads reuse the instance that
            // other steps may have updated.
            if (this.unitLocation is null)
            {
                this.unitLocation = this.ShoppingCart.PickupLocation;
            }

            var deliveryAddress = await this.ShoppingCart.GetDeliveryAddressAsync();

            // Delivery rows show the formatted delivery address and its instructions with an empty
            // title. Pickup rows show the location nickname, with the address on a new line.
            this.checkoutItemViewModelList.Add(new CheckoutItemViewModel
            {
                ItemType = CheckoutItemEnum.PickupLocation,
                Label = this.isDelivery ? AppStrings.DeliveryAddressTitle : AppStrings.PickupLocationTitle,
                Icon = "ic_location_pin_dark.png",
                Title = this.isDelivery ? string.Empty : this.unitLocation.NickName,
                Description = this.isDelivery ? deliveryAddress.FormatDeliveryAddress() : $"\n{this.unitLocation.Location?.GetFormatedLocationAddress()}",
                IsDelivery = this.isDelivery,
                DeliveryInstructions = deliveryAddress?.Instructions
            });

            // Contact info
            this.customerInfo = await GetCustomerInfoAsync();
            this.checkoutItemViewModelList.Add(new CheckoutItemViewModel
            {
                ItemType = CheckoutItemEnum.ContactInfo,
                Label = AppStrings.ContantInfoTitle,
                Icon = "ic_profile.png",
                Title = this.customerInfo?.GetFullName(),
                Description = $"\n{this.customerInfo?.Email}"
            });

            // Payment method
            if (this.ShoppingCart.PaymentMethod is not { } paymentMethod)
            {
                // With no payment method the payment, order summary and totals rows are not added;
                // the rows built so far are still shown.
                this.CheckoutItemViewModels.AddRange(this.checkoutItemViewModelList, true);
                return;
            }

            // These flags choose the payment branch in PlaceOrderAsync, so they must be set from
            // the cart's current payment type before an order is placed.
            this.IsApplePayPaymentMethod = paymentMethod.Type == PaymentMethodType.ApplePay;
            this.IsGooglePayPaymentMethod = paymentMethod.Type == PaymentMethodType.GooglePay;
            this.IsPazePaymentMethod = paymentMethod.Type == PaymentMethodType.Paze;
            this.IsAppleOrGooglePayOrPazePaymentMethod = this.IsApplePayPaymentMethod || this.IsGooglePayPaymentMethod || this.IsPazePaymentMethod;

            // For the OblenoGiftCard type, surrounding parentheses are trimmed from Text. Other
            // types show Text, or DisplayType when Text is null.
            this.checkoutItemViewModelList.Add(new CheckoutItemViewModel
            {
                ItemType = CheckoutItemEnum.PaymentMethod,
                Label = AppStrings.PaymentMethodTitle,
                Icon = $"{paymentMethod.PaymentTypeImage}.png",
                Title = paymentMethod.Type != PaymentMethodType.OblenoGiftCard
                            ? paymentMethod.Text ?? paymentMethod.DisplayType
                            : paymentMethod.Text.Trim('(', ')'),
                IsOrange = false
            });

            // Order summary
            PopulateOrderTotal();
            // The summary title formats the total with the current culture's currency format "C2".
            // For example, 12.5 becomes "$12.50" under en-US.
            this.checkoutItemViewModelList.Add(new CheckoutItemViewModel
            {
                ItemType = CheckoutItemEnum.OrderSummary,
                Label = AppStrings.OrderSummaryTitle,
                Icon = "ic_money_dark.png",
                Title = this.Total.ToString("C2"),
                LinkLabel = "Edit Items",
                IsBottomLineVisible = false
            });

            // Rows reach the bound collection only here or at the early return above.
            this.CheckoutItemViewModels.AddRange(this.checkoutItemViewModelList, true);
        }

        /// <summary>
        /// Fixed rows shown before the first load. They have no item type set, so they carry no
        /// real cart data.
        /// </summary>
        private static IEnumerable<CheckoutItemViewModel> GetMockCheckoutItemViewModel()
        {
            return new List<CheckoutItemViewModel>
            {
                new()
                {
                    Label = "Pickup\nMethod:",
                    Icon = "ic_location_pin_dark.png",
                    Title = "None"
                },
                new()
                {
                    Label = "Pickup\nTime:",
                    Icon = "",
                    Title = "None"
                },
                new()
                {
                    Label = "Pickup\nLocation:",
                    Icon = "ic_location_pin_dark.png",
                    Title = "None"
                },
                new()
                {
                    Label = "Contact\nInfo:",
                    Icon = "ic_profile.png",
                    Title = "None"
                },
                new()
                {
                    Label = "Payment\nMethod",
                    Icon = "",
                    Title = "In Store"
                },
                new()
                {
                    Label = "Order\nSummary",
                    Icon = "ic_money_dark.png",
                    Title = "$0.00",
                }
            };
        }
        
        /// <summary>
        /// Fixed total rows with zero amounts, shown until PopulateOrderTotal runs.
        /// </summary>
        private static IEnumerable<TotalItemViewModel> GetMockTotalItemViewModel()
        {
            return new List<TotalItemViewModel>
            {
                new()
                {
                    Description = "Items Subtotal",
                    Amount = 0.00M,
                },
                new()
                {
                    Description = "Tax",
                    Amount = 0.00M
                },
            };
        }

        /// <summary>
        /// Copies the cart's order total into the field and the bound Total. It then builds the
        /// total rows from the line items, passing the tip navigation callback so a tip row can
        /// open the tip page.
        /// </summary>
        private void PopulateOrderTotal()
        {
            this.orderTotal = this.ShoppingCart.OrderTotal;
            this.Total = this.orderTotal.Total;

            var totalItems = new List<TotalItemViewModel>();
            totalItems.PopulateTotalItems(this.orderTotal.LineItems, this.NavigateToTipViewAsync);
            this.TotalItemViewModels.AddRange(totalItems, true);
            this.TaxDisclaimer = this.orderTotal.LineItems.TaxDisclaimer;
        }

        /// <summary>
        /// Stored customer info with a non-blank first name is used as it is. Guests get whatever
        /// is stored, which can be null. A signed-in user with no stored name gets a record built
        /// from the security context's user, and that record is saved for the next call.
        /// </summary>
        private async Task<CustomerInfo> GetCustomerInfoAsync()
        {
            var customerInfo = await this.accountService.GetCustomerInfoAsync();

            if (!string.IsNullOrWhiteSpace(customerInfo?.FirstName))
            {
                return customerInfo;
            }

            if (!this.IsAuthenticated)
            {
                return customerInfo;
            }

            var user = this.SecurityContext.User;
            customerInfo = new CustomerInfo
            {
                FirstName = user.FirstName,
                LastName = user.LastName,
                PhoneNumber = user.PhoneNumber,
                Email = user.Email
            };

            await this.accountService.SaveCustomerInfoAsync(customerInfo);

            return customerInfo;
        }

        /// <summary>
        /// Returns true only when neither check showed a dialog. The gift-card check runs only
        /// after the card check passes, so at most one dialog appears per call.
        /// </summary>
        private async Task<bool> ShowErrorMessageOnPageLoadAsync()
        {
            var canContinue = true;
            canContinue = await ShowExpiredCardMessageAsync();

            if (!canContinue)
            {
                return canContinue;
            }

            canContinue = await ShowInsufficientGiftCardFundsMessageAsync();
            return canContinue;
        }

        /// <summary>
        /// Shows a dialog only for card-type payments marked expired. Returns false whenever the
        /// dialog appears, whether the user cancels, dismisses it or goes to edit the card.
        /// </summary>
        private async Task<bool> ShowExpiredCardMessageAsync()
        {
            var cardInfo = this.ShoppingCart?.PaymentMethod;

            // Payment type is not card or is not expired
            if (cardInfo?.Type.GetPaymentType() != PaymentType.Card || !cardInfo.IsExpired)
            {
                return true;
            }

            // Show an overlay message
            var result = await ShowAlertAsync(
                                    AppStrings.ExpiredCardTitle,
                                    AppStrings.ExpiredCardMessage,
                                    true,
                                    new DialogButtonItem { Title = AppStrings.EditSelectedCardTitle },
                                    new DialogButtonItem { Title = AppStrings.NevermindCancelText, ButtonStyle = ButtonStyle.Cancel, IsCancel = true });

            // A dismissed dialog gives a null result, which counts as cancel here.
            if (result?.IsCancel is null or true)
            {
                return false;
            }

            await ChangePaymentMethodAsync();
            return false;
        }

        /// <summary>
        /// Applies only to gift-card payments. The balance is parsed from the method's Text using
        /// en-US currency rules. For example, "$25.00" parses to 25.00 and passes for a total of
        /// 18.40. Text that doesn't parse is treated as not enough funds.
        /// </summary>
        private async Task<bool> ShowInsufficientGiftCardFundsMessageAsync()
        {
            var cardInfo = ShoppingCart?.PaymentMethod;

            // Payment type is not gift card
            if (cardInfo?.Type.GetPaymentType() != PaymentType.GiftCard)
            {
                return true;
            }

            // The comparison reads orderTotal, so this check depends on a load having populated
            // the totals.
            if (decimal.TryParse(cardInfo.Text, NumberStyles.Currency, CultureInfo.GetCultureInfo("en-US"), out var balance)
                && balance >= this.orderTotal.Total)
            {
                return true;
            }

            // Show an overlay message
            var result = await ShowAlertAsync(
                AppStrings.FundsNeededTitle,
                AppStrings.FundsNeededMessage,
                true,
                new DialogButtonItem { Title = AppStrings.EditSelectedPaymentMethodTitle },
                new DialogButtonItem { Title = AppStrings.NevermindCancelText, ButtonStyle = ButtonStyle.Cancel, IsCancel = true });

            if (result?.IsCancel is null or true)
            {
                return false;
            }

            await ChangePaymentMethodAsync();
            return false;
        }

        /// <summary>
        /// Exceptions that are not AppException go straight to the shared handler. An AppException
        /// is routed by its error code to a dialog that can send the user to the page able to
        /// resolve it, and unknown codes fall back to the shared handler.
        /// </summary>
        private async Task ShowErrorMessageAsync(Exception ex)
        {
            if (ex is null)
            {
                return;
            }

            if (ex is not AppException appException)
            {
                await ExceptionHandler.HandleExceptionAsync(ex, this.ScreenName);
                return;
            }

            switch (appException.ErrorCode)
            {
                case ErrorCode.MobileOrderNotSupported:
                    await ShowMobileOrderNotSupportedMessageAsync();
                    break;
                case ErrorCode.OrderQuoteIdInvalid:
                    await ChangeLocationAsync();
                    break;
                case ErrorCode.InvalidPhoneNumber:
                    await ShowInvalidPhoneNumberForDeliveryMessageAsync();
                    break;
                case ErrorCode.PickTimeIsLessthanLocationCurrentTime:
                    await this.ShowInvalidPickupTimeMessageAsync();
                    break;
                case ErrorCode.DineInOrTakeOutAvailAtPickupTime:
                case ErrorCode.DriveThruAvailAtPickupTime:
                case ErrorCode.OtherPickupTypeAvailAtPickupTime:
                    await ShowUnavailablePickupMethodMessageAsync();
                    break;
                case ErrorCode.DineInOrTakeOutNotAvailAtPickupTime:
                case ErrorCode.DriveThruNotAvailAtPickupTime:
                case ErrorCode.PickupTypeClosedAtPickupTime:
                    await ShowInvalidLocationTimingMessageAsync();
                    break;
                case ErrorCode.StoreIsClosedAtPickupTime:
                case ErrorCode.StoreIsClosedForNextTwentyFourHours:
                case ErrorCode.StoreIsClosedOnEmergency:
                    await this.ShowClosedLocationMessageAsync();
                    break;
                case ErrorCode.NotSufficientRewardToRedeem:
                    await ShowDiscountAlreadyRedeemedMessageAsync(AppStrings.RewardAlreadyRedeemedHeading, AppStrings.RewardAlreadyRedeemedMessage, AppStrings.RemoveReward);
                    break;
                case ErrorCode.InsufficientBalanceInWallet:
                    // When the local check shows no dialog, the server error is shown instead.
                    if (await this.ShowInsufficientGiftCardFundsMessageAsync())
                    {
                        await ExceptionHandler.HandleExceptionAsync(ex, this.ScreenName);
                    }
                    break;
                case ErrorCode.IAmHereBreakfastTimeViolation:
                case ErrorCode.RecipeNotAvailableAtTimeOfDay:
                    await ShowRecipeUnavailableMessageAsync();
                    break;
                case ErrorCode.OneOrMoreRecipeIsNotAvailAtPickupTime:
                case ErrorCode.OneOrMoreModifierGroupIsNotAvailAtPickupTime:
                case ErrorCode.LTOIsNotAvailAtPickupTime:
                    await ShowLTORecipeUnavailableMessageAsync();
                    break;
                // The server reports that this submission's idempotency key was already used. The
                // follow-up dialog offers the earlier order or another attempt.
                case ErrorCode.IdempotencyKeyAlreadyUsed:
                    await this.ShowPreviousSuccessfulOrderMessageAsync(appException);
                    break;
                case ErrorCode.InsufficientOfferToRedeem:
                    await ShowDiscountAlreadyRedeemedMessageAsync(AppStrings.OfferAlreadyRedeemedHeading, AppStrings.OfferAlreadyRedeemedMessage, AppStrings.RemoveOffer);
                    break;
                default:
                    await ExceptionHandler.HandleExceptionAsync(ex, this.ScreenName);
                    break;
            }
        }

        /// <summary>
        /// After the user acknowledges the dialog, pickup times are reloaded and the first
        /// selectable one is saved to the cart and shown in the pickup time row. Load or save
        /// failures go to the shared handler.
        /// </summary>
        private async Task ShowInvalidPickupTimeMessageAsync()
        {
            await ShowAlertAsync(
                AppStrings.EarliestPickupTimeMovedHeader,
                AppStrings.EarliestPickupTimeMovedMessage,
                false,
                new DialogButtonItem { Title = AppStrings.OkGotIt });

            // refresh Pickup Times
            try
            {
                var pickupTimeRanges = await LoadPickupTimesAsync();
                // ElementAtOrDefault yields null when the index falls outside the list, and in
                // that case nothing is saved.
                var updatedPickupTimeRangeViewModel = pickupTimeRanges.ElementAtOrDefault(
                    pickupTimeRanges.FirstSelectablePickupTimeRangeIndex()
                );

                if (updatedPickupTimeRangeViewModel is null)
                {
                    return;
                }

                await this.ShoppingCart.SavePickupTimeAsync(updatedPickupTimeRangeViewModel);
                UpdateCheckoutItem(CheckoutItemEnum.PickupTime,
                                   updatedPickupTimeRangeViewModel.IsImmediate
                                        ? updatedPickupTimeRangeViewModel.Text
                                        : updatedPickupTimeRangeViewModel.DisplayTimeRangeWithSuffix);
            }
            catch (Exception exception)
            {
                await ExceptionHandler.HandleExceptionAsync(exception, this.ScreenName);
            }
        }
        
        /// <summary>
        /// The title is formatted with the name of the cart's pickup type enum value. Cancel or
        /// dismissal leaves the cart unchanged; the other button opens the pickup method edit.
        /// </summary>
        private async Task ShowUnavailablePickupMethodMessageAsync()
        {
            var dialogButtonItems = new List<DialogButtonItem>
            {
                new ()
                {
                    Title = AppStrings.ChangePickupMethodText,
                },
                new ()
                {
                    Title = AppStrings.NevermindCancelText,
                    ButtonStyle = ButtonStyle.Cancel,
                    IsCancel = true
                }
            };

            var pickupMethodTitle = string.Format(AppStrings.PickupMethodNoLongerAvaliableTitle, ShoppingCart.PickupType.PickupType.ToString());

            var result = await ShowAlertAsync(
                pickupMethodTitle,
                AppStrings.YouMayChangeYourPickupMethodNow,
                true,
                dialogButtonItems.ToArray());

            if (result?.IsCancel ?? true)
            {
                return;
            }

            await ChangePickupMethodAsync();
        }

        /// <summary>
        /// Offers the fallback pickup type chosen from the pickup time's available types. When none
        /// exists, only an acknowledge button is shown. The fallback is saved and the row updated
        /// only when it exists and the primary button is pressed.
        /// </summary>
        private async Task ShowFallbackPickupMethodMessageAsync()
        {
            var pickupTime = ShoppingCart.PickupTime;
            var availablePickupMethod = ShoppingCart.PickupType.GetFallbackPickupType(pickupTime.AvailablePickupTypes);
            var isAvailable = availablePickupMethod is not null;

            var dialogButtonItems = isAvailable
                ? new List<DialogButtonItem>
                  {
                      new ()
                      {
                          Title = string.Format(AppStrings.Select, availablePickupMethod.Text),
                      },
                      new ()
                      {
                          Title = AppStrings.CancelButton,
                          ButtonStyle = ButtonStyle.Cancel
                      }
                  }
                : new List<DialogButtonItem>
                  {
                      new ()
                      {
                          Title = AppStrings.OkGotIt,
                      }
                  };

            var result = await ShowAlertAsync(
                AppStrings.PickupMethodNoLongerAvaliableTitle,
                AppStrings.YouMayChangeYourPickupMethodNow,
                true, dialogButtonItems.ToArray());

            // Saving new Pickup Method
            if (isAvailable && result?.IsPrimary == true)
            {
                await ShoppingCart.SavePickupTypeAsync(availablePickupMethod);
                UpdateCheckoutItem(CheckoutItemEnum.PickupMethod,
                                   availablePickupMethod.Text);
            }
        }

        /// <summary>
        /// Searches for the location again by its unit number, asking for up to 5 results and
        /// taking the first. It saves that location to the cart and reloads pickup times. The
        /// dialog then depends on whether any pickup times came back, and the result is acted on by
        /// matching the chosen button's title.
        /// </summary>
        private async Task ShowInvalidLocationTimingMessageAsync()
        {
            try
            {
                // If the search returns no location, the method returns without showing a dialog.
                var locationListResponse = await this.locationsService.SearchAsync(this.unitLocation.Unit.ToString(), 5);
                var location = locationListResponse?.Locations?.FirstOrDefault();

                if (location is null)
                {
                    return;
                }

                this.unitLocation.SetLocation(location);
                await this.ShoppingCart.SaveLocationAsync(this.unitLocation);

                var pickupTimeRanges = await LoadPickupTimesAsync();
                var hasPickupTimes = pickupTimeRanges?.Any() ?? false;

                var title = string.Empty;
                var message = string.Empty;
                List<DialogButtonItem> dialogButtonItems = null;

                if (hasPickupTimes)
                {
                    title = AppStrings.InvalidTimeMessageTitle;
                    // The next opening hour is looked up from the cart's current pickup start time
                    // and pickup type, and is formatted into the message.
                    var nextOpeningHour = this.unitLocation.GetNextOpeningHour(this.ShoppingCart.PickupTime.StartTime, this.ShoppingCart.PickupType);
                    message = string.Format(AppStrings.StoreIsClosedAtPickupTimeMessage, nextOpeningHour);
                    dialogButtonItems = new List<DialogButtonItem>
                    {
                        new DialogButtonItem { Title = AppStrings.ScheduleNewTimeButton },
                        new DialogButtonItem { Title = AppStrings.ChooseNewLocationButton },
                        new DialogButtonItem { Title = AppStrings.NevermindCancelText, ButtonStyle = ButtonStyle.Cancel }
                    };
                }
                else
                {
                    title = AppStrings.InvalidTimeMessageTitle;
                    message = AppStrings.ChooseNewPickupTimeMessage;
                    dialogButtonItems = new List<DialogButtonItem>
                    {
                        new DialogButtonItem { Title = AppStrings.ScheduleNewTimeButton },
                        new DialogButtonItem { Title = AppStrings.NevermindCancelText, ButtonStyle = ButtonStyle.Cancel }
                    };
                }

                var result = await ShowAlertAsync(title,
                                        message,
                                        true,
                                        dialogButtonItems.ToArray());

                // A button whose title matches none of the branches below leaves the cart as it
                // is.
                if (result?.IsCancel == true || result?.Title == AppStrings.OkGotIt)
                {
                    return;
                }

                if (result?.Title == AppStrings.ChooseNewLocationButton)
                {
                    await ChangeLocationAsync();
                }
                else if (result?.Title == AppStrings.ScheduleNewTimeButton)
                {
                    await ChangePickupTimeAsync();
                }
                else if (result?.Title == AppStrings.TellMeMoreButton)
                {
                    if (await this.Launcher.CanOpenAsync("https://stories.restaurant.example/were-bringing-you-a-new-way-to-order"))
                    {
                        await this.Launcher.OpenUriAsync("https://stories.restaurant.example/were-bringing-you-a-new-way-to-order");
                    }
                }
            }
            catch (Exception exception)
            {
                await ExceptionHandler.HandleExceptionAsync(exception, this.ScreenName);
            }
        }

        /// <summary>
        /// An information-only dialog with a single acknowledge button and no message body.
        /// </summary>
        private async Task ShowMobileOrderNotSupportedMessageAsync()
        {
            await ShowAlertAsync(
                AppStrings.MobileOrderingNotAvailable,
                string.Empty,
                true,
                new DialogButtonItem { Title = AppStrings.OkGotIt });
        }

        /// <summary>
        /// Cancel or dismissal keeps the current location; the other button opens the location
        /// page.
        /// </summary>
        private async Task ShowClosedLocationMessageAsync()
        {
            var result = await ShowAlertAsync(
                                    AppStrings.StoreClosedTitle,
                                    AppStrings.StoreClosedMessage,
                                    true,
                                    new DialogButtonItem { Title = AppStrings.ChooseNewLocationButton },
                                    new DialogButtonItem { Title = AppStrings.NevermindCancelText, ButtonStyle = ButtonStyle.Cancel, IsCancel = true });

            if (result?.IsCancel ?? true)
            {
                return;
            }

            await ChangeLocationAsync();
        }

        /// <summary>
        /// Shared by the reward and offer error codes, which differ only in their texts. Confirming
        /// removes the discounted recipes from the cart and pops back so the user sees the changed
        /// cart.
        /// </summary>
        private async Task ShowDiscountAlreadyRedeemedMessageAsync(string title, string message, string primaryTitle)
        {
            var result = await ShowAlertAsync(title,
                                    message,
                                    true,
                                    new DialogButtonItem { Title = primaryTitle },
                                    new DialogButtonItem { Title = AppStrings.NevermindCancelText, ButtonStyle = ButtonStyle.Cancel, IsCancel = true });

            if (result?.IsCancel ?? true)
            {
                return;
            }

            await this.ShoppingCart.RemoveDiscountedRecipesFromCart();
            await this.Navigation.PopAsync(null, true);
        }

        /// <summary>
        /// The base dialog result decides the next step. Cancel or dismissal does nothing, a
        /// Secondary-styled button pops back to the cart, and any other button opens the pickup
        /// time page.
        /// </summary>
        private async Task ShowRecipeUnavailableMessageAsync()
        {
            var (result, unavailableRecipes) = await base.ShowRecipeUnavailableMessageAsync();

            if (result?.IsCancel ?? true)
            {
                return;
            }

            if (result.ButtonStyle == ButtonStyle.Secondary)
            {
                await Navigation.PopAsync(null, true);
                return;
            }

            await ChangePickupTimeAsync();
        }

        /// <summary>
        /// Any button that isn't cancel pops back so the unavailable items can be changed.
        /// </summary>
        private async Task ShowLTORecipeUnavailableMessageAsync()
        {
            var result = await base.ShowLTORecipeUnavailableMessageAsync();

            if (result?.IsCancel ?? true)
            {
                return;
            }

            await Navigation.PopAsync(null, true);
        }

        /// <summary>
        /// With an earlier order identified, the dialog offers to view it or continue, and has no
        /// close button. Without one, it offers continue or cancel, and the close button is shown.
        /// </summary>
        private async Task ShowPreviousSuccessfulOrderMessageAsync(AppException appException)
        {
            // These values are previous order ids or guest order info,
            // read by GetOrderIdentifierAsync.
            var previousOrderValues = appException?.ServiceErrors?.Where(e => e.Code == ServiceErrorCode.PreviousOrderIdAndGuid)?.Select(e => e?.Value);
            var orderIdentifier = await this.GetOrderIdentifierAsync(previousOrderValues);

            var hasOrderIdentifier = orderIdentifier is not null;
            var dialogButtonItems = new List<DialogButtonItem>();
            if (hasOrderIdentifier)
            {
                dialogButtonItems.Add(new DialogButtonItem { Title = AppStrings.ViewSimilarOrder });
            }

            dialogButtonItems.Add(new DialogButtonItem { Title = AppStrings.ContinueToCheckout, ButtonStyle = ButtonStyle.Secondary });
            if (!hasOrderIdentifier)
            {
                dialogButtonItems.Add(new DialogButtonItem { Title = AppStrings.CancelButton, ButtonStyle = ButtonStyle.Cancel, IsCancel = true });
            }

            var result = await ShowAlertAsync(AppStrings.DuplicateOrderTitle,
                                          AppStrings.DuplicateOrderMessage,
                                          !hasOrderIdentifier,
                                          dialogButtonItems.ToArray());

            // The key is reset before the answer is examined, so the cancel, view and continue
            // paths all leave it reset.
            await this.orderService.ResetIdempotencyKeyAsync();

            if (result?.IsCancel ?? true)
            {
                return;
            }

            // Viewing the earlier order clears the cart cache, fetches the order and switches the
            // order tab to its status view. Continuing calls PlaceOrderAsync again, which repeats
            // every check.
            if (result?.IsPrimary ?? false)
            {
                await this.ShoppingCart.ClearCacheAsync();
                var userOrderInfo = await this.orderService.GetOrderAsync(orderIdentifier.OrderId, orderIdentifier.UserIdOrGuid);
                await this.Navigation.UpdateRootViewForOrderTabToOrderStatusAsync(userOrderInfo);
            }
            else
            {
                await this.PlaceOrderAsync();
            }
        }

        /// <summary>
        /// An information-only dialog without a close button; its one button is set to dismiss
        /// itself.
        /// </summary>
        private async Task ShowInvalidPhoneNumberForDeliveryMessageAsync()
        {
            await ShowAlertAsync(
                AppStrings.InvalidPhoneNumber,
                AppStrings.InvalidPhoneNumberMessage,
                isCloseVisible: false,
                new DialogButtonItem { Title = AppStrings.OkThanks, IsAutoDismiss = true });
        }

        /// <summary>
        /// Taps are ignored while an order is being placed. Otherwise the tapped row's type picks
        /// the edit page, and the order summary row navigates two levels back to edit items.
        /// </summary>
        [RelayCommand]
        private async Task EditItemAsync(CheckoutItemViewModel checkoutItemViewModel)
        {
            if (this.IsPlaceOrderButtonDisabled)
            {
                return;
            }

            switch (checkoutItemViewModel.ItemType)
            {
                case CheckoutItemEnum.PickupMethod:
                    await this.ChangePickupMethodAsync();
                    break;
                case CheckoutItemEnum.PickupTime:
                    await this.ChangePickupTimeAsync();
                    break;
                case CheckoutItemEnum.PickupLocation:
                    await this.ChangeLocationAsync();
                    break;
                case CheckoutItemEnum.ContactInfo:
                    await this.Navigation.NavigateToAsync("ContactInfoViewModel", this.customerInfo, true);
                    break;
                case CheckoutItemEnum.PaymentMethod:
                    await this.ChangePaymentMethodAsync();
                    break;
                case CheckoutItemEnum.OrderSummary:
                    await this.Navigation.NavigateToAsync("../../", null, true, true);
                    break;
            }
        }

        /// <summary>
        /// Includes the ASAP option unless the cart is for scheduled orders only. The returned
        /// ranges are filtered for breakfast against the cart's recipes and the current location.
        /// </summary>
        private async Task<List<PickupTimeRangeViewModel>> LoadPickupTimesAsync()
        {
            var pickupType = await this.ShoppingCart.GetCachedPickupType();

            var includeAsapPickupMethod = !this.ShoppingCart.ForScheduleOrderOnly;

            // The cached pickup type may be null. In that case a null pickup type is passed to the
            // service.
            var pickupTimeRanges = await this.locationsService.GetPickupTimeRangesAsync(
                                              this.unitLocation.Id,
                                              this.ShoppingCart.OrderTotal.LineItems,
                                              pickupType?.PickupType,
                                              includeAsapPickupMethod);

            return pickupTimeRanges
                .FilterPickupTimeRageViewModelsForBreakfast(
                    this.ShoppingCart.RecipeViewModels,
                    this.unitLocation);
        }

        /// <summary>
        /// Changes the title of the first bound row with the given type. It does nothing when no
        /// such row exists, for example if the load returned before building it.
        /// </summary>
        private void UpdateCheckoutItem(CheckoutItemEnum checkoutItemEnum, string value)
        {
            var checkoutItemViewModel = this.CheckoutItemViewModels.FirstOrDefault(x => x.ItemType == checkoutItemEnum);

            if (checkoutItemViewModel is null)
            {
                return;
            }

            checkoutItemViewModel.Title = value;
        }

        /// <summary>
        /// Opens the location page set up for the order flow. Closed locations can't be chosen, and
        /// the tab starts on delivery or pickup to match the cart.
        /// </summary>
        private async Task ChangeLocationAsync()
        {
            var locationViewContext = new LocationViewContext
            {
                IsOrderModeToggleVisible = true,
                AllowClosedLocationSelection = false,
                LocationCardButtonTitle = "Select",
                Location = this.unitLocation,
                UpdateForOrderFlow = true,
                InitialSelectedTab = this.isDelivery ? OrderFlowType.Delivery : OrderFlowType.PickUp,
                Route = "../.."
            };

            await this.Navigation.NavigateToAsync("LocationViewModel", locationViewContext, true);
        }

        /// <summary>
        /// A delivery order has no separate pickup method, so the location page is opened instead.
        /// </summary>
        private async Task ChangePickupMethodAsync()
        {
            if (this.isDelivery)
            {
                await ChangeLocationAsync();
                return;
            }

            await this.Navigation.NavigateToAsync("PickupMethodViewModel", this.pickupTimeContext, true);
        }

        private async Task ChangePickupTimeAsync()
        {
            await this.Navigation.NavigateToAsync("PickupTimeViewModel", this.pickupTimeContext, true);
        }

        /// <summary>
        /// Guests go to the guest payment page in Edit mode. Signed-in users go to their saved
        /// payment methods in the OrderCheckout flow, with the current order total attached.
        /// </summary>
        private async Task ChangePaymentMethodAsync()
        {
            if (this.paymentMethodsContext is null)
            {
                this.paymentMethodsContext = new PaymentMethodsContext();
            }

            if (!this.IsAuthenticated)
            {
                this.paymentMethodsContext.AddEditType = AddPaymentMethodType.Edit;
                await this.Navigation.NavigateToAsync("AddGuestPaymentMethodViewModel", this.paymentMethodsContext, true);
                return;
            }

            // FLOW type OrderCheckout
            this.paymentMethodsContext.OrderTotal = this.orderTotal;
            this.paymentMethodsContext.FlowType = PaymentMethodsFlowType.OrderCheckout;
            await this.Navigation.NavigateToAsync("MyPaymentMethodsViewModel", this.paymentMethodsContext, true);
        }

        /// <summary>
        /// Checks each string value in order and stops at the first usable one. A numeric value
        /// becomes an order id, so "12345" gives OrderId 12345. Otherwise the value is read as
        /// guest order JSON and gives an order number plus guest GUID. Non-string values are
        /// skipped.
        /// </summary>
        private async Task<OrderIdentifier> GetOrderIdentifierAsync(IEnumerable<object> values)
        {
            foreach (var value in values?.OfType<string>() ?? Enumerable.Empty<string>())
            {
                if (long.TryParse(value, out var orderId))
                {
                    return new OrderIdentifier { OrderId = orderId };
                }

                if (JsonUtility.TryDeserializeObject<GuestCustomerOrderInfo>(value, out var guestOrderInfo) && guestOrderInfo is not null)
                {
                    return new OrderIdentifier { OrderId = guestOrderInfo.OrderNumber, UserIdOrGuid = guestOrderInfo.GuestOrderGuid };
                }
            }

            // When no value matches and the session is valid, it falls back to the first entry of
            // the merged pending and completed orders.
            if (this.SecurityContext.IsSessionValid)
            {
                var orders = await GetPendingAndCompletedOrdersAsync();

                if (long.TryParse(orders?.FirstOrDefault()?.Id, out var lastOrderId))
                {
                    return new OrderIdentifier { OrderId = lastOrderId };
                }
            }

            return null;
        }

        /// <summary>
        /// Fetches pending and completed orders at the same time and merges them by integer id.
        /// When an id appears in both lists, the entry with the higher OrderStatus value is kept.
        /// For example, if id 7 is pending with a lower status and completed with a higher one, the
        /// completed entry wins.
        /// </summary>
        private async Task<List<MealInfo>> GetPendingAndCompletedOrdersAsync()
        {
            var orders = new Dictionary<int, MealInfo>();
            var pendingOrdersTask = this.orderService.GetPendingOrdersAsync(false);
            var completedOrdersTask = this.orderService.GetCompletedOrdersAsync(false);

            // ConfigureAwait(false) lets the rest run off the calling context; the code after it
            // does only in-memory merging.
            await Task.WhenAll(pendingOrdersTask, completedOrdersTask).ConfigureAwait(false);

            var pendingOrders = pendingOrdersTask.Result;
            var completedOrders = completedOrdersTask.Result;

            if (pendingOrders != null && pendingOrders.Any())
            {
                foreach (var order in pendingOrders)
                {
                    var id = Convert.ToInt32(order.Id);
                    orders[id] = order;
                }
            }

            if (completedOrders != null && completedOrders.Any())
            {
                foreach (var order in completedOrders)
                {
                    var id = Convert.ToInt32(order.Id);

                    if (orders.TryGetValue(id, out var existingOrder))
                    {
                        if (order.OrderStatus > existingOrder.OrderStatus)
                        {
                            orders[id] = order;
                        }
                    }
                    else
                    {
                        orders.Add(id, order);
                    }
                }
            }

            return orders.Values.ToList();
        }

        /// <summary>
        /// The button is disabled for the whole attempt and re-enabled on each exit that stays on
        /// this page. If no payment info comes back, the method stops before validation.
        /// </summary>
        [RelayCommand]
        private async Task PlaceOrderAsync()
        {
            this.IsPlaceOrderButtonDisabled = true;

            var shouldContinue = await this.ShowErrorMessageOnPageLoadAsync();

            if (!shouldContinue)
            {
                this.IsPlaceOrderButtonDisabled = false;
                return;
            }

            // Looks for a recently placed order with the same total before any payment token is
            // requested.
            var publishedOrder = await this.GetDuplicateOrderAsync();

            if (publishedOrder is not null)
            {
                var result = await this.ShowAlertAsync(AppStrings.DuplicateOrderTitle,
                                                       AppStrings.DuplicateOrderMessage,
                                                       true,
                                                       new DialogButtonItem { Title = AppStrings.ViewSimilarOrder },
                                                       new DialogButtonItem { Title = AppStrings.ContinueToCheckout, ButtonStyle = ButtonStyle.Secondary });

                // A dismissed dialog counts as cancel. The Primary button views the earlier order
                // and leaves the button disabled because the page is left. Secondary continues to
                // the payment steps below.
                if (result?.IsCancel is null or true)
                {
                    this.IsPlaceOrderButtonDisabled = false;
                    return;
                }

                if (result.ButtonStyle == ButtonStyle.Primary)
                {
                    await this.Navigation.UpdateRootViewForOrderTabToOrderStatusAsync(publishedOrder);
                    return;
                }
            }

            // Exactly one branch below builds the payment info. Wallet and Paze tokens are
            // requested only when Total is above zero; otherwise those methods use the cart's own
            // conversion in the last branch.
            OrderPaymentInfo orderPaymentInfo = null;

                // create appropriate order payment info
            if (this.ShoppingCart?.PaymentMethod?.Type.IsPayPalPaymentType() is true)
            {
                // A token or id already stored in the method's metadata is used first. The PayPal
                // provider's client metadata id is requested only when none is stored.
                var paymentType = this.ShoppingCart.PaymentMethod.Type.GetPaymentType();
                var paymentTokenOrId = (this.ShoppingCart?.PaymentMethod?.Metadata as OrderPaymentInfoInternal)?.PaymentTokenOrId;
                if (string.IsNullOrWhiteSpace(paymentTokenOrId))
                {
                    paymentTokenOrId = await this.payPalPaymentProvider.GetClientMetadataIdAsync(paymentType);
                }

                orderPaymentInfo = this.ShoppingCart.PaymentMethod.ToOrderPaymentInfo(paymentTokenOrId);
            }

            else if ((this.IsApplePayPaymentMethod || this.IsGooglePayPaymentMethod) && this.Total > 0)
            {
                // Works on a copy of the line items. Any existing DeviceWalletLoad line is
                // replaced by one for the full total, so a total of 18.40 yields a single
                // DeviceWalletLoad line of 18.40.
                var lineItems = this.orderTotal.LineItems.ToList();
                lineItems.RemoveAll(oli => oli.ItemType == OrderLineItemType.DeviceWalletLoad);
                lineItems.Add(new OrderLineItem { Description = "Obleno", ItemType = OrderLineItemType.DeviceWalletLoad, Amount = this.orderTotal.Total });

                var paymentToken = await this.devicePaymentService.SubmitPaymentAsync(this.unitLocation.Id, lineItems);

                // A null token means no payment was returned, so the attempt stops and the button
                // is re-enabled.
                if (paymentToken is null)
                {
                    this.IsPlaceOrderButtonDisabled = false;
                    return;
                }

                orderPaymentInfo = paymentToken.ToOrderPaymentInfo();
            }
            else if (this.IsPazePaymentMethod && this.Total > 0)
            {
                orderPaymentInfo = await this.GetPazePaymentTokenAsync();
            }
            else
            {
                orderPaymentInfo = this.ShoppingCart.PaymentMethod.ToOrderPaymentInfo();
            }

            if (orderPaymentInfo is null)
            {
                this.IsPlaceOrderButtonDisabled = false;
                return;
            }

            try
            {
                // The cached meal gets the cart's location id when the cart has one, and the
                // cart's pickup type. The trigger type is derived from the pickup time and the
                // fetcher's current UTC time.
                var userMeal = await this.ShoppingCart.GetUserMealFromCacheAsync();

                userMeal.LocationId = this.ShoppingCart.PickupLocation?.Location?.Id ?? userMeal.LocationId;
                userMeal.PickupType = this.ShoppingCart.PickupType.PickupType;
                var triggerType = GetTriggerType(this.ShoppingCart.PickupTime, this.nowTimeFetcher.UtcNow);

                var validateOrderRequest = new ValidateOrderRequest
                {
                    TriggerType = triggerType,
                    PickupDateTimeUtc = ShoppingCart.PickupTime.StartTimeUtc,
                    Meal = userMeal,
                    CustomerInfo = this.customerInfo,
                    IsPushEnabled = await this.IsPushNotificationEnabledAsync()
                };

                // Validation failures are thrown, and the catch below passes them to
                // ShowErrorMessageAsync. Navigation happens only if this call returns.
                await this.orderService.ValidateAsync(validateOrderRequest);
                
                // Navigate to order associate view
                await this.Navigation.NavigateToAsync("ConfirmingViewModel", orderPaymentInfo, true);
            }
            catch (Exception ex)
            {
                this.IsPlaceOrderButtonDisabled = false;
                await this.ShowErrorMessageAsync(ex);
            }
        }

        /// <summary>
        /// Returns null for a zero or negative total. Otherwise it looks in locally stored order
        /// statuses for one with the same total created in the last 15 minutes and not in an error,
        /// unavailable or expired state. For example, a 12.50 order from 10 minutes ago matches a
        /// new 12.50 total. A failed fetch is handled and returns null, so checkout continues.
        /// </summary>
        private async Task<UserOrderInfo> GetDuplicateOrderAsync()
        {
            var total = this.orderTotal.Total;

            if (total <= 0)
            {
                return null;
            }

            var minimumTimeUtc = DateTime.UtcNow.AddMinutes(-15);
            var orderStatusDataList = await this.orderService.GetOrderStatusDataLocalAsync();
            var orderStatusData = orderStatusDataList.FirstOrDefault(o => o.OrderTotal == total
                                                                       && o.CreatedDateTimeUtc >= minimumTimeUtc
                                                                       && o.OrderStatus != Dtos.OrderStatus.HasError
                                                                       && o.OrderStatus != Dtos.OrderStatus.NotAvailable
                                                                       && o.OrderStatus != Dtos.OrderStatus.Expired);

            if (orderStatusData is null)
            {
                return null;
            }

            UserOrderInfo userOrderInfo = null;

            try
            {
                // The busy state is turned off on both the success and failure paths, so it does
                // not stay on after a fetch error.
                await base.SetIsBusyAsync(true);

                userOrderInfo = await this.orderService.GetOrderAsync(orderStatusData.OrderId, orderStatusData.GuestOrderGuid);

                await base.SetIsBusyAsync(false);
            }
            catch (Exception ex)
            {
                await base.SetIsBusyAsync(false);
                await ExceptionHandler.HandleExceptionAsync(ex, this.ScreenName);
            }

            return userOrderInfo;
        }

        /// <summary>
        /// Returns a placeholder with PaymentType.Invalid when the total is zero or less. Otherwise
        /// it builds the request from the customer's stored info and the cart, and asks the Paze
        /// service for a token with the app's authenticator callback URL. A null result comes back
        /// as null, which stops PlaceOrderAsync.
        /// </summary>
        public async Task<OrderPaymentInfo> GetPazePaymentTokenAsync()
        {
            if (this.Total <= 0)
            {
                return GetEmptyOrderPaymentInfo(PaymentType.Invalid);
            }

            var customerInfo = await this.accountService.GetCustomerInfoAsync();

            // The highest price is the first of the recipe prices sorted in descending order,
            // which is 0 for an empty list. The quantity is the sum over recipes, also 0 when
            // there are none.
            var pazeOptions = new PazeOptions
            {
                EmailAddress = customerInfo?.Email,
                Amount = this.Total,
                CartContainsGiftCard = false,
                OrderHighestCost = this.ShoppingCart.RecipeViewModels?.Select(p => p.Price).OrderByDescending(p => p).FirstOrDefault() ?? default(decimal),
                OrderQuantity = this.ShoppingCart.RecipeViewModels?.Sum(p => p.Quantity) ?? default,
                OrderForPickup = !this.ShoppingCart.PickupType.IsDelivery,
                CustomerName = customerInfo?.GetFullName(),
                DeliveryAddress = this.ShoppingCart.OrderDeliveryInfo?.DeliveryAddress,
            };

            var cardInfo = await this.pazePaymentService.GetPaymentTokenAsync(pazeOptions, AppSettings.WebAuthenticatorCallbackUrl.Value);

            return cardInfo?.ToOrderPaymentInfo();
        }

        /// <summary>
        /// Builds payment info with an empty token, the ExternalPoint card type and "0000" as the
        /// last four digits. A null payment type defaults to Card.
        /// </summary>
        private OrderPaymentInfo GetEmptyOrderPaymentInfo(PaymentType? paymentType)
        {
            return new OrderPaymentInfo
                   {
                       PaymentType = paymentType ?? PaymentType.Card,
                       PaymentTokenOrId = string.Empty,
                       PaymentCardType = PayCardType.ExternalPoint,
                       CardLastFourDigits = "0000"
                   };
        }
    }
}
