/*
 * Links the order REST client to a local object cache for both signed-in and guest order flows.
 * Each remote method checks connectivity and stamps CxMobile as the origin on outgoing orders. On
 * failure it passes the exception to HandleApiExceptionAsync, then rethrows, returns what it has
 * so far, or tries again. Pending, completed, recent and cancelled order lists, per-order status
 * data, guest id/guid pairs and a single previous order sit under fixed cache keys. Each is read
 * as a List, edited in memory and written back whole, with DateTime fields relabelled as UTC
 * first. Server list fetches overwrite the matching cached list, so later cache reads return the
 * server's latest data.
 */
using System.Linq;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Base;
using OBDATEC.Mobile.CX.Maui.Services.Idempotency;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Cache;
using OBDATEC.Mobile.CX.Maui.Services.RestApis;

namespace OBDATEC.Mobile.CX.Client.Services.Order;

/// <summary>
/// LocalCache, SecurityContext, ThrowIfNotConnectedAsync and HandleApiExceptionAsync are inherited
/// from BaseService. Each method that reaches orderApi awaits ThrowIfNotConnectedAsync before its
/// first request.
/// </summary>
public class OrderService : BaseService, IOrderService
{
    /// <summary>
    /// Cache key for the recent-orders list. GetRecentOrdersAsync reads and refreshes it, and
    /// ClearUserOrderAsync invalidates it.
    /// </summary>
    private const string UserOrdersCacheKey = "UserOrders";
    /// <summary>
    /// Composite format string whose {0} slot takes the requested count, so each count gets its own
    /// cache entry; count 3 gives "UserOrderInfo:3".
    /// </summary>
    private const string UserOrderInfoCacheKey = "UserOrderInfo:{0}";
    private const string UserPendingOrdersCacheKey = "UserPendingOrders";
    private const string UserCompletedOrdersCacheKey = "UserCompletedOrders";
    private const string OrderReferenceCacheKey = "OrderReference";
    private const string OrderPaymentPreferenceCacheKey = "OrderPaymentPreference";
    /// <summary>
    /// Holds the list of guest order id and guid pairs recorded at guest checkout; the guest
    /// endpoints take the guid together with the id.
    /// </summary>
    private const string GuestUserRecentOrdersCacheKey = "GuestUserRecentOrdersCacheKey";
    private const string UserCancelledOrdersCacheKey = "UserCancelledOrders";
    /// <summary>
    /// Holds a single guest MealInfo, written only while no session is valid; each save replaces
    /// the one before.
    /// </summary>
    private const string GuestOrderCacheKey = "GuestOrderCacheKey";
    /// <summary>
    /// Public, so code outside this class can address the same status-data entry; the list under it
    /// is saved without a validity period.
    /// </summary>
    public const string OrderStatusDataCacheKey = "OrderStatusDataCacheKey";
    private const string OrderRecipesSummaryCacheKey = "OrderRecipesSummary";
    private const string MealOrderModifierSummaryCacheKey = "MealOrderModifierSummary";
    private const string SideOrderModifierSummaryCacheKey = "SideOrderModifierSummary";
    private const string UserOrderLocationSummaryCacheKey = "UserOrderLocationSummary";
    private const string CustomizationMatrixCacheKey = "CustomizationMatrix";

    /// <summary>
    /// Validity period for the pending, completed, recent, cancelled, per-count recent-info and
    /// guest-order writes. Payment preference, previous order, guest metadata and status data are
    /// stored without one.
    /// </summary>
    private static readonly TimeSpan UserOrdersCacheTime = TimeSpan.FromDays(30);

    private readonly IOrderApi orderApi;
    private readonly IIdempotencyService idempotencyService;

    public OrderService(IOrderApi orderApi, IIdempotencyService idempotencyService)
    {
        this.orderApi = orderApi;
        this.idempotencyService = idempotencyService;
    }

    /// <summary>
    /// Returns the server's validation result. There is no retry here: if HandleApiExceptionAsync
    /// returns instead of throwing, the caller receives null even though the return type is
    /// non-nullable.
    /// </summary>
    public async Task<ValidateOrderResponse> ValidateAsync(ValidateOrderRequest validateOrderRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        ValidateOrderResponse? validateOrderResponse = null;

        // OriginPoint is written onto the caller's own request object, so the caller sees CxMobile
        // on it after this call.
        validateOrderRequest.OriginPoint = OrderOriginPoint.CxMobile;

        try
        {
            validateOrderResponse = await orderApi.ValidateAsync(validateOrderRequest).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }

        return validateOrderResponse!;
    }

    /// <summary>
    /// Failures are rethrown after HandleApiExceptionAsync. The payment preference is therefore
    /// saved only after the server has accepted the order.
    /// </summary>
    public async Task<UserOrderInfo> SubmitAsync(SubmitOrderRequest orderRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        UserOrderInfo? userOrderInfo;

        orderRequest.OriginPoint = OrderOriginPoint.CxMobile;

        try
        {
            userOrderInfo = await orderApi.SubmitAsync(orderRequest).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            throw;
        }

        // Replaces the stored payment preference with the one from this request;
        // GetUserOrderPaymentInfoLocalAsync reads it back.
        await UpdateUserOrderPaymentInfoLocalAsync(orderRequest.PaymentInfo).ConfigureAwait(false);

        return userOrderInfo;
    }

    /// <summary>
    /// Follows the same flow as SubmitAsync, but the server returns only the order number. The -1
    /// default is never returned, because a failure rethrows before the return.
    /// </summary>
    public async Task<long> SubmitUserOrderAsync(SubmitOrderRequest orderRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        long orderNumber = -1;

        orderRequest.OriginPoint = OrderOriginPoint.CxMobile;

        try
        {
            orderNumber = await orderApi.SubmitOrderAsync(orderRequest).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            throw;
        }

        await UpdateUserOrderPaymentInfoLocalAsync(orderRequest.PaymentInfo).ConfigureAwait(false);

        return orderNumber;
    }

