/*
 * Submits the checkout order for the cart held by the base order view model, then runs the
 * after-order steps and moves the order tab to the status screen. ApplyQueryAttributes must supply
 * the payment info before InitializeAsync, because InitializeAsync captures the cart's total,
 * location and pickup time and then calls SubmitRequestAsync. SubmitRequestAsync builds the
 * request from the cached meal, customer info, fraud data and an optional delivery quote. On
 * success it caches a status record, reports reward redemption, starts trip tracking, logs a
 * purchase event and clears the cart. A late-time or expired-quote error triggers one resubmission
 * with a forced quote refresh; any other failure navigates back with the exception.
 */
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Messages;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Payment;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Radar;
using OBDATEC.Mobile.CX.Maui.Services.Rewards;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;
using OBDATEC.Mobile.CX.Util;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Confirming
{
    /// <summary>
    /// Modal view model shown while an order is being confirmed; it has no user input and acts only
    /// inside InitializeAsync.
    /// </summary>
    public class ConfirmingViewModel : BaseOrderViewModel
    {
        private readonly IOrderService orderService;
        private readonly IAccountService accountService;
        private readonly IPaymentMethodService paymentMethodService;
        private readonly INowTimeFetcher nowTimeFetcher;
        private readonly IFacebookTrackingService facebookTrackingService;
        /// <summary>
        /// Filled lazily through RewardsService instead of the constructor.
        /// </summary>
        private IRewardsService _rewardsService;
        /// <summary>
        /// Set only by ApplyQueryAttributes; SubmitRequestAsync dereferences it without a null
        /// check.
        /// </summary>
        private OrderPaymentInfo orderPaymentInfo;
        private OrderTotal orderTotal;
        private IUnitLocationService unitLocation;
        private PickupTimeRangeViewModel pickupTime;
        /// <summary>
        /// Allows a single automatic resubmission per InitializeAsync call; the flag is reset
        /// there.
        /// </summary>
        private bool retry = false;
        private IRewardsService RewardsService => _rewardsService ??= ServicesProvider.GetProvider<IRewardsService>();

        public ConfirmingViewModel(IOrderService orderService, IAccountService accountService, IPaymentMethodService paymentMethodService, INowTimeFetcher nowTimeFetcher, IFacebookTrackingService facebookTrackingService)
        {
            this.orderService = orderService;
            this.accountService = accountService;
            this.paymentMethodService = paymentMethodService;
            this.nowTimeFetcher = nowTimeFetcher;
            this.facebookTrackingService = facebookTrackingService;
        }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            // Resetting here lets a reopened popup get its own retry.
            retry = false;
            // Snapshots the cart values so later steps still have them after the cart cache is
            // cleared.
            orderTotal = ShoppingCart.OrderTotal;
            unitLocation = ShoppingCart.PickupLocation;
            pickupTime = ShoppingCart.PickupTime;
            await SubmitRequestAsync();
        }

        private async Task SubmitRequestAsync(bool forceUpdateQuote = false)
        {
            try
            {
                var request = new SubmitOrderRequest();
                var meal = await ShoppingCart.GetUserMealFromCacheAsync();

                // Stamp and pickup type are set before the hash is computed, so the hash reflects
                // them.
                meal.ConcurrencyStamp = "";
                meal.PickupType = ShoppingCart.PickupType.PickupType;
                meal.MealHash = meal.CalculateMealHash();
                meal.LocationId = ShoppingCart.PickupLocation.Id;

                // A failure here reaches the catch block and sends the user back.
                orderPaymentInfo.FraudDataCollectorSessionId = await paymentMethodService.CollectFraudData(orderPaymentInfo.PaymentServiceProvider, orderPaymentInfo.PaymentType);
                var customerInfo = await accountService.GetCustomerInfoAsync();

                // Chosen by the base class from the pickup window and the current UTC time; it
                // later decides whether carside trip tracking may start.
                var triggerType = GetTriggerType(pickupTime, nowTimeFetcher.UtcNow);
                ((OrderRequest)request).DeliveryInfo = await GetDeliveryInfoAsync(customerInfo, forceUpdateQuote);
                ((OrderRequest)request).IsPushEnabled = await IsPushNotificationEnabledAsync();

                request.PaymentInfo = orderPaymentInfo;
                ((OrderRequest)request).Meal = meal;
                ((OrderRequest)request).TriggerType = triggerType;
                ((OrderRequest)request).PickupDateTimeUtc = pickupTime.StartTimeUtc;
                ((OrderRequest)request).CustomerInfo = customerInfo;

                var userOrderInfo = await orderService.SubmitAsync(request);

                // A null result makes the lifted comparison false, so a missing or non-positive
                // order number skips every post-order step and the popup stays open.
                if (userOrderInfo?.OrderNumber > 0)
                {
                    userOrderInfo.IsRootView = true;
                    await SaveOrderStatusInCacheAsync(userOrderInfo);
                    var useRewardInOrder = meal.Recipes.Where(x => x.UseReward);
                    if (useRewardInOrder?.Any() == true)
                    {
                        var rewardItemCount = (await RewardsService.GetMyPointsRewardsItemsAsync(true))?.Items?.Count;
                        // Subtraction binds tighter than ??, so a null reward list counts as 0;
                        // for example, 5 reward items minus 2 used recipes gives 3, and a negative
                        // result is reported as 0.
                        var redeemedRewardCount = (rewardItemCount ?? 0) - useRewardInOrder?.Count() ?? 0;
                        Messenger.Send<RewardRedeemedMsg>(new RewardRedeemedMsg
                        {
                            RedeemedRewardCount = redeemedRewardCount >= 0 ? redeemedRewardCount : 0,
                        });
                    }

                    // The cart is read before ClearCacheAsync runs further down.
                    var donationAmount = 0.0m;
                    var totalAmount = orderTotal?.Total ?? 0.0m;
                    var paymentType = ShoppingCart.PaymentMethod?.DisplayType;
                    var pickupTypeText = ShoppingCart.PickupType.Text;
                    var pickupTimeSlot = ShoppingCart.PickupTime?.DisplayTimeRange;
                    if (ShoppingCart.PickupType.IsDelivery)
                        donationAmount = orderTotal?.ServiceFeeAmounts?.Select(p => p.GrossAmount)?.Sum() ?? 0;
                    var isImmediate = triggerType == OrderTriggerType.Immediate;
                    var isCheckInEnabled = unitLocation?.Location?.IsCurbsideCheckInEnabled ?? false;
                    var customerName = customerInfo?.GetFullName();
                    await RadarTripTrackingAsync(meal.PickupType, isImmediate, isCheckInEnabled, userOrderInfo.OrderNumber, unitLocation.Unit, meal.LocationId, customerName);
                    facebookTrackingService.LogPurchaseEvent(
                        $"{userOrderInfo.OrderNumber}",
                        Convert.ToDouble(totalAmount),
                        string.Empty,
                        paymentType,
                        pickupTimeSlot,
                        pickupTypeText,
                        Convert.ToDouble(donationAmount), unitLocation?.Unit.ToString(), "USD");
                    // Runs after every step that reads ShoppingCart.
                    await ShoppingCart.ClearCacheAsync();
                    if (IsAuthenticated)
                    {
                        // Authenticated users get their stored customer info replaced with a blank
                        // instance; guests keep theirs.
                        await accountService.SaveCustomerInfoAsync(new CustomerInfo());
                    }
                    // Set just before the navigation call so the status view receives the flag.
                    userOrderInfo.ResetIdempotency = true;
                    await Navigation.UpdateRootViewForOrderTabToOrderStatusAsync(userOrderInfo);
                }
            }
            catch (Exception e)
            {
                // Only these two error codes, and only on the first failure, cause a resubmit;
                // passing retry as true forces a new delivery quote.
                if (e is AppException appException && (appException.ErrorCode == ErrorCode.DeliveryTimeTooSoonOrHasPassed || appException.ErrorCode == ErrorCode.QuoteHasExpired) && !retry)
                {
                    retry = true;
                    await SubmitRequestAsync(retry);
                }
                else
                    await Navigation.NavigateToAsync("../", e);
            }
        }

        /// <summary>
        /// Must run before InitializeAsync so the payment info exists when the request is built.
        /// </summary>
        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            if (query.TryGetValue("OrderPaymentInfo", out var paymentInfoObj))
            {
                this.orderPaymentInfo = paymentInfoObj as OrderPaymentInfo;
            }

            // Empties the dictionary so the same navigation parameters are not handed back on a
            // later pass.
            query.Clear();
        }

        /// <summary>
        /// Builds the local status record that the order status screen reads.
        /// </summary>
        private async Task SaveOrderStatusInCacheAsync(UserOrderInfo userOrderInfo)
        {
            // Fallbacks: order id -1 and pickup time now; the casts read fields that UserOrderInfo
            // inherits.
            var orderStatusData = new OrderStatusData
            {
                OrderId = userOrderInfo?.OrderNumber ?? -1,
                PickupType = ((UserMeal)userOrderInfo)?.PickupType ?? default,
                LocationName = ((UserMealInfo)userOrderInfo)?.Location?.NickName,
                CreatedDateTimeUtc = DateTime.UtcNow,
                EstimatedDeliveryTimeUtc = userOrderInfo.DeliveryInfo?.EstimatedDeliveryTimeUtc,
                PickupTimeUtc = userOrderInfo?.PickupDateTimeUtc ?? DateTime.UtcNow,
                SortDateTimeUtc = DateTime.UtcNow,
                OrderTotal = orderTotal?.Total ?? 0.0m,
                GuestOrderGuid = userOrderInfo?.GuestOrderGuid,
                IsCheckInRequired = userOrderInfo?.CheckInInfo?.IsCheckInRequired == true,
                IsDriveThruLane = ((UserMealInfo)userOrderInfo)?.Location?.DriveThruLaneInfo != null,
            };
            await orderService.SaveOrderStatusDataLocalAsync(orderStatusData);
        }

        /// <summary>
        /// Every exception is swallowed, so a tracking failure never blocks the rest of the
        /// post-order flow.
        /// </summary>
        private async Task RadarTripTrackingAsync(PickupType pickupType, bool isImmediate, bool isCheckInEnabled, long orderId, int unit, int locationId, string customerName)
        {
            try
            {
                // Tracking needs all three conditions: carside pickup, an immediate trigger and
                // curbside check-in enabled at the location.
                if (pickupType == PickupType.Carside && isImmediate && isCheckInEnabled)
                {
                    var radarData = await Radar.StartTripAsync(orderId, unit, locationId, customerName);
                    if (radarData?.Status == VelteLix.RadarStatus.Success)
                    {
                        Radar.StartTracking(RadarTrackingMode.Trip, 0); //need to call once so that if app goes in background user is tracked
                        if (AppSettings.RadarConfig.TripGeofencingEnabled)
                        {
                            // Event subscription happens only when trip geofencing is switched on
                            // in app settings.
                            Radar.SubscribeEventsReceived();
                            if (AppSettings.IsDebugBuild())
                            {
                                // Debug builds simulate a trip from a fixed origin to the pickup
                                // location's coordinates.
                                var origin = new VelteLix.RadarLocation() { Latitude = 29.638889, Longitude = -98.488739 };
                                var destination = new VelteLix.RadarLocation() { Latitude = unitLocation.Latitude, Longitude = unitLocation.Longitude };

                                Radar.MockTracking(origin, destination);
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns null for non-delivery carts, leaving the request's DeliveryInfo empty.
        /// </summary>
        private async Task<DeliveryInfo> GetDeliveryInfoAsync(CustomerInfo customerInfo, bool forceUpdateQuote)
        {
            DeliveryInfo deliveryInfo = null;
            if (ShoppingCart.IsDelivery)
            {
                // The base helper fetches a quote for the subtotal and location; forceUpdateQuote
                // is true only on the retry path.
                var deliveryQuote = await UpdateDeliveryQuoteAsync(orderService, pickupTime, orderTotal.SubTotal, unitLocation.Id, forceUpdateQuote);
                deliveryInfo = new DeliveryInfo
                {
                    TipAmount = orderTotal.TipAmount ?? 0.0m,
                    DropoffName = $"{customerInfo.FirstName} {customerInfo.LastName}",
                    DropoffPhoneNumber = ((ExpandedDeliveryAddress)deliveryQuote.DeliveryAddress).PhoneNumber,
                    QuoteId = deliveryQuote.DeliveryQuoteResponse.QuoteId
                };
            }
            // The drop-off name is "First Last" from the customer info, and the phone number comes
            // from the quote's expanded address.
            return deliveryInfo;
        }
    }
}
