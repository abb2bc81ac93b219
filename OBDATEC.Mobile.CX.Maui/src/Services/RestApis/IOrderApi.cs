/*
 * Declares the order endpoints as a Refit interface, split into two groups. Signed-in calls each
 * send an Authorization header and mostly use routes under /me. Guest calls send no Authorization
 * header and instead name the order by its numeric id plus an orderGuid string in the route.
 * Submissions and guest checkout also send DeviceInfo and Idempotency-Key headers, whose values
 * Refit sends exactly as the attributes spell them unless a message handler rewrites them.
 */
using Refit;
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.RestApis
{
    public interface IOrderApi
    {
        #region User Order
        [Headers("Authorization: Bearer")]
        [Get("/me/meals/order/{id}")]
        Task<UserOrderInfo> GetUserOrderByIdAsync(long id);

        /// <summary>
        /// Posts under /me and returns only the new order id as a long, whereas SubmitAsync below
        /// posts the same request type to /meals/orders/submit/ and gets back a full UserOrderInfo.
        /// </summary>
        [Headers("Authorization: Bearer", "DeviceInfo: Info", "Idempotency-Key: key")]
        [Post("/me/meals/orders/submit/")]
        Task<long> SubmitOrderAsync([Body] SubmitOrderRequest orderRequest);

        [Headers("Authorization: Bearer", "DeviceInfo: Info", "Idempotency-Key: key")]
        [Post("/meals/orders/submit/")]
        Task<UserOrderInfo> SubmitAsync([Body] SubmitOrderRequest orderRequest);

        [Headers("Authorization: Bearer", "DeviceInfo: Info")]
        [Post("/meals/orders/validate")]
        Task<ValidateOrderResponse> ValidateAsync([Body] ValidateOrderRequest validateOrderRequest);

        [Headers("Authorization: Bearer")]
        [Post("/me/order/feedback")]
        Task SubmitOrderFeedback([Body] MealOrderFeedback orderFeedback);

        [Headers("Authorization: Bearer")]
        [Post("/me/orders/claim-visit")]
        Task<long> ClaimOrderVisitAsync([Body] VisitClaimRequest visitClaimRequest);

        /// <summary>
        /// cancelForEdit has no placeholder in the route, so Refit appends it to the query, e.g. id
        /// 42 gives DELETE /me/meals/orders/42?cancelForEdit=....
        /// </summary>
        [Headers("Authorization: Bearer")]
        [Delete("/me/meals/orders/{id}")]
        Task CancelOrderAsync(long id, bool cancelForEdit);

        [Headers("Authorization: Bearer")]
        [Get("/me/meals/orders/{id}/status")]
        Task<OrderStatus> GetOrderStatusAsync(long id);

        /// <summary>
        /// count fills a path segment, so 5 gives /me/meals/orders/recent/5; unlike
        /// GetRecentOrderInfoAsync, this parameter is nullable.
        /// </summary>
        [Headers("Authorization: Bearer")]
        [Get("/me/meals/orders/recent/{count}")]
        Task<List<MealInfo>> GetRecentOrdersAsync(int? count);

        [Headers("Authorization: Bearer")]
        [Get("/me/meals/orders/recent-info/{count}")]
        Task<List<MealInfo>> GetRecentOrderInfoAsync(int count);

        [Headers("Authorization: Bearer")]
        [Get("/me/meals/orders/pending/")]
        Task<List<MealInfo>> GetPendingOrdersAsync();

        [Headers("Authorization: Bearer")]
        [Get("/me/meals/orders/completed/")]
        Task<List<MealInfo>> GetCompletedOrdersAsync();

        [Headers("Authorization: Bearer")]
        [Put("/me/meals/orders/{id}/pickup-time/")]
        Task UpdateOrderPickupTimeAsync(long id, [Body] ChangePickupTimeRequest changePickupTimeRequest);

        [Headers("Authorization: Bearer")]
        [Put("/me/meals/orders/{id}/pickup-type/")]
        Task UpdatePickupTypeAsync(long id, [Body] ChangePickupTypeRequest changePickupTypeRequest);

        /// <summary>
        /// Posts the same SubmitOrderRequest as the submit calls but expects no body back, so the
        /// outcome is only success or a non-success status, which Refit raises as an exception.
        /// </summary>
        [Headers("Authorization: Bearer")]
        [Post("/me/meals/orders/submit_validation/")]
        Task ValidateSubmitOrderRequestAsync([Body] SubmitOrderRequest orderRequest);

        /// <summary>
        /// AliasAs binds orderId to the {id} placeholder, since the parameter name alone would not
        /// match it.
        /// </summary>
        [Headers("Authorization: Bearer")]
        [Get("/me/meals/orders/{id}/receipt")]
        Task<OrderReceipt> GetOrderReceiptAsync([AliasAs("id")] long orderId);

        /// <summary>
        /// Sends the ids as a JSON array body and gets back a list of fulfilment statuses; the
        /// guest variant further down takes OrderIdentifier values instead of bare ids.
        /// </summary>
        [Headers("Authorization: Bearer")]
        [Put("/me/orders/ready_to_pick")]
        Task<List<OrderFulfilmentStatus>> UpdateOrdersReadyToPickAsync([Body] IEnumerable<long> orderIds);

        [Headers("Authorization: Bearer")]
        [Get("/me/meals/orders/{orderid}/offers")]
        Task<List<Offer>> GetOffersByOrderIdAsync([AliasAs("orderid")] long orderId);

        [Headers("Authorization: Bearer")]
        [Post("/orders/delivery/request-quote")]
        Task<DeliveryQuoteResponse> GetDeliveryQuoteAsync(DeliveryQuoteRequest deliveryQuoteRequest);

        [Headers("Authorization: Bearer")]
        [Post("/me/meals/orders/{id}/check-in")]
        Task<OrderFulfilmentStatus> OrderCheckInAsync(long id, OrderCheckInRequest orderCheckInRequest);

        [Headers("Authorization: Bearer")]
        [Get("/me/meals/orders/recent-available")]
        Task<UserOrderInfo> GetMostRecentAvailableOrderAsync();

        [Headers("Authorization: Bearer")]
        [Get("/me/meals/orders/{id}/check-in-options")]
        Task<CheckInOptions> GetCheckInOptionsAsync(long id);

        #endregion

        #region Guest User Order
        /// <summary>
        /// Guest checkout sends the device and idempotency headers but no Authorization header, and
        /// returns a GuestCustomerOrderInfo rather than a bare id.
        /// </summary>
        [Headers("DeviceInfo: Info", "Idempotency-Key: key")]
        [Post("/meals/orders/guestusercheckout/")]
        Task<GuestCustomerOrderInfo> GuestUserCheckoutAsync([Body] SubmitOrderRequest orderRequest);

        /// <summary>
        /// Each guest read needs both the numeric id and the orderGuid string in the route, e.g.
        /// /meals/orders/42/guestuser/{orderGuid}.
        /// </summary>
        [Get("/meals/orders/{id}/guestuser/{orderGuid}")]
        Task<UserOrderInfo> GetGuestUserOrderAsync(long id, string orderGuid);

        [Delete("/meals/orders/{id}/guestuser/{orderGuid}")]
        Task CancelGuestUserOrderAsync(long id, string orderGuid);

        [Get("/meals/orders/{id}/guestuser/{orderGuid}/receipt")]
        Task<OrderReceipt> GetGuestUserOrderReceiptAsync(long id, string orderGuid);

        [Get("/meals/orders/{id}/guestuser/{orderGuid}/status")]
        Task<OrderStatus> GetGuestUserOrderStatusAsync(long id, string orderGuid);

        /// <summary>
        /// The guest pickup-time and pickup-type routes put orderGuid directly after id, without
        /// the guestuser segment used by the other guest calls.
        /// </summary>
        [Put("/meals/orders/{id}/{orderGuid}/pickup-time/")]
        Task UpdateGuestOrderPickupTimeAsync(long id, string orderGuid, [Body] ChangePickupTimeRequest changePickupTimeRequest);

        [Put("/meals/orders/{id}/{orderGuid}/pickup-type/")]
        Task UpdateGuestUserPickupTypeAsync(long id, string orderGuid, [Body] ChangePickupTypeRequest changePickupTypeRequest);

        [Put("/orders/update_guest_ready_to_pick")]
        Task<List<OrderFulfilmentStatus>> UpdateGuestOrdersReadyToPickAsync([Body] IEnumerable<OrderIdentifier> orderIdentifiers);

        [Post("/meals/orders/{id}/guestuser/{orderGuid}/check-in")]
        Task<OrderFulfilmentStatus> GuestUserOrderCheckInAsync(long id, string orderGuid, OrderCheckInRequest orderCheckInRequest);

        /// <summary>
        /// Takes only a location id in the route, so the answer concerns that location and no
        /// particular order.
        /// </summary>
        [Get("/meals/checkin_option/{locationId}")]
        Task<OrderCheckInOption> GetLocationOrderCheckInOptionsAsync(int locationId);

        [Get("/meals/orders/{id}/guestuser/{orderGuid}/check-in-options")]
        Task<CheckInOptions> GetGuestCheckInOptionsAsync(long id, string orderGuid);
        #endregion
    }
}