    /// <summary>
    /// Success means returning without an exception; there is no result value. After a handled
    /// failure the method calls itself, repeating the connectivity check and the request, and does
    /// so again for each failure that is handled without a throw.
    /// </summary>
    public async Task ValidateSubmitOrderRequestAsync(SubmitOrderRequest orderRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            await orderApi.ValidateSubmitOrderRequestAsync(orderRequest).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            await ValidateSubmitOrderRequestAsync(orderRequest).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Cancels the order on the server, or retains it when canRetain is set. It then mirrors the
    /// outcome into local status data as Retained or Cancelled. The local step changes nothing for
    /// an order with no status-data entry, or one already in that status.
    /// </summary>
    public async Task CancelUserOrderAsync(long orderId, bool canRetain = false)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            await orderApi.CancelOrderAsync(orderId, canRetain).ConfigureAwait(false);

            if (canRetain)
            {
                await UpdateOrderStatusDataLocalAsync(orderId, OrderStatus.Retained);
            }
            else
            {
                await UpdateOrderStatusDataLocalAsync(orderId, OrderStatus.Cancelled);
            }
        }
        catch (Exception ex)
        {
            // A failure from either the server call or the local status update lands here. After
            // HandleApiExceptionAsync the whole cancel runs again, server call included.
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            await CancelUserOrderAsync(orderId, canRetain).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// A missing key yields a new, empty OrderPaymentInfo rather than null.
    /// </summary>
    public async Task<OrderPaymentInfo> GetUserOrderPaymentInfoLocalAsync()
    {
        return await LocalCache.GetOrFetchObjectAsync(OrderPaymentPreferenceCacheKey, () => Task.FromResult(new OrderPaymentInfo())).ConfigureAwait(false);
    }

    public async Task UpdateUserOrderPaymentInfoLocalAsync(OrderPaymentInfo paymentInfo)
    {
        await LocalCache.InsertObjectAsync(OrderPaymentPreferenceCacheKey, paymentInfo).ConfigureAwait(false);
    }

    /// <summary>
    /// Invalidates only the recent-orders list; the pending, completed and cancelled lists and the
    /// per-count recent-info entries stay cached.
    /// </summary>
    public async Task ClearUserOrderAsync()
    {
        await LocalCache.InvalidateObjectAsync<IEnumerable<MealInfo>>(UserOrdersCacheKey).ConfigureAwait(false);
    }

    /// <summary>
    /// Passes straight through to the idempotency service, which keeps the key;
    /// ResetIdempotencyKeyAsync below is the matching reset.
    /// </summary>
    public Task<string> GetIdempotencyKeyAsync()
    {
        return idempotencyService.GetIdempotencyKeyAsync();
    }

    public Task ResetIdempotencyKeyAsync()
    {
        return idempotencyService.ResetIdempotencyKeyAsync();
    }

    /// <summary>
    /// Sends the feedback; after a handled failure it calls itself to send it again.
    /// </summary>
    public async Task SubmitOrderFeedbackAsync(MealOrderFeedback feedback)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            await orderApi.SubmitOrderFeedback(feedback).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            await SubmitOrderFeedbackAsync(feedback).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Returns the id the server assigns to the visit claim. The 0 default is replaced by the first
    /// successful call's value, or by the value from the repeated call.
    /// </summary>
    public async Task<long> ClaimOrderVisitAsync(VisitClaimRequest visitClaimRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        var claimOrderVisitId = 0L;

        try
        {
            claimOrderVisitId = await orderApi.ClaimOrderVisitAsync(visitClaimRequest).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            claimOrderVisitId = await ClaimOrderVisitAsync(visitClaimRequest).ConfigureAwait(false);
        }

        return claimOrderVisitId;
    }

    /// <summary>
    /// Returns the status straight from the API; after a handled failure the status from the
    /// repeated call is returned instead.
    /// </summary>
    public async Task<OrderStatus> GetOrderStatusAsync(long orderId)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            return await orderApi.GetOrderStatusAsync(orderId).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            return await GetOrderStatusAsync(orderId).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Unlike the other retrying methods, this one repeats only the API call, and only once, with
    /// no new connectivity check. If that second call fails, its exception leaves the method.
    /// </summary>
    public async Task<List<Offer>> GetOffersByOrderIdAsync(long orderId)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        List<Offer>? offers = null;

        try
        {
            offers = await orderApi.GetOffersByOrderIdAsync(orderId).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            offers = await orderApi.GetOffersByOrderIdAsync(orderId).ConfigureAwait(false);
        }

        return offers;
    }

    /// <summary>
    /// Upserts by Id into the cached pending list. For an existing entry only PickupTimeUtc is
    /// copied from mealInfo, and its other fields stay as stored. A new Id is appended, then the
    /// whole list is written back.
    /// </summary>
    public async Task AddOrUpdatePendingOrderLocalAsync(MealInfo mealInfo)
    {
        var pendingOrders = await GetPendingOrdersLocalAsync().ConfigureAwait(false);
        var orderIndex = pendingOrders.FindIndex(x => x.Id == mealInfo.Id);
        if (orderIndex >= 0)
        {
            pendingOrders[orderIndex].PickupTimeUtc = mealInfo.PickupTimeUtc;
        }
        else
        {
            pendingOrders.Add(mealInfo);
        }

        await UpdatePendingOrdersLocalAsync(pendingOrders).ConfigureAwait(false);
    }

