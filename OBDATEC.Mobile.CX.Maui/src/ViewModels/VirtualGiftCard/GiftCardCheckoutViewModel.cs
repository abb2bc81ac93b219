/*
 * Drives the gift card checkout screen: it turns the shared gift shopping cart into summary rows
 * and totals, sends edit taps to other screens, and submits the purchase. The constructor hands
 * LoadDataAsync and SetIsBusyAsync to the cache state service, so the load runs when
 * InitializeAsync calls LoadFromCacheAsync. LoadDataAsync fills the rows and calls
 * PopulateOrderTotal, which sets Total and orderTotal. It also stores the scheduled send time and
 * zone in fields that GetPurchaseRequest reads later. SendOnlineGiftCardAsync resolves payment
 * info, attaches a fraud session id, posts the purchase, and on success resets the idempotency key
 * before navigating; a reused-key error opens a three-button dialog instead.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Fraud;
using OBDATEC.Mobile.CX.Maui.Services.Idempotency;
using OBDATEC.Mobile.CX.Maui.Services.Payment;
using OBDATEC.Mobile.CX.Maui.Services.VirtualGiftCard;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Templates;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard.Templates;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard;

public partial class GiftCardCheckoutViewModel : VirtualGiftCardBaseViewModel
{
    private readonly IPaymentMethodService paymentMethodService;
    private readonly ICacheStateService cacheStateService;
    private readonly IPaymentService paymentService;
    private readonly IDevicePaymentService devicePaymentService;
    private readonly IIdempotencyService idempotencyService;
    private readonly IFraudCollectorSessionTrackerService fraudCollectorSessionTrackerService;
    /// <summary>
    /// Written only in the scheduled branch of LoadDataAsync and copied unchanged into every
    /// purchase request by GetPurchaseRequest; while they are null the request carries no send time
    /// or zone.
    /// </summary>
    private DateTime? sendDateTimeUtc;
    private int? sendDateTimeZoneId;

    /// <summary>
    /// Both collections start with placeholder rows so the layout has content before the cart
    /// loads. The real rows replace them.
    /// </summary>
    public RangeObservableCollection<GiftCardCheckoutItemViewModel> GiftCardCheckoutItemViewModels { get; } =
        new (GetMockGiftCardCheckoutItemViewModel());
    /// <summary>
    /// Starts with two zero-amount placeholder rows, Subtotal and Tax, which PopulateOrderTotal
    /// replaces with the real line items.
    /// </summary>
    public RangeObservableCollection<TotalItemViewModel> TotalItemViewModels { get; } = new (GetMockTotalItemViewModel());

    /// <summary>
    /// Scratch list rebuilt on every load; it is cleared first so repeated loads do not duplicate
    /// rows, and it reaches the bound collection only through the AddRange at the end of
    /// LoadDataAsync.
    /// </summary>
    private List<GiftCardCheckoutItemViewModel> giftCardCheckoutItemViewModelList = [];
    /// <summary>
    /// Built by PopulateOrderTotal and null until a load has run with a cart; EditItemAsync reads
    /// its Total for the payment method screen and SendOnlineGiftCardAsync reads its line items for
    /// the wallet sheet.
    /// </summary>
    private OrderTotal orderTotal;

    /// <summary>
    /// Mirrors orderTotal.Total; it feeds the Amount row, the request Amount, the wallet-path check
    /// and the purchase analytics event.
    /// </summary>
    [ObservableProperty]
    private decimal total;

    [ObservableProperty]
    private string taxDisclaimer;

    /// <summary>
    /// Combined flag set from the two flags below; SendOnlineGiftCardAsync uses it to choose
    /// between the wallet path and the saved payment method.
    /// </summary>
    [ObservableProperty]
    private bool isAppleOrGooglePayPaymentMethod;

    [ObservableProperty]
    private bool isApplePayPaymentMethod;

    [ObservableProperty]
    private bool isGooglePayPaymentMethod;

    /// <summary>
    /// Cleared when a purchase starts and set back to true on the null payment info path, after the
    /// dialog and in both catch blocks, so repeated taps cannot submit twice while a request is in
    /// flight.
    /// </summary>
    [ObservableProperty]
    private bool isButtonEnabled = true;

    ///<inheritdoc/>
    public GiftCardCheckoutViewModel(IPaymentService paymentService, IDevicePaymentService devicePaymentService,
        IIdempotencyService idempotencyService, IFraudCollectorSessionTrackerService fraudCollectorSessionTrackerService,
        IPaymentMethodService paymentMethodService, ICacheStateService cacheStateService)
    {
        this.paymentMethodService = paymentMethodService;
        this.cacheStateService = cacheStateService;
        this.paymentService = paymentService;
        this.devicePaymentService = devicePaymentService;
        this.idempotencyService = idempotencyService;
        this.fraudCollectorSessionTrackerService = fraudCollectorSessionTrackerService;

        // The cache state service runs loading and busy toggling through these delegates, so this
        // class never calls LoadDataAsync directly.
        this.cacheStateService.InternalLoadAsync = LoadDataAsync;
        this.cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
        this.cacheStateService.CatchExceptions = true;
    }

    ///<inheritdoc/>
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        // The cached load has to finish before Reset is called on the service state.
        await cacheStateService.LoadFromCacheAsync();
        cacheStateService.Reset();
    }

    private Task LoadDataAsync(bool fromCache)
    {
        giftCardCheckoutItemViewModelList.Clear();

        // Without a cart, no rows are pushed and the totals and wallet flags keep their current
        // values.
        if (GiftShoppingCart == null)
        {
            return Task.CompletedTask;
        }

        giftCardCheckoutItemViewModelList.Add(new GiftCardCheckoutItemViewModel
                                              {
                                                      ItemType = GiftCardConfirmPayEditType.YourCard,
                                                      Icon = GiftShoppingCart.ChooseGiftCardItemViewModel?.Url,
                                                      Label = AppStrings.YourCardTitle,
                                                      IsOrange = false
                                              });

        // Must run before the Amount row is built, because that row's Title reads Total, which
        // PopulateOrderTotal sets.
        PopulateOrderTotal();

        giftCardCheckoutItemViewModelList.Add(new GiftCardCheckoutItemViewModel
                                              {
                                                      ItemType = GiftCardConfirmPayEditType.Amount,
                                                      Icon = "ic_money_dark.png",
                                                      Label = AppStrings.AmountTitle,
                                                      Title = Total.ToString("C")
                                              });

        giftCardCheckoutItemViewModelList.Add(new GiftCardCheckoutItemViewModel
                                              {
                                                      ItemType = GiftCardConfirmPayEditType.SentTo,
                                                      Icon = "ic_profile.png",
                                                      Label = AppStrings.SendToTitle,
                                                      Title = $"{GiftShoppingCart.RecipientName}\n",
                                                      Description = $"{GiftShoppingCart.RecipientEmail ?? string.Empty}"
                                              });

        // It is true when a message exists. A row with a
        // message gets an empty title, and a row without one shows the "no message" label.
        var hasMessage = !string.IsNullOrEmpty(GiftShoppingCart.Message);

        giftCardCheckoutItemViewModelList.Add(new GiftCardCheckoutItemViewModel
                                              {
                                                      ItemType = GiftCardConfirmPayEditType.YourMessage,
                                                      Icon = "ic_email_dark.png",
                                                      Label = AppStrings.YourMessageTitle,
                                                      Title = !hasMessage ? AppStrings.NoMessageLabel : string.Empty,
                                                      Message = GiftShoppingCart.Message
                                              });

        giftCardCheckoutItemViewModelList.Add(new GiftCardCheckoutItemViewModel
                                              {
                                                      ItemType = GiftCardConfirmPayEditType.SendFrom,
                                                      Icon = "ic_profile.png",
                                                      Label = AppStrings.SendFromTitle,
                                                      Title = $"{GiftShoppingCart.YourName}\n",
                                                      Description = $"{GiftShoppingCart.YourEmail ?? string.Empty}"
                                              });

        // A null IsSchedule is treated as sending now, which shows the "now" label and leaves the
        // send time fields untouched.
        var isSchedule = GiftShoppingCart.IsSchedule ?? false;
        var date = string.Empty;
        var sendOn = string.Empty;

        if (!isSchedule)
        {
            sendOn = AppStrings.NowTitle;
        }
        else
        {
            // A missing ScheduleDate or ScheduleHour falls back to the type's default value
            // instead of throwing.
            date = (GiftShoppingCart.ScheduleDate ?? default).GetFormatedDate();
            var dateTime = (GiftShoppingCart.ScheduleDate ?? default).GetDateWithHours(GiftShoppingCart.ScheduleHour ?? default);
            // Two lines: the formatted date, then the time followed by the time zone abbreviation,
            // which is empty when no zone is set.
            sendOn = $"{date}\n{dateTime.GetFormatedTime()} {GiftShoppingCart.ScheduleTimeZone?.Abbreviation}";

            // The same local date and hour shown to the user is converted to UTC for the purchase
            // request.
            sendDateTimeUtc = dateTime.GetUTCDateTime();
            sendDateTimeZoneId = GiftShoppingCart.ScheduleTimeZone?.Id;
        }

        giftCardCheckoutItemViewModelList.Add(new GiftCardCheckoutItemViewModel
                                              {
                                                      ItemType = GiftCardConfirmPayEditType.SendOn,
                                                      Icon = isSchedule ? "ic_clock_dark.png" : "ic_giftcard_dark.png",
                                                      Label = AppStrings.SendTitle,
                                                      Title = sendOn
                                              });

        // With no selected payment method, the method returns before the AddRange below, so the
        // rows built so far do not reach the bound collection and the wallet flags are not
        // updated.
        if (GiftShoppingCart.SelectedPaymentMethod == null)
        {
            return Task.CompletedTask;
        }

        var paymentMethod = GiftShoppingCart.SelectedPaymentMethod;

        // These flags drive the wallet buttons on screen and the payment branch taken in
        // SendOnlineGiftCardAsync.
        IsApplePayPaymentMethod = paymentMethod.Type == PaymentMethodType.ApplePay;
        IsGooglePayPaymentMethod = paymentMethod.Type == PaymentMethodType.GooglePay;
        IsAppleOrGooglePayPaymentMethod = IsApplePayPaymentMethod || IsGooglePayPaymentMethod;

        giftCardCheckoutItemViewModelList.Add(new GiftCardCheckoutItemViewModel
        {
            ItemType = GiftCardConfirmPayEditType.PaymentMethod,
            Icon = $"{paymentMethod.PaymentTypeImage}.png",
            Label = AppStrings.PaymentMethodTitle,
            Title = paymentMethod.Text ?? paymentMethod.DisplayType,
            IsOrange = false,
            IsBottomLineVisible = false
        });

        // The second argument makes the real rows take the place of the placeholder rows instead
        // of being appended after them.
        GiftCardCheckoutItemViewModels.AddRange(giftCardCheckoutItemViewModelList, true);

        return Task.CompletedTask;
    }

    /// <summary>
    /// Copies Total, the resolved payment info and the cart fields into the request; CardImageId
    /// becomes the default value when no card is chosen, and only the recipient carries an email
    /// while the sender carries just a name.
    /// </summary>
    private PurchaseRequest GetPurchaseRequest(OrderPaymentInfo orderPaymentInfo, IGiftShoppingCartService virtualGiftCardData)
    {
        return new PurchaseRequest
        {
            Amount = Total,
            PaymentInfo = orderPaymentInfo,
            CardImageId = virtualGiftCardData.ChooseGiftCardItemViewModel?.Id ?? default,
            Message = virtualGiftCardData.Message,
            Recipient = new Contact
                        {
                                Name = virtualGiftCardData.RecipientName,
                                Email = virtualGiftCardData.RecipientEmail
                        },
            Sender = new Person
                     {
                             Name = virtualGiftCardData.YourName
                     },
            SendDateTimeUtc = sendDateTimeUtc,
            SendDateTimeZoneId = sendDateTimeZoneId
        };
    }

    /// <summary>
    /// Returns null when no fraud collector exists or the collector does not support the payment
    /// type. Otherwise the session id comes from the current idempotency key, so retries with the
    /// same key reuse the same session.
    /// </summary>
    private async Task<string> GetSessionIdForCollectingFraudDataAsync(OrderPaymentInfo orderPaymentInfo)
    {
        string sessionId = null;

        var fraudDataCollector = paymentService.GetFraudDataCollector(orderPaymentInfo.PaymentServiceProvider, orderPaymentInfo.PaymentType);

        if (fraudDataCollector?.SupportsPaymentType(orderPaymentInfo.PaymentType) ?? false)
        {
            var idempotencyKey = await idempotencyService.GetIdempotencyKeyAsync();

            sessionId = fraudDataCollector?.GetSessionId(idempotencyKey);

            // The tracker lets collection run only once per idempotency key. A collection that
            // returns false or throws leaves the key unmarked, so the next attempt collects again,
            // and the session id is returned either way.
            if (!fraudCollectorSessionTrackerService.SessionCollected(idempotencyKey))
            {
                try
                {
                    if (await fraudDataCollector?.CollectAsync(sessionId))
                    {
                        fraudCollectorSessionTrackerService.SetSessionCollected(idempotencyKey);
                    }
                }
                catch
                {
                }
            }

            return sessionId;
        }

        // Reached only when no collector supports the payment type, so sessionId is still null
        // here.
        return sessionId;
    }

    /// <summary>
    /// Seven placeholder rows in the same order as the real rows, so the layout is filled before
    /// the cart loads.
    /// </summary>
    private static IEnumerable<GiftCardCheckoutItemViewModel> GetMockGiftCardCheckoutItemViewModel()
    {
        return new List<GiftCardCheckoutItemViewModel>
               {
                       new ()
                       {
                               ItemType = GiftCardConfirmPayEditType.YourCard,
                               Label = AppStrings.YourCardTitle,
                               Icon = "ic_location_pin_dark.png",
                               Title = "None"
                       },
                       new ()
                       {
                               ItemType = GiftCardConfirmPayEditType.Amount,
                               Label = AppStrings.AmountTitle,
                               Icon = "ic_money_dark.png",
                               Title = "None"
                       },
                       new ()
                       {
                               ItemType = GiftCardConfirmPayEditType.SentTo,
                               Label = AppStrings.SendToTitle,
                               Icon = "ic_profile.png",
                               Title = "None"
                       },
                       new ()
                       {
                               ItemType = GiftCardConfirmPayEditType.YourMessage,
                               Label = AppStrings.YourMessageTitle,
                               Icon = "ic_giftcard_dark.png",
                               Title = "None"
                       },
                       new ()
                       {
                               ItemType = GiftCardConfirmPayEditType.SendFrom,
                               Label = AppStrings.SendFromTitle,
                               Icon = "ic_profile.png",
                               Title = "In Store"
                       },
                       new ()
                       {
                               ItemType = GiftCardConfirmPayEditType.SendOn,
                               Label = AppStrings.SendTitle,
                               Icon = "ic_clock_dark.png",
                               Title = "In Store"
                       },
                       new ()
                       {
                               ItemType = GiftCardConfirmPayEditType.PaymentMethod,
                               Label = AppStrings.PaymentMethodTitle,
                               Icon = "ic_money_dark.png",
                               Title = "$0.00"
                       },
               };
    }

    private static IEnumerable<TotalItemViewModel> GetMockTotalItemViewModel()
    {
        return new List<TotalItemViewModel>
               {
                       new ()
                       {
                               Description = "Subtotal",
                               Amount = 0M
                       },
                       new ()
                       {
                               Description = "Tax*",
                               Amount = 0M
                       }
               };
    }

    /// <summary>
    /// Missing cart subtotal or tax becomes zero. Total, the line items and the tax disclaimer all
    /// come from the OrderTotal object, not from arithmetic done here.
    /// </summary>
    private void PopulateOrderTotal()
    {
        orderTotal = new OrderTotal
                       {
                               SubTotal = GiftShoppingCart.Subtotal ?? 0.0M,
                               TaxRate = new EffectiveTaxRate
                                         {
                                                 TaxRate = GiftShoppingCart.Tax ?? 0.0M
                                         }
                       };

        Total = orderTotal.Total;
        var totalItemViewModelList = new List<TotalItemViewModel>();
        // The extension turns the order line items into display rows, which then take the place of
        // the placeholder total rows.
        totalItemViewModelList.PopulateTotalItems(orderTotal.LineItems);

        TotalItemViewModels.AddRange(totalItemViewModelList, true);
        TaxDisclaimer = orderTotal.LineItems.TaxDisclaimer;
    }

    [RelayCommand]
    private async Task EditItemAsync(GiftCardCheckoutItemViewModel viewModel)
    {
        // Called before any navigation, whatever the tapped row type.
        IsUpdateScreen(true);

        // Row types that are edited on the same screen share one case, so Amount, recipient,
        // message and sender all open the details screen.
        switch (viewModel.ItemType)
        {
            case GiftCardConfirmPayEditType.YourCard:
            {
                await Navigation.NavigateToAsync(nameof(SendGiftCardViewModel));
                break;
            }

            case GiftCardConfirmPayEditType.Amount:
            case GiftCardConfirmPayEditType.SentTo:
            case GiftCardConfirmPayEditType.YourMessage:
            case GiftCardConfirmPayEditType.SendFrom:
            {
                await Navigation.NavigateToAsync(nameof(GiftCardDetailsViewModel));
                break;
            }

            case GiftCardConfirmPayEditType.SendOn:
            {
                await Navigation.NavigateToAsync(nameof(GiftCardScheduleViewModel));
                break;
            }

            case GiftCardConfirmPayEditType.PaymentMethod:
            {
                // The busy indicator covers only the payment detail load and is cleared before
                // navigating.
                await SetIsBusyAsync(true);

                // Loading payment details for the current order total means orderTotal must
                // already be populated by a load.
                await paymentMethodService.LoadPaymentDetailAsync(orderTotal.Total);

                // The loaded methods are published on SecurityContext for the payment methods
                // screen to read.
                SecurityContext.AvailablePaymentMethods = paymentMethodService.PaymentMethodViewModels;

                var paymentMethodsContext = new PaymentMethodsContext
                {
                    OrderTotal = orderTotal,
                    FlowType = paymentMethodService.IsNonAcceptableVirtualGiftCardPaymentMethods() ? PaymentMethodsFlowType.Purchasable : PaymentMethodsFlowType.Payment
                };

                await SetIsBusyAsync(false);
                await Navigation.NavigateToAsync(nameof(MyPaymentMethodsViewModel), paymentMethodsContext);
                break;
            }
        }
    }

    [RelayCommand]
    private async Task SendOnlineGiftCardAsync()
    {
        try
        {
            IsButtonEnabled = false;

            await SetIsBusyAsync(true);

            OrderPaymentInfo orderPaymentInfo;

            // The wallet path runs only for Apple Pay or Google Pay with a positive total; a zero
            // total falls through to the saved payment method.
            if (IsAppleOrGooglePayPaymentMethod && Total > 0)
            {
                // ToList makes a new list, so removing and adding tendered lines here leaves
                // orderTotal's own line items unchanged.
                var lineItems = orderTotal.LineItems.ToList();

                // Any existing tendered lines are dropped so that the wallet sheet gets exactly
                // one tendered line, for the full order total.
                lineItems.RemoveAll(oli => oli.ItemType == OrderLineItemType.Tendered);

                lineItems.Add(new OrderLineItem
                              {
                                      Description = "Obleno",
                                      ItemType = OrderLineItemType.Tendered,
                                      Amount = orderTotal.Total
                              });

                PaymentToken paymentToken = null;

                await devicePaymentService.SubmitPaymentAsync(null, lineItems);

                if (paymentToken == null)
                {
                    return;
                }

                orderPaymentInfo = paymentToken.ToOrderPaymentInfo();
            }
            else
            {
                // Null when no payment method is selected; the check below then stops the
                // purchase.
                orderPaymentInfo = GiftShoppingCart.SelectedPaymentMethod?.ToOrderPaymentInfo();
            }

            // Re-enables the button because nothing was submitted; the finally block clears the
            // busy state.
            if (orderPaymentInfo == null)
            {
                IsButtonEnabled = true;
                return;
            }

            // May be null, in which case the request carries no fraud session id.
            var fraudDataCollectorSessionId = await GetSessionIdForCollectingFraudDataAsync(orderPaymentInfo);

            orderPaymentInfo.FraudDataCollectorSessionId = fraudDataCollectorSessionId;

            var purchaseRequest = GetPurchaseRequest(orderPaymentInfo, GiftShoppingCart);

            var purchaseResponse = await VirtualGiftCardService.PurchaseGiftCardAsync(purchaseRequest);

            // A missing order id ends the attempt without navigation or analytics, and the finally
            // block still clears the busy state.
            if (string.IsNullOrEmpty(purchaseResponse?.OrderId))
            {
                return;
            }

            var isSchedule = GiftShoppingCart.IsSchedule ?? false;
            FirebaseAnalytics.VirtualGiftCardPurchase(Total, isSchedule, purchaseResponse.OrderId);

            // A successful purchase uses up the idempotency key, so it is reset before navigating
            // and the next purchase gets a fresh key.
            await idempotencyService.ResetIdempotencyKeyAsync();
            await Navigation.NavigateToAsync(nameof(GiftCardContactUsViewModel), GiftShoppingCart);
        }
        catch (AppException aex)
        {
            // Busy is cleared before any dialog so the alert is not shown behind the busy
            // indicator.
            await SetIsBusyAsync(false);

            // This error code means an order was already placed with the current key. The key is
            // reset so that choosing a new order, or tapping again, sends a fresh key.
            if (aex.ErrorCode == ErrorCode.IdempotencyKeyAlreadyUsed)
            {
                await idempotencyService.ResetIdempotencyKeyAsync();

                var buttons = new List<IDialogItem>
                              {
                                      new DialogButtonItem { Title = AppStrings.ViewOrder },
                                      new DialogButtonItem { Title = AppStrings.PlaceNewOrder },
                                      new DialogButtonItem { Title = AppStrings.CancelButton, IsCancel = true }
                              };

                // The choice is matched by button title below, so the titles here and in those
                // comparisons must stay the same strings.
                var selectedButton = await Dialog.ShowAlertAsync(buttons, AppStrings.PreviousOrderSuccessfullyPlaced);

                // Cancel only re-enables the button; the key has already been reset.
                if (selectedButton.IsCancel)
                {
                    IsButtonEnabled = true;
                    return;
                }

                if (selectedButton.Title == AppStrings.ViewOrder)
                {
                    // The earlier order's details come from the matching service error's Value; if
                    // it is missing or fails to deserialize, nothing opens and the button is
                    // simply re-enabled.
                    var validateResponse = aex.ServiceErrors?.FirstOrDefault(s => s.Code == ServiceErrorCode.IdempotencyKeyUsedAlready)?.Value;

                    if (validateResponse != null &&
                        JsonUtility.TryDeserializeObject(validateResponse.ToString(), out ValidateResponse validateResponseData))
                    {
                        // The cart for the earlier order is rebuilt from the validate response and
                        // passed to the same screen a successful purchase opens.
                        var data = await GetGiftShoppingCartAsync(validateResponseData);
                        await Navigation.NavigateToAsync(nameof(GiftCardContactUsViewModel), data);
                    }
                }

                IsButtonEnabled = true;
                return;
            }

            // Any other app error goes to the shared handler with this screen's name after the
            // button is re-enabled.
            IsButtonEnabled = true;
            await ExceptionHandler.HandleExceptionAsync(aex, ScreenName);
        }
        catch (Exception ex)
        {
            IsButtonEnabled = true;
            await SetIsBusyAsync(false);
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
        }
        finally
        {
            // Runs on every path, including the early returns in the try block, so the busy
            // indicator is always cleared. In the catch paths this means SetIsBusyAsync(false)
            // runs a second time.
            await SetIsBusyAsync(false);
        }
    }
}
