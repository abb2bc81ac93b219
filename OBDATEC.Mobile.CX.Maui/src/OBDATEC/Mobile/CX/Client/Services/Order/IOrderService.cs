/*
 * Declares the asynchronous order contract: validating and submitting orders, reading status,
 * receipts, offers and order lists, check-in, schedule and pickup-type changes, guest variants,
 * and persistence of order data on the device. Every member returns a Task, so callers must await
 * each one. Non-guest members identify an order by a long id alone, while guest members pair that
 * id with an order guid string.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Client.Services.Order
{
    public interface IOrderService
    {
        Task<ValidateOrderResponse> ValidateAsync(ValidateOrderRequest validateOrderRequest);
        /// <summary>
        /// Both this and SubmitUserOrderAsync take the same SubmitOrderRequest, but this returns
        /// the full UserOrderInfo while SubmitUserOrderAsync returns only a long.
        /// </summary>
        Task<UserOrderInfo> SubmitAsync(SubmitOrderRequest orderRequest);
        Task<OrderPaymentInfo> GetUserOrderPaymentInfoLocalAsync();
        Task UpdateUserOrderPaymentInfoLocalAsync(OrderPaymentInfo paymentInfo);
        Task ClearUserOrderAsync();
        Task SubmitOrderFeedbackAsync(MealOrderFeedback orderFeedback);
        Task<long> ClaimOrderVisitAsync(VisitClaimRequest visitClaimRequest);
        /// <summary>
        /// canRetain defaults to false, so callers that omit it pass false.
        /// </summary>
        Task CancelUserOrderAsync(long orderId, bool canRetain = false);
        Task<OrderStatus> GetOrderStatusAsync(long orderId);
        /// <summary>
        /// This overload pair differs only by the fromCache flag; the interface does not fix which
        /// source the parameterless form reads.
        /// </summary>
        Task<List<MealInfo>> GetPendingOrdersAsync(bool fromCache);
        Task<List<MealInfo>> GetPendingOrdersAsync();
        Task<List<MealInfo>> GetCompletedOrdersAsync(bool fromCache);
        Task<List<MealInfo>> GetCompletedOrdersAsync();
        /// <summary>
        /// Unlike GetRecentOrderInfoAsync, count may be omitted here, so implementations must
        /// accept null.
        /// </summary>
        Task<List<MealInfo>> GetRecentOrdersAsync(bool fromCache, int? count = null);
        Task<List<MealInfo>> GetRecentOrderInfoAsync(bool fromCache, int count);
        Task<UserOrderInfo> GetUserOrderAsync(long orderNumber);
        /// <summary>
        /// pickupType is nullable, so a schedule change can leave the pickup type unspecified,
        /// while isImmediate is always required.
        /// </summary>
        Task UpdateOrderScheduleAsync(long orderNumber, DateTime newPickupTimeUtc, PickupType? pickupType, bool isImmediate);
        Task ValidateSubmitOrderRequestAsync(SubmitOrderRequest orderRequest);
        Task<OrderReceipt> GetOrderReceiptAsync(long orderId);
        Task<List<OrderFulfilmentStatus>> UpdateOrdersReadyToPickAsync(IEnumerable<long> orderIds);
        Task<List<Offer>> GetOffersByOrderIdAsync(long orderId);
        Task<OrderFulfilmentStatus> OrderCheckInAsync(long orderId,
                                                      OrderCheckInRequest orderCheckInRequest);
        Task<CheckInOptions> GetCheckInOptionsAsync(long orderId);
        Task<GuestCustomerOrderInfo> GuestUserCheckoutAsync(SubmitOrderRequest orderRequest);
        Task<MealInfo> GetPreviousOrderAsync();
        Task UpdatePreviousOrderAsync(MealInfo mealInfo);
        Task SaveOrderLocalAsync(MealInfo mealInfo);
        Task<List<OrderStatusData>> GetOrderStatusDataLocalAsync();
        Task SaveOrderStatusDataLocalAsync(OrderStatusData orderStatusData);
        Task RemoveOrderStatusDataLocalAsync(long orderId);
        /// <summary>
        /// Four overloads of UpdateOrderStatusDataLocalAsync are chosen by argument types. For
        /// example, (id, true) binds to the isCheckedIn form and (id, status) to the status-only
        /// form. This form takes nullable delivery fields, so any of them may be left null.
        /// </summary>
        Task UpdateOrderStatusDataLocalAsync(long orderId, DeliveryStatus? deliveryStatus, DateTime? estimatedDeliveryTimeUtc, DateTime? deliveryTimeUtc);
        Task UpdateOrderStatusDataLocalAsync(long orderId, OrderStatus orderStatus, PickupType pickupType, DateTime pickupDateTimeUtc, bool isCheckInRequired);
        Task UpdateOrderStatusDataLocalAsync(long orderId, OrderStatus orderStatus);
        Task UpdateOrderStatusDataLocalAsync(long orderId, bool isCheckedIn);
        /// <summary>
        /// Each guest member from here on needs both orderId and orderGuid. A guest call with only
        /// the id has no matching overload.
        /// </summary>
        Task<UserOrderInfo> GetGuestUserOrderAsync(long orderId, string orderGuid);
        Task CancelGuestUserOrderAsync(long orderId, string orderGuid);
        Task<OrderReceipt> GetGuestUserOrderReceiptAsync(long orderId, string orderGuid);
        Task<OrderStatus> GetGuestUserOrderStatusAsync(long orderId, string orderGuid);
        Task UpdateGuestOrderScheduleAsync(long orderId, string orderGuid, DateTime newPickupTimeUtc,
                                           PickupType? pickupType, bool isImmediate);
        Task<List<OrderFulfilmentStatus>> UpdateGuestOrdersReadyToPickAsync(IEnumerable<OrderIdentifier> orderIdentifiers);
        Task<string> GetGuestOrderGuidAsync(long orderId);
        /// <summary>
        /// Returns a Task even though the name lacks the Async suffix, so it must still be awaited.
        /// </summary>
        Task AddGuestUserOrderMetadata(long orderId, string orderGuid);
        Task UpdateFeedbackSubmittedOrderIDAsync(long orderNumber);
        Task<long> GetFeedbackSubmittedOrderIDAsync();
        Task<List<GuestUserOrderMetadata>> GetGuestUserOrderMetadataAsync();
        Task<OrderFulfilmentStatus> GuestUserOrderCheckInAsync(long orderId, string orderGuid,
                                                               OrderCheckInRequest orderCheckInRequest);
        Task<CheckInOptions> GetGuestCheckInOptionsAsync(long orderId, string orderGuid);
        /// <summary>
        /// The bool result is the only outcome that callers of this method and
        /// UpdateOrderPickupTimeLocalAsync receive.
        /// </summary>
        Task<bool> UpdateOrderStatusLocalAsync(long orderNumber);
        Task<bool> UpdateOrderPickupTimeLocalAsync(long orderNumber, DateTime newPickupTimeUTC, PickupType pickupType, bool isImmediate);
        Task RemoveGuestUserOrdersLocalAsync(IEnumerable<long> orderIds);
        Task<List<MealInfo>> GetUserCancelledOrdersLocalAsync();
        /// <summary>
        /// removeCanceledOrder defaults to false when omitted.
        /// </summary>
        Task AddUserCancelledOrderLocalAsync(MealInfo cancelledOrder, bool removeCanceledOrder = false);
        /// <summary>
        /// Takes the order id as a string, as GetCachedUserOrderInfoAsync does, unlike the long ids
        /// most members use, so callers must convert.
        /// </summary>
        Task RemoveUserCancelledOrderLocalAsync(string orderId);
        Task<string> GetIdempotencyKeyAsync();
        /// <summary>
        /// IShoppingCartService declares a ResetIdempotencyKeyAsync with the same signature.
        /// </summary>
        Task ResetIdempotencyKeyAsync();
        Task UpdateOrderStatusOnLocationClosed(long orderNumber);
        Task SaveGuestOrderLocalAsync(MealInfo mealInfo);
        Task<MealInfo> GetGuestOrderLocalAsync();
        Task<DeliveryQuoteResponse> GetDeliveryQuoteAsync(DeliveryQuoteRequest deliveryQuoteRequest);
        Task CacheUserOrderInfoAsync(UserOrderInfo order);
        Task<UserOrderInfo> GetCachedUserOrderInfoAsync(string orderID);
        Task<UserOrderInfo> GetMostRecentAvailableOrderAsync();
        /// <summary>
        /// A single lookup that serves both paths: omitting guestOrderGuid passes null.
        /// </summary>
        Task<UserOrderInfo> GetOrderAsync(long orderId, string guestOrderGuid = null);
        Task UpdateGuestUserSignInPopupAsync(bool value);
        Task<bool> GetGuestUserSignInPopupAsync();
        /// <summary>
        /// Unlike GetGuestOrderGuidAsync, this accepts an optional guestOrderGuid that defaults to
        /// null.
        /// </summary>
        Task<string> GetGuestOrderGuid(long orderId, string guestOrderGuid = null);
        Task<OrderCheckInOption> GetLocationOrderCheckInOptionsAsync(int locationId);
        Task UpdatePickupTypeAsync(long orderNumber, PickupType pickupType);
        Task UpdateGuestUserPickupTypeAsync(long orderId, string orderGuid, PickupType pickupType);
        /// <summary>
        /// Combines the signed-in and guest check-in paths in one call, selected by
        /// isAuthenticated, with guestOrderGuid defaulting to null.
        /// </summary>
        Task<OrderFulfilmentStatus> VehicleCheckInAsync(bool isAuthenticated,
                                                        OrderCheckInRequest orderCheckInRequest,
                                                        UserOrderInfo userOrderInfo,
                                                        string guestOrderGuid = null);
        Task<long> SubmitUserOrderAsync(SubmitOrderRequest orderRequest);
    }
}