    /// <summary>
    /// Moves a pending order to the completed list and returns true. The long is matched against
    /// the string Id, so 1234 matches Id "1234". Returns false and changes nothing when the order
    /// is not pending, or when the completed list already holds that Id; in that case the pending
    /// entry stays.
    /// </summary>
    public async Task<bool> UpdateOrderStatusLocalAsync(long orderNumber)
    {
        var pendingOrders = await GetPendingOrdersLocalAsync().ConfigureAwait(false);
        var completedOrder = pendingOrders.FirstOrDefault(x => x.Id == orderNumber.ToString());
        if (completedOrder is not null)
        {
            var completedOrders = await GetCompletedOrdersLocalAsync().ConfigureAwait(false);
            if (completedOrders is not null && !completedOrders.Any(x => x.Id == completedOrder.Id))
            {
                // The pending list is saved first. The order is then stamped Complete, appended to
                // the completed list and saved, and last copied into the previous-order slot.
                pendingOrders.Remove(completedOrder);
                await UpdatePendingOrdersLocalAsync(pendingOrders).ConfigureAwait(false);
                completedOrder.OrderStatus = OrderStatus.Complete;
                completedOrders.Add(completedOrder);
                await UpdateCompletedOrdersLocalAsync(completedOrders).ConfigureAwait(false);
                await UpdatePreviousGuestOrder(completedOrder);
                return true;
            }
            else if (completedOrders?.Count == 0)
            {
                completedOrder.OrderStatus = OrderStatus.Complete;
                await UpdateCompletedOrdersLocalAsync(new List<MealInfo>
                {
                    completedOrder
                }).ConfigureAwait(false);
                await UpdatePreviousGuestOrder(completedOrder);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The rename is applied to the same object the caller has just saved in the completed list,
    /// after that save. The renamed object then goes into the single previous-order slot.
    /// </summary>
    private async Task UpdatePreviousGuestOrder(MealInfo completedOrder)
    {
        completedOrder.Name = "Previous Order";
        await UpdatePreviousOrderAsync(completedOrder).ConfigureAwait(false);
    }

    /// <summary>
    /// Changes a cached pending order's pickup time and returns true, or returns false when the
    /// order number is not pending. PickupType.Undefined keeps the stored pickup type. The server
    /// is not contacted here.
    /// </summary>
    public async Task<bool> UpdateOrderPickupTimeLocalAsync(long orderNumber, DateTime newPickupTimeUTC, PickupType pickupType, bool isImmediate = false)
    {
        var pendingOrders = await GetPendingOrdersLocalAsync().ConfigureAwait(false);
        var orderIndex = pendingOrders.FindIndex(x => x.Id == orderNumber.ToString());
        if (orderIndex > -1)
        {
            pendingOrders[orderIndex].PickupTimeUtc = newPickupTimeUTC;
            pendingOrders[orderIndex].PickupType = pickupType != PickupType.Undefined ? pickupType : pendingOrders[orderIndex].PickupType;

            // An immediate order is switched to AsSoonAsPossible and also stored as the previous
            // order, before the pending list is saved.
            if (isImmediate)
            {
                pendingOrders[orderIndex].TriggerType = OrderTriggerType.AsSoonAsPossible;
                await UpdatePreviousOrderAsync(pendingOrders[orderIndex]);
            }

            await UpdatePendingOrdersLocalAsync(pendingOrders).ConfigureAwait(false);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Fetches a signed-in user's order by number; after a handled failure the result of the
    /// repeated call is returned.
    /// </summary>
    public async Task<UserOrderInfo> GetUserOrderAsync(long orderNumber)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        UserOrderInfo? orderInfo = null;

        try
        {
            orderInfo = await orderApi.GetUserOrderByIdAsync(orderNumber).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            orderInfo = await GetUserOrderAsync(orderNumber).ConfigureAwait(false);
        }

        return orderInfo!;
    }

    // API to update the pickuptime
    public async Task UpdateOrderScheduleAsync(long orderNumber, DateTime newPickupTimeUtc, PickupType? pickupType, bool isImmediate)
    {
        // Sends the new pickup time, the immediacy flag and the optional pickup type in one
        // request; a null pickupType is sent as null. The local cache is not updated here.
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            var updatedObj = new ChangePickupTimeRequest
            {
                PickupTimeUtc = newPickupTimeUtc,
                IsImmediate = isImmediate,
                PickupType = pickupType,
            };
            await orderApi.UpdateOrderPickupTimeAsync(orderNumber, updatedObj).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            await UpdateOrderScheduleAsync(orderNumber, newPickupTimeUtc, pickupType, isImmediate).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Fetches the receipt, with the same repeat-after-handled-failure flow as GetUserOrderAsync.
    /// </summary>
    public async Task<OrderReceipt> GetOrderReceiptAsync(long orderId)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        OrderReceipt? orderReceipt = null;

        try
        {
            orderReceipt = await orderApi.GetOrderReceiptAsync(orderId).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            orderReceipt = await GetOrderReceiptAsync(orderId).ConfigureAwait(false);
        }

        return orderReceipt!;
    }

    /// <summary>
    /// Works only for signed-in users: without a valid session it returns an empty list. It reads
    /// the cached pending list first and fetches from the server when that list is empty, which
    /// also rewrites the cache. A non-empty cached list is returned without contacting the server.
    /// </summary>
    public async Task<List<MealInfo>> GetPendingOrdersAsync()
    {
        List<MealInfo>? userPendingOrders = null;
        if (SecurityContext.IsSessionValid)
        {
            userPendingOrders = await GetPendingOrdersAsync(fromCache: true);
            if (userPendingOrders is not null && !userPendingOrders.Any())
            {
                userPendingOrders = await GetPendingOrdersAsync(fromCache: false);
            }
        }

        return userPendingOrders ?? new List<MealInfo>();
    }

    /// <summary>
    /// Chooses between the cached list and a server fetch; the server path also overwrites the
    /// cached pending list with its result.
    /// </summary>
    public async Task<List<MealInfo>?> GetPendingOrdersAsync(bool fromCache)
    {
        List<MealInfo>? orders = null;

        if (fromCache)
        {
            orders = await GetPendingOrdersLocalAsync().ConfigureAwait(false);
        }
        else
        {
            orders = await GetPendingOrdersRemoteAsync().ConfigureAwait(false);
        }

        return orders;
    }

    /// <summary>
    /// Keeps the cached completed list while any entry's pickup time is later than 15 minutes ago;
    /// otherwise it reloads from the server. Example: pickup at 12:00 UTC and now 12:10 gives 12:15
    /// &gt; 12:10, so the cache is kept; at 12:20 no entry qualifies and the server list replaces
    /// it. An empty cached list also triggers a reload.
    /// </summary>
    public async Task<List<MealInfo>> GetCompletedOrdersAsync()
    {
        List<MealInfo>? userCompletedOrders = null;
        if (SecurityContext.IsSessionValid)
        {
            userCompletedOrders = await GetCompletedOrdersAsync(fromCache: true);
            if (userCompletedOrders is not null)
            {
                // DateTime comparison ignores Kind, so this check works only if PickupTimeUtc
                // already holds a UTC clock value.
                var hasNewlyAddedOrder = userCompletedOrders.Any(x => x.PickupTimeUtc.AddMinutes(15) > DateTime.UtcNow);
                if (!hasNewlyAddedOrder)
                {
                    userCompletedOrders = await GetCompletedOrdersAsync(fromCache: false);
                }
            }
        }

        return userCompletedOrders ?? new List<MealInfo>();
    }

    public async Task<List<MealInfo>> GetCompletedOrdersAsync(bool fromCache)
    {
        List<MealInfo>? orders = null;

        if (fromCache)
        {
            orders = await GetCompletedOrdersLocalAsync().ConfigureAwait(false);
        }
        else
        {
            orders = await GetCompletedOrdersRemoteAsync().ConfigureAwait(false);
        }

        return orders;
    }

    /// <summary>
    /// fromCache reads the list under UserOrdersCacheKey. count is passed only to the server, so
    /// the cached list is returned whatever its length.
    /// </summary>
    public async Task<List<MealInfo>> GetRecentOrdersAsync(bool fromCache, int? count = default)
    {
        List<MealInfo>? orders = null;

        if (fromCache)
        {
            orders = await GetRecentOrdersLocalAsync().ConfigureAwait(false);
        }
        else
        {
            orders = await GetRecentOrdersRemoteAsync(count).ConfigureAwait(false);
        }

        return orders;
    }

    /// <summary>
    /// Unlike GetRecentOrdersAsync, the cache entry here is kept per count, so asking for 3 and for
    /// 5 reads and writes different entries.
    /// </summary>
    public async Task<List<MealInfo>> GetRecentOrderInfoAsync(bool fromCache, int count)
    {
        if (fromCache)
        {
            return await GetRecentOrderInfoLocalAsync(count).ConfigureAwait(false);
        }

        return await GetRecentOrderInfoRemoteAsync(count).ConfigureAwait(false);
    }

    /// <summary>
    /// Reports the ready-to-pick state for the given orders; after a handled failure the list from
    /// the repeated call is returned.
    /// </summary>
    public async Task<List<OrderFulfilmentStatus>> UpdateOrdersReadyToPickAsync(IEnumerable<long> orderIds)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        List<OrderFulfilmentStatus>? result = null;

        try
        {
            result = await orderApi.UpdateOrdersReadyToPickAsync(orderIds).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            result = await UpdateOrdersReadyToPickAsync(orderIds).ConfigureAwait(false);
        }

        return result;
    }

    /// <summary>
    /// Checks in a signed-in order; VehicleCheckInAsync routes here for authenticated users.
    /// </summary>
    public async Task<OrderFulfilmentStatus> OrderCheckInAsync(long orderId, OrderCheckInRequest orderCheckInRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        OrderFulfilmentStatus? orderFulfilmentStatus = null;

        try
        {
            orderFulfilmentStatus = await orderApi.OrderCheckInAsync(orderId, orderCheckInRequest).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            orderFulfilmentStatus = await OrderCheckInAsync(orderId, orderCheckInRequest).ConfigureAwait(false);
        }

        return orderFulfilmentStatus!;
    }

    /// <summary>
    /// Changes only the pickup type on the server; the local pending list is not touched.
    /// </summary>
    public async Task UpdatePickupTypeAsync(long orderNumber, PickupType pickupType)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            var changePikcupTypeRequest = new ChangePickupTypeRequest
            {
                PickupType = pickupType,
            };
            await orderApi.UpdatePickupTypeAsync(orderNumber, changePikcupTypeRequest).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            await UpdatePickupTypeAsync(orderNumber, pickupType).ConfigureAwait(false);
        }
    }

    public async Task<CheckInOptions?> GetCheckInOptionsAsync(long orderId)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        CheckInOptions? checkInOptions = null;
        try
        {
            checkInOptions = await orderApi.GetCheckInOptionsAsync(orderId).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            checkInOptions = await GetCheckInOptionsAsync(orderId).ConfigureAwait(false);
        }

        return checkInOptions;
    }

    /// <summary>
    /// Guest checkout, which like SubmitAsync stamps the origin and rethrows failures. Instead of
    /// saving the payment preference, it records the returned order number and guid in the guest
    /// metadata, which later guest calls look up.
    /// </summary>
    public async Task<GuestCustomerOrderInfo?> GuestUserCheckoutAsync(SubmitOrderRequest orderRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        GuestCustomerOrderInfo? guestUserOrderInfo;
        orderRequest.OriginPoint = OrderOriginPoint.CxMobile;

        try
        {
            guestUserOrderInfo = await orderApi.GuestUserCheckoutAsync(orderRequest).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            throw;
        }

        await AddGuestUserOrderMetadata(guestUserOrderInfo.OrderNumber, guestUserOrderInfo.GuestOrderGuid).ConfigureAwait(false);

        return guestUserOrderInfo;
    }

    public async Task<MealInfo?> GetPreviousOrderAsync()
    {
        // Reads the single previous-order slot shared by the signed-in and guest flows; writes go
        // through UpdatePreviousOrderAsync.
        return await LocalCache.GetOrFetchObjectAsync("previousorder", () => Task.FromResult(new MealInfo())).ConfigureAwait(false);
    }

    /// <summary>
    /// Accepts null so the slot can be emptied, as ClearPreviousOrderLocalAsync does.
    /// </summary>
    public async Task UpdatePreviousOrderAsync(MealInfo? mealInfo)
    {
        if (mealInfo is not null)
        {
            // this is a hack to make sure that mealinfo is sent in utc always
            mealInfo.PickupTimeUtc = DateTime.SpecifyKind(mealInfo.PickupTimeUtc, DateTimeKind.Utc);
        }

        await LocalCache.InsertObjectAsync("previousorder", mealInfo).ConfigureAwait(false);
    }

    /// <summary>
    /// Saves a newly placed order. It is first stored as the guest order when no session is valid,
    /// then appended to the pending list if its Id is not already there. A duplicate Id leaves the
    /// pending list untouched, and null input does nothing.
    /// </summary>
    public async Task SaveOrderLocalAsync(MealInfo mealInfo)
    {
        if (mealInfo is not null)
        {
            await SaveGuestOrderLocalAsync(mealInfo).ConfigureAwait(false);
            var pendingOrders = await GetPendingOrdersLocalAsync().ConfigureAwait(false);
            var hasOrder = pendingOrders.Any(x => x.Id == mealInfo.Id);
            if (!hasOrder)
            {
                mealInfo.PickupTimeUtc = DateTime.SpecifyKind(mealInfo.PickupTimeUtc, DateTimeKind.Utc);
                pendingOrders.Add(mealInfo);
                await UpdatePendingOrdersLocalAsync(pendingOrders).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Does nothing while a session is valid, so signed-in orders never reach the guest-order slot.
    /// </summary>
    public async Task SaveGuestOrderLocalAsync(MealInfo mealInfo)
    {
        if (!SecurityContext.IsSessionValid)
        {
            mealInfo.PickupTimeUtc = DateTime.SpecifyKind(mealInfo.PickupTimeUtc, DateTimeKind.Utc);
            await LocalCache.InsertObjectAsync(GuestOrderCacheKey, mealInfo, cacheValidity: UserOrdersCacheTime).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Returns null when no guest order is stored.
    /// </summary>
    public async Task<MealInfo?> GetGuestOrderLocalAsync()
    {
        return await LocalCache.GetOrFetchObjectAsync(GuestOrderCacheKey, () => Task.FromResult<MealInfo?>(null)).ConfigureAwait(false);
    }

    /// <summary>
    /// Fetches a guest order by its id and guid pair; after a handled failure the result of the
    /// repeated call is returned.
    /// </summary>
    public async Task<UserOrderInfo> GetGuestUserOrderAsync(long orderId, string orderGuid)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        UserOrderInfo? guestUserOrderInfo = null;

        try
        {
            guestUserOrderInfo = await orderApi.GetGuestUserOrderAsync(orderId, orderGuid).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            guestUserOrderInfo = await GetGuestUserOrderAsync(orderId, orderGuid).ConfigureAwait(false);
        }

        return guestUserOrderInfo!;
    }

    /// <summary>
    /// Cancels on the server, repeating after handled failures, and only then clears local traces.
    /// It empties the previous-order slot if that slot holds this order and removes the pending
    /// entry. The guest metadata pair for the order is kept.
    /// </summary>
    public async Task CancelGuestUserOrderAsync(long orderId, string orderGuid)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            await orderApi.CancelGuestUserOrderAsync(orderId, orderGuid).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            await CancelGuestUserOrderAsync(orderId, orderGuid).ConfigureAwait(false);
        }

        await ClearPreviousOrderLocalAsync(orderId).ConfigureAwait(false);
        await RemoveGuestUserOrdersLocalAsync(new[] { orderId }).ConfigureAwait(false);
    }

    public async Task<OrderReceipt?> GetGuestUserOrderReceiptAsync(long orderId, string orderGuid)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        OrderReceipt? orderReceipt = null;

        try
        {
            orderReceipt = await orderApi.GetGuestUserOrderReceiptAsync(orderId, orderGuid).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            orderReceipt = await GetGuestUserOrderReceiptAsync(orderId, orderGuid).ConfigureAwait(false);
        }

        return orderReceipt;
    }

    public async Task<OrderStatus> GetGuestUserOrderStatusAsync(long orderId, string orderGuid)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            return await orderApi.GetGuestUserOrderStatusAsync(orderId, orderGuid).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            return await GetGuestUserOrderStatusAsync(orderId, orderGuid).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Guest form of UpdateOrderScheduleAsync, in which the guid is sent along with the id.
    /// </summary>
    public async Task UpdateGuestOrderScheduleAsync(long orderId, string orderGuid, DateTime newPickupTimeUtc, PickupType? pickupType, bool isImmediate)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            var changePikcupTimeRequest = new ChangePickupTimeRequest
            {
                IsImmediate = isImmediate,
                PickupTimeUtc = newPickupTimeUtc,
                PickupType = pickupType,
            };
            await orderApi.UpdateGuestOrderPickupTimeAsync(orderId, orderGuid, changePikcupTimeRequest);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            await UpdateGuestOrderScheduleAsync(orderId, orderGuid, newPickupTimeUtc, pickupType, isImmediate).ConfigureAwait(false);
        }
    }

    public async Task<List<OrderFulfilmentStatus>> UpdateGuestOrdersReadyToPickAsync(IEnumerable<OrderIdentifier> orderIdentifiers)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        List<OrderFulfilmentStatus>? result = null;

        try
        {
            result = await orderApi.UpdateGuestOrdersReadyToPickAsync(orderIdentifiers).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            result = await UpdateGuestOrdersReadyToPickAsync(orderIdentifiers).ConfigureAwait(false);
        }

        return result;
    }

    /// <summary>
    /// Looks the guid up in the guest metadata and returns an empty string when the order is
    /// unknown, whereas GetGuestOrderGuid returns null in that case.
    /// </summary>
    public async Task<string?> GetGuestOrderGuidAsync(long orderId)
    {
        var guestUserOrderMetadataList = await LocalCache.GetOrFetchObjectAsync(GuestUserRecentOrdersCacheKey, () => Task.FromResult(new List<GuestUserOrderMetadata>())).ConfigureAwait(false);
        return guestUserOrderMetadataList.FirstOrDefault(x => x.OrderId == orderId)?.OrderGuid ?? string.Empty;
    }

    /// <summary>
    /// A missing key yields an empty list.
    /// </summary>
    public async Task<List<GuestUserOrderMetadata>> GetGuestUserOrderMetadataAsync()
    {
        return await LocalCache.GetOrFetchObjectAsync(GuestUserRecentOrdersCacheKey, () => Task.FromResult(new List<GuestUserOrderMetadata>())).ConfigureAwait(false);
    }

    /// <summary>
    /// Checks in a guest order; VehicleCheckInAsync routes here when the user is not authenticated.
    /// </summary>
    public async Task<OrderFulfilmentStatus> GuestUserOrderCheckInAsync(long orderId, string orderGuid, OrderCheckInRequest orderCheckInRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        OrderFulfilmentStatus? orderFulfilmentStatus = null;

        try
        {
            orderFulfilmentStatus = await orderApi.GuestUserOrderCheckInAsync(orderId, orderGuid, orderCheckInRequest).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            orderFulfilmentStatus = await GuestUserOrderCheckInAsync(orderId, orderGuid, orderCheckInRequest).ConfigureAwait(false);
        }

        return orderFulfilmentStatus!;
    }

    /// <summary>
    /// No retry: after a handled failure it returns null.
    /// </summary>
    public async Task<OrderCheckInOption?> GetLocationOrderCheckInOptionsAsync(int locationId)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            return await orderApi.GetLocationOrderCheckInOptionsAsync(locationId).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }

        return null;
    }

    public async Task UpdateGuestUserPickupTypeAsync(long orderId, string orderGuid, PickupType pickupType)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            var changePikcupTypeRequest = new ChangePickupTypeRequest
            {
                PickupType = pickupType,
            };
            await orderApi.UpdateGuestUserPickupTypeAsync(orderId, orderGuid, changePikcupTypeRequest).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            await UpdateGuestUserPickupTypeAsync(orderId, orderGuid, pickupType).ConfigureAwait(false);
        }
    }

    public async Task<CheckInOptions?> GetGuestCheckInOptionsAsync(long orderId, string orderGuid)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        CheckInOptions? checkInOptions = null;
        try
        {
            checkInOptions = await orderApi.GetGuestCheckInOptionsAsync(orderId, orderGuid).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            checkInOptions = await GetGuestCheckInOptionsAsync(orderId, orderGuid).ConfigureAwait(false);
        }

        return checkInOptions;
    }

    public async Task<List<MealInfo>?> GetUserCancelledOrdersLocalAsync()
    {
        return await GetCancelledOrdersLocalAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// With removeCanceledOrder false, the order is stamped Cancelled, appended to the cancelled
    /// list and then dropped from the pending list. If its Id is already in the cancelled list, the
    /// method returns early and the pending list is left as it is. With removeCanceledOrder true,
    /// only the pending removal runs. Null does nothing.
    /// </summary>
    public async Task AddUserCancelledOrderLocalAsync(MealInfo? cancelledOrder, bool removeCanceledOrder = false)
    {
        // insert into cancel local cache
        if (cancelledOrder is not null)
        {
            if (!removeCanceledOrder)
            {
                var cancelledOrders = await GetCancelledOrdersLocalAsync().ConfigureAwait(false);
                var hasCancelOrder = cancelledOrders.Any(x => x.Id == cancelledOrder.Id);
                if (hasCancelOrder)
                {
                    return;
                }

                cancelledOrder.OrderStatus = OrderStatus.Cancelled;
                cancelledOrders.Add(cancelledOrder);
                await UpdateCancelledOrdersLocalAsync(cancelledOrders).ConfigureAwait(false);
            }

            // remove from pending orders cache
            await RemoveUserOrdersLocalAsync(cancelledOrder.Id).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Removes every cancelled entry with this Id and rewrites the list even when nothing matched.
    /// </summary>
    public async Task RemoveUserCancelledOrderLocalAsync(string orderId)
    {
        List<MealInfo>? cancelledOrders = await GetCancelledOrdersLocalAsync().ConfigureAwait(false);
        cancelledOrders.RemoveAll(x => x.Id == orderId);
        await UpdateCancelledOrdersLocalAsync(cancelledOrders).ConfigureAwait(false);
    }

    /// <summary>
    /// Removes each pending entry whose Id equals any of the given numbers as text, so 77 removes
    /// Id "77". It works on the same pending list the signed-in flows use.
    /// </summary>
    public async Task RemoveGuestUserOrdersLocalAsync(IEnumerable<long> orderIds)
    {
        var pendingOrders = await GetPendingOrdersLocalAsync().ConfigureAwait(false);
        pendingOrders.RemoveAll(x => orderIds.Any(o => x.Id == o.ToString()));
        await UpdatePendingOrdersLocalAsync(pendingOrders).ConfigureAwait(false);
    }

    /// <summary>
    /// Returns null when a failure is handled without a throw; there is no retry.
    /// </summary>
    public async Task<DeliveryQuoteResponse?> GetDeliveryQuoteAsync(DeliveryQuoteRequest deliveryQuoteRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        DeliveryQuoteResponse? deliveryQuoteResponse = null;

        try
        {
            deliveryQuoteResponse = await orderApi.GetDeliveryQuoteAsync(deliveryQuoteRequest).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }

        return deliveryQuoteResponse;
    }

    /// <summary>
    /// Single-Id form of the pending removal, called by AddUserCancelledOrderLocalAsync.
    /// </summary>
    private async Task RemoveUserOrdersLocalAsync(string orderId)
    {
        var pendingOrders = await GetPendingOrdersLocalAsync().ConfigureAwait(false);
        pendingOrders.RemoveAll(x => x.Id == orderId);
        await UpdatePendingOrdersLocalAsync(pendingOrders).ConfigureAwait(false);
    }

    /// <summary>
    /// Empties the previous-order slot only when it holds this order.
    /// </summary>
    private async Task ClearPreviousOrderLocalAsync(long orderId)
    {
        var previousOrder = await GetPreviousOrderAsync().ConfigureAwait(false);
        // GetPreviousOrderAsync returns the stored value. A stored null does not match; a
        // missing key yields a new MealInfo, whose Id does not match.
        if (previousOrder?.Id == orderId.ToString())
        {
            await UpdatePreviousOrderAsync(null).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Reads the cached pending list; a missing key gives an empty list. ToList gives callers a
    /// List they can edit, and those edits reach the cache only when passed back to
    /// UpdatePendingOrdersLocalAsync.
    /// </summary>
    private async Task<List<MealInfo>> GetPendingOrdersLocalAsync()
    {
        return (await LocalCache.GetOrFetchObjectAsync(UserPendingOrdersCacheKey, () => Task.FromResult<IEnumerable<MealInfo>>(Enumerable.Empty<MealInfo>())).ConfigureAwait(false)).ToList() ?? new List<MealInfo>();
    }

    /// <summary>
    /// Same read pattern as the pending list, for the completed list.
    /// </summary>
    private async Task<List<MealInfo>> GetCompletedOrdersLocalAsync()
    {
        return (await LocalCache.GetOrFetchObjectAsync(UserCompletedOrdersCacheKey, () => Task.FromResult<IEnumerable<MealInfo>>(Enumerable.Empty<MealInfo>())).ConfigureAwait(false)).ToList() ?? new List<MealInfo>();
    }

    /// <summary>
    /// Same read pattern, for the recent-orders list.
    /// </summary>
    private async Task<List<MealInfo>> GetRecentOrdersLocalAsync()
    {
        return (await LocalCache.GetOrFetchObjectAsync(UserOrdersCacheKey, () => Task.FromResult<IEnumerable<MealInfo>>(Enumerable.Empty<MealInfo>())).ConfigureAwait(false)).ToList() ?? new List<MealInfo>();
    }

    /// <summary>
    /// Same read pattern, under the per-count recent-info key.
    /// </summary>
    private async Task<List<MealInfo>> GetRecentOrderInfoLocalAsync(int count)
    {
        return (await LocalCache.GetOrFetchObjectAsync(GetRecentOrderInfoCacheKey(count), () => Task.FromResult<IEnumerable<MealInfo>>(Enumerable.Empty<MealInfo>())).ConfigureAwait(false)).ToList() ?? new List<MealInfo>();
    }

    private string GetRecentOrderInfoCacheKey(int count) => string.Format(UserOrderInfoCacheKey, count);

    /// <summary>
    /// Same read pattern, for the cancelled list.
    /// </summary>
    private async Task<List<MealInfo>> GetCancelledOrdersLocalAsync()
    {
        return (await LocalCache.GetOrFetchObjectAsync(UserCancelledOrdersCacheKey, () => Task.FromResult<IEnumerable<MealInfo>>(Enumerable.Empty<MealInfo>())).ConfigureAwait(false)).ToList() ?? new List<MealInfo>();
    }

    /// <summary>
    /// Fetches pending orders from the server, turning a null response into an empty list. The
    /// result overwrites the whole cached pending list, so entries that exist only locally are
    /// replaced. After a handled failure, the repeated call has already cached its result, and it
    /// is written once more here.
    /// </summary>
    private async Task<List<MealInfo>?> GetPendingOrdersRemoteAsync()
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        List<MealInfo>? orders = null;

        try
        {
            orders = await orderApi.GetPendingOrdersAsync().ConfigureAwait(false) ?? new();
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            orders = await GetPendingOrdersRemoteAsync().ConfigureAwait(false);
        }

        if (orders is not null)
        {
            await UpdatePendingOrdersLocalAsync(orders).ConfigureAwait(false);
        }

        return orders;
    }

    /// <summary>
    /// Same fetch-then-overwrite flow as GetPendingOrdersRemoteAsync, for the completed list.
    /// </summary>
    private async Task<List<MealInfo>> GetCompletedOrdersRemoteAsync()
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        List<MealInfo>? orders = null;

        try
        {
            orders = await orderApi.GetCompletedOrdersAsync().ConfigureAwait(false) ?? new();
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            orders = await GetCompletedOrdersRemoteAsync().ConfigureAwait(false);
        }

        if (orders is not null)
        {
            await UpdateCompletedOrdersLocalAsync(orders).ConfigureAwait(false);
        }

        return orders;
    }

    /// <summary>
    /// Same fetch-then-overwrite flow, for the recent-orders list; count is passed to the server.
    /// </summary>
    private async Task<List<MealInfo>> GetRecentOrdersRemoteAsync(int? count)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        List<MealInfo>? orders = null;

        try
        {
            orders = await orderApi.GetRecentOrdersAsync(count).ConfigureAwait(false) ?? new();
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            orders = await GetRecentOrdersRemoteAsync(count).ConfigureAwait(false);
        }

        if (orders is not null)
        {
            await UpdateRecentOrdersLocalAsync(orders).ConfigureAwait(false);
        }

        return orders;
    }

    /// <summary>
    /// After a handled failure it tries again through GetRecentOrderInfoAsync(false, count), which
    /// leads back here. The repeated result is therefore cached inside that call and again below.
    /// </summary>
    private async Task<List<MealInfo>> GetRecentOrderInfoRemoteAsync(int count)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        List<MealInfo>? orders = null;

        try
        {
            orders = await orderApi.GetRecentOrderInfoAsync(count).ConfigureAwait(false) ?? new();
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            orders = await GetRecentOrderInfoAsync(false, count).ConfigureAwait(false);
        }

        if (orders is not null)
        {
            // Stored under the per-count key with the 30-day validity.
            await LocalCache.InsertObjectAsync(GetRecentOrderInfoCacheKey(count), orders, cacheValidity: UserOrdersCacheTime).ConfigureAwait(false);
        }

        return orders ?? new List<MealInfo>();
    }

    /// <summary>
    /// Records the guid for an order id only once; a second call with the same id keeps the first
    /// guid and writes nothing.
    /// </summary>
    public async Task AddGuestUserOrderMetadata(long orderId, string orderGuid)
    {
        var guestUserOrderDetailsList = await LocalCache.GetOrFetchObjectAsync(GuestUserRecentOrdersCacheKey, () => Task.FromResult(new List<GuestUserOrderMetadata>())).ConfigureAwait(false);
        var hasOrderDetail = guestUserOrderDetailsList.Any(x => x.OrderId == orderId);
        if (!hasOrderDetail)
        {
            guestUserOrderDetailsList.Add(new GuestUserOrderMetadata
            {
                OrderId = orderId,
                OrderGuid = orderGuid
            });
            await UpdateGuestUserOrderMetadata(guestUserOrderDetailsList).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Removes the metadata for every given order id and writes the list back.
    /// </summary>
    private async Task RemoveGuestUserOrderMetadata(IEnumerable<long> orderIds)
    {
        var guestUserOrderDetailsList = await LocalCache.GetOrFetchObjectAsync(GuestUserRecentOrdersCacheKey, () => Task.FromResult(new List<GuestUserOrderMetadata>())).ConfigureAwait(false);
        guestUserOrderDetailsList.RemoveAll(x => orderIds.Contains(x.OrderId));
        await UpdateGuestUserOrderMetadata(guestUserOrderDetailsList).ConfigureAwait(false);
    }

    /// <summary>
    /// Writes the list, reads it back, and writes the same list again when the read-back list is
    /// null or empty. With an empty input list, both writes store an empty list.
    /// </summary>
    private async Task UpdateGuestUserOrderMetadata(List<GuestUserOrderMetadata> guestUserOrderMetadataList)
    {
        await LocalCache.InsertObjectAsync(GuestUserRecentOrdersCacheKey, guestUserOrderMetadataList).ConfigureAwait(false);

        var cachedMetadata = await LocalCache.GetOrFetchObjectAsync(GuestUserRecentOrdersCacheKey, () => Task.FromResult(new List<GuestUserOrderMetadata>())).ConfigureAwait(false);
        if (cachedMetadata is null || cachedMetadata.Count <= 0)
        {
            await LocalCache.InsertObjectAsync(GuestUserRecentOrdersCacheKey, guestUserOrderMetadataList).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Relabels each PickupTimeUtc as UTC on the passed objects themselves, so the caller's list is
    /// changed too. It then stores the whole list with the 30-day validity.
    /// </summary>
    private async Task UpdatePendingOrdersLocalAsync(IEnumerable<MealInfo> pendingOrders)
    {
        foreach (var order in pendingOrders)
        {
            order.PickupTimeUtc = DateTime.SpecifyKind(order.PickupTimeUtc, DateTimeKind.Utc);
        }

        await LocalCache.InsertObjectAsync(UserPendingOrdersCacheKey, pendingOrders, cacheValidity: UserOrdersCacheTime).ConfigureAwait(false);
    }

    /// <summary>
    /// Same relabel-then-store step, for the completed list.
    /// </summary>
    private async Task UpdateCompletedOrdersLocalAsync(IEnumerable<MealInfo> completedOrders)
    {
        foreach (var order in completedOrders)
        {
            order.PickupTimeUtc = DateTime.SpecifyKind(order.PickupTimeUtc, DateTimeKind.Utc);
        }

        await LocalCache.InsertObjectAsync(UserCompletedOrdersCacheKey, completedOrders, cacheValidity: UserOrdersCacheTime).ConfigureAwait(false);
    }

    /// <summary>
    /// Same relabel-then-store step, for the recent-orders list.
    /// </summary>
    private async Task UpdateRecentOrdersLocalAsync(IEnumerable<MealInfo> recentOrders)
    {
        foreach (var order in recentOrders)
        {
            order.PickupTimeUtc = DateTime.SpecifyKind(order.PickupTimeUtc, DateTimeKind.Utc);
        }

        await LocalCache.InsertObjectAsync(UserOrdersCacheKey, recentOrders, cacheValidity: UserOrdersCacheTime).ConfigureAwait(false);
    }

    /// <summary>
    /// Same relabel-then-store step, for the cancelled list.
    /// </summary>
    private async Task UpdateCancelledOrdersLocalAsync(IEnumerable<MealInfo> cancelledOrders)
    {
        foreach (var order in cancelledOrders)
        {
            order.PickupTimeUtc = DateTime.SpecifyKind(order.PickupTimeUtc, DateTimeKind.Utc);
        }

        await LocalCache.InsertObjectAsync(UserCancelledOrdersCacheKey, cancelledOrders, cacheValidity: UserOrdersCacheTime).ConfigureAwait(false);
    }

    /// <summary>
    /// Keeps a single order number; each call overwrites the last one.
    /// </summary>
    public async Task UpdateFeedbackSubmittedOrderIDAsync(long orderNumber)
    {
        await LocalCache.InsertObjectAsync("feedbacksubmittedorderid", orderNumber).ConfigureAwait(false);
    }

    /// <summary>
    /// Returns 0 when nothing has been stored.
    /// </summary>
    public async Task<long> GetFeedbackSubmittedOrderIDAsync()
    {
        return await LocalCache.GetOrFetchObjectAsync("feedbacksubmittedorderid", () => Task.FromResult(0)).ConfigureAwait(false);
    }

    /// <summary>
    /// Keeps a single flag; each call overwrites it.
    /// </summary>
    public async Task UpdateGuestUserSignInPopupAsync(bool value)
    {
        await LocalCache.InsertObjectAsync("guestusersigninpopup", value).ConfigureAwait(false);
    }

    /// <summary>
    /// Returns false when the flag has never been stored.
    /// </summary>
    public async Task<bool> GetGuestUserSignInPopupAsync()
    {
        return await LocalCache.GetOrFetchObjectAsync("guestusersigninpopup", () => Task.FromResult(false)).ConfigureAwait(false);
    }

    /// <summary>
    /// Drops the order from the pending list or, when it is not pending, from the completed list.
    /// Status data and the cancelled list are not touched.
    /// </summary>
    public async Task UpdateOrderStatusOnLocationClosed(long orderNumber)
    {
        var pendingOrders = await GetPendingOrdersLocalAsync().ConfigureAwait(false);
        var updateOrder = pendingOrders.FirstOrDefault(x => x.Id == orderNumber.ToString());
        if (updateOrder is not null)
        {
            pendingOrders.Remove(updateOrder);
            await UpdatePendingOrdersLocalAsync(pendingOrders).ConfigureAwait(false);
        }
        else
        {
            var completedOrders = await GetCompletedOrdersLocalAsync().ConfigureAwait(false);
            updateOrder = completedOrders.FirstOrDefault(x => x.Id == orderNumber.ToString());
            if (updateOrder is not null)
            {
                completedOrders.Remove(updateOrder);
                await UpdateCompletedOrdersLocalAsync(completedOrders).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Returns the first status-data entry for the id, or null when there is none.
    /// </summary>
    public async Task<OrderStatusData?> GetOrderStatuDataLocalAsync(long orderId)
    {
        return (await GetOrderStatusDataLocalAsync())?.FirstOrDefault(x => x.OrderId == orderId);
    }

    public async Task<List<OrderStatusData>> GetOrderStatusDataLocalAsync()
    {
        return await LocalCache.GetOrFetchObjectAsync(OrderStatusDataCacheKey, () => Task.FromResult(new List<OrderStatusData>())).ConfigureAwait(false);
    }

    /// <summary>
    /// Appends without checking for an existing entry with the same OrderId. The lookups here use
    /// FirstOrDefault, so with duplicates they read and update the earliest entry.
    /// </summary>
    public async Task SaveOrderStatusDataLocalAsync(OrderStatusData orderStatusData)
    {
        var orderStatusDataList = await GetOrderStatusDataLocalAsync().ConfigureAwait(false);
        orderStatusDataList.Add(orderStatusData);
        await InsertOrderStatusDataLocalAsync(orderStatusDataList).ConfigureAwait(false);
    }

    /// <summary>
    /// Partial update in which each null argument keeps the stored value; passing only
    /// deliveryStatus leaves both times unchanged. Nothing happens when no entry has this order id.
    /// </summary>
    public async Task UpdateOrderStatusDataLocalAsync(long orderId, DeliveryStatus? deliveryStatus, DateTime? estimatedDeliveryTimeUtc, DateTime? deliveryTimeUtc)
    {
        var orderStatusDataList = await GetOrderStatusDataLocalAsync().ConfigureAwait(false);
        var orderStatusData = orderStatusDataList.FirstOrDefault(o => o.OrderId == orderId);
        if (orderStatusData is not null)
        {
            orderStatusData.DeliveryStatus = deliveryStatus ?? orderStatusData.DeliveryStatus;
            orderStatusData.EstimatedDeliveryTimeUtc = estimatedDeliveryTimeUtc ?? orderStatusData.EstimatedDeliveryTimeUtc;
            orderStatusData.DeliveryTimeUtc = deliveryTimeUtc ?? orderStatusData.DeliveryTimeUtc;
            await InsertOrderStatusDataLocalAsync(orderStatusDataList).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Overwrites the status, pickup time and check-in flag, then recomputes the sort time. For
    /// Delivery, the sort time is the estimated delivery time, or the pickup time when none is
    /// known, and the stored pickup type is left as it is. For other types, the stored type becomes
    /// pickupType and sorting follows the pickup time.
    /// </summary>
    public async Task UpdateOrderStatusDataLocalAsync(long orderId, OrderStatus orderStatus, PickupType pickupType, DateTime pickupDateTimeUtc, bool isCheckInRequired)
    {
        var orderStatusDataList = await GetOrderStatusDataLocalAsync().ConfigureAwait(false);
        var orderStatusData = orderStatusDataList.FirstOrDefault(o => o.OrderId == orderId);
        if (orderStatusData is not null)
        {
            orderStatusData.OrderStatus = orderStatus;
            orderStatusData.PickupTimeUtc = pickupDateTimeUtc;
            orderStatusData.IsCheckInRequired = isCheckInRequired;

            if (pickupType == PickupType.Delivery)
            {
                orderStatusData.SortDateTimeUtc = orderStatusData.EstimatedDeliveryTimeUtc ?? pickupDateTimeUtc;
            }
            else
            {
                if (orderStatusData.PickupType != pickupType)
                {
                    orderStatusData.PickupType = pickupType;
                }

                orderStatusData.SortDateTimeUtc = orderStatusData.PickupTimeUtc;
            }

            await InsertOrderStatusDataLocalAsync(orderStatusDataList).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Writes only when the status actually changes, so an unchanged status causes no cache write.
    /// </summary>
    public async Task UpdateOrderStatusDataLocalAsync(long orderId, OrderStatus orderStatus)
    {
        var orderStatusDataList = await GetOrderStatusDataLocalAsync().ConfigureAwait(false);
        var orderStatusData = orderStatusDataList.FirstOrDefault(o => o.OrderId == orderId);
        if (orderStatusData is not null && orderStatusData.OrderStatus != orderStatus)
        {
            orderStatusData.OrderStatus = orderStatus;
            await InsertOrderStatusDataLocalAsync(orderStatusDataList).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Acts only on an entry whose IsCheckedIn is false; a missing entry, or one already checked
    /// in, is left alone. This overload therefore cannot clear the flag once it is set.
    /// </summary>
    public async Task UpdateOrderStatusDataLocalAsync(long orderId, bool isCheckedIn)
    {
        var orderStatusDataList = await GetOrderStatusDataLocalAsync().ConfigureAwait(false);
        var orderStatusData = orderStatusDataList.FirstOrDefault(o => o.OrderId == orderId);
        if (orderStatusData?.IsCheckedIn == false)
        {
            orderStatusData.IsCheckedIn = isCheckedIn;
            await InsertOrderStatusDataLocalAsync(orderStatusDataList).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Removes the first entry for the id and saves only when something was removed.
    /// </summary>
    public async Task RemoveOrderStatusDataLocalAsync(long orderId)
    {
        var orderStatusDataList = await GetOrderStatusDataLocalAsync().ConfigureAwait(false);
        var orderStatusData = orderStatusDataList.FirstOrDefault(o => o.OrderId == orderId);
        if (orderStatusData is not null)
        {
            var isRemoved = orderStatusDataList.Remove(orderStatusData);
            if (isRemoved)
            {
                await InsertOrderStatusDataLocalAsync(orderStatusDataList).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Every status-data change is saved through here. Each DateTime, including nullable ones that
    /// hold a value, is relabelled as UTC before the whole list is written without a validity
    /// period.
    /// </summary>
    private async Task InsertOrderStatusDataLocalAsync(List<OrderStatusData> orderStatusDataList)
    {
        foreach (var orderStatusData in orderStatusDataList)
        {
            orderStatusData.CreatedDateTimeUtc = DateTime.SpecifyKind(orderStatusData.CreatedDateTimeUtc, DateTimeKind.Utc);
            if (orderStatusData.EstimatedDeliveryTimeUtc.HasValue)
            {
                orderStatusData.EstimatedDeliveryTimeUtc = DateTime.SpecifyKind(orderStatusData.EstimatedDeliveryTimeUtc.Value, DateTimeKind.Utc);
            }

            if (orderStatusData.DeliveryTimeUtc.HasValue)
            {
                orderStatusData.DeliveryTimeUtc = DateTime.SpecifyKind(orderStatusData.DeliveryTimeUtc.Value, DateTimeKind.Utc);
            }

            orderStatusData.PickupTimeUtc = DateTime.SpecifyKind(orderStatusData.PickupTimeUtc, DateTimeKind.Utc);
            orderStatusData.SortDateTimeUtc = DateTime.SpecifyKind(orderStatusData.SortDateTimeUtc, DateTimeKind.Utc);
        }

        await LocalCache.InsertObjectAsync(OrderStatusDataCacheKey, orderStatusDataList).ConfigureAwait(false);
    }

    /// <summary>
    /// Caches one order under a key built from its Id, so Id 42 gives "UserOrderInfoCache:42";
    /// GetCachedUserOrderInfoAsync builds the same key. Null is ignored.
    /// </summary>
    public async Task CacheUserOrderInfoAsync(UserOrderInfo order)
    {
        if (order is null)
        {
            return;
        }

        await LocalCache.InsertObjectAsync("UserOrderInfoCache:" + order.Id, order).ConfigureAwait(false);
    }

    /// <summary>
    /// A null, empty or whitespace id returns null without touching the cache; a missing entry also
    /// gives null.
    /// </summary>
    public async Task<UserOrderInfo?> GetCachedUserOrderInfoAsync(string orderID)
    {
        if (string.IsNullOrWhiteSpace(orderID))
        {
            return null;
        }

        return await LocalCache.GetOrFetchObjectAsync("UserOrderInfoCache:" + orderID, () => Task.FromResult<UserOrderInfo?>(null)).ConfigureAwait(false);
    }

    /// <summary>
    /// No retry: after a handled failure the result stays null.
    /// </summary>
    public async Task<UserOrderInfo> GetMostRecentAvailableOrderAsync()
    {
        UserOrderInfo? result = null;
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            result = await orderApi.GetMostRecentAvailableOrderAsync().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }

        return result;
    }

    /// <summary>
    /// The signed-in path runs only with a valid session and no guid; it fetches the order and
    /// copies its status into local status data. Otherwise the guest path fills in the guid from
    /// metadata when none is given and stamps it onto the returned order. That guid may still be
    /// null when the metadata has no entry for the id.
    /// </summary>
    public async Task<UserOrderInfo?> GetOrderAsync(long orderId, string? guestOrderGuid)
    {
        UserOrderInfo? order = null;
        if (SecurityContext.IsSessionValid && string.IsNullOrEmpty(guestOrderGuid))
        {
            order = await GetUserOrderAsync(orderId).ConfigureAwait(false);
            await UpdateOrderStatusDataLocalAsync(orderId, order.Status);
        }
        else
        {
            guestOrderGuid = await GetGuestOrderGuid(orderId, guestOrderGuid);
            order = await GetGuestUserOrderAsync(orderId, guestOrderGuid);
            if (order != null)
            {
                order.GuestOrderGuid = guestOrderGuid;
            }
        }

        return order;
    }

    /// <summary>
    /// Returns a non-empty guid unchanged; otherwise it looks the guid up in the guest metadata and
    /// gives null when there is no entry.
    /// </summary>
    public async Task<string?> GetGuestOrderGuid(long orderId, string? guestOrderGuid = null)
    {
        if (string.IsNullOrEmpty(guestOrderGuid))
        {
            var metadata = await GetGuestUserOrderMetadataAsync().ConfigureAwait(false);
            return metadata?.FirstOrDefault(metadata => metadata.OrderId.Equals(orderId))?.OrderGuid ?? null;
        }

        return guestOrderGuid;
    }

    /// <summary>
    /// Routes on isAuthenticated to the signed-in or the guest check-in, using
    /// userOrderInfo.OrderNumber in both cases; guestOrderGuid is used only on the guest path.
    /// </summary>
    public async Task<OrderFulfilmentStatus> VehicleCheckInAsync(bool isAuthenticated, OrderCheckInRequest orderCheckInRequest, UserOrderInfo? userOrderInfo, string? guestOrderGuid = null)
    {
        OrderFulfilmentStatus? orderFulfilmentStatusResponse = null;
        if (isAuthenticated)
        {
            orderFulfilmentStatusResponse = await OrderCheckInAsync(userOrderInfo.OrderNumber, orderCheckInRequest).ConfigureAwait(false);
        }
        else
        {
            orderFulfilmentStatusResponse = await GuestUserOrderCheckInAsync(userOrderInfo.OrderNumber, guestOrderGuid, orderCheckInRequest).ConfigureAwait(false);
        }

        return orderFulfilmentStatusResponse;
    }
}
