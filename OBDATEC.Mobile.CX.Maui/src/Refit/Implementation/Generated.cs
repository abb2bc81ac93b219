/*
 * Implements the order REST interface on top of Refit. Each method packs its parameters into an
 * object array and asks the shared requestBuilder for a request delegate, keyed by the interface
 * method name and a parameter-type array. It then invokes that delegate with Client and the
 * arguments and awaits the task it returns. The methods keep no state of their own; they share
 * requestBuilder, Client and the type-parameter arrays, and they keep no cached delegate. The
 * first three methods are public class members, and the rest are explicit interface
 * implementations reachable only through an IOrderApi reference.
 */
namespace Refit.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading.Tasks;
    
    static partial class Generated
    {
        partial class WBMobileCXMauiServicesRestApisIOrderApi : OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi
        {
            /// <inheritdoc />
            public async Task<OBDATEC.Mobile.CX.Dtos.OrderFulfilmentStatus> GuestUserOrderCheckInAsync(long id, string orderGuid, OBDATEC.Mobile.CX.Dtos.OrderCheckInRequest orderCheckInRequest)
            {
                // The array is positional, so its order must follow the interface method's
                // parameters: id, orderGuid, then the check-in body. The long id is boxed into the
                // array.
                var ______arguments = new object[] { id, orderGuid, orderCheckInRequest };
                // The name string and ______typeParameters26 together pick the interface method;
                // the type array lets Refit tell apart methods that share a name. The same name is
                // looked up again further down with ______typeParameters56.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GuestUserOrderCheckInAsync", ______typeParameters26 );
                // The try covers only the invocation and the await. A failure inside
                // BuildRestResultFuncForMethod, for example when no method matches the name and
                // types, happens before it and is not routed through this catch.
                try
                {
                    // The delegate returns an untyped object. The cast must match the interface's
                    // declared return type exactly, otherwise an InvalidCastException is raised
                    // inside the try and rethrown by the catch.
                    var ______result = (Task<OBDATEC.Mobile.CX.Dtos.OrderFulfilmentStatus>)______func(Client, ______arguments);
                    // ConfigureAwait(false) means the remainder of this method does not resume on
                    // a captured synchronization context. The caller's own await still decides
                    // where the caller continues.
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    // Rethrows the same exception object, so callers catch the same exception
                    // types the delegate, its task or the cast produced.
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            public async Task<OBDATEC.Mobile.CX.Dtos.OrderCheckInOption> GetLocationOrderCheckInOptionsAsync(int locationId)
            {
                // locationId is an int, unlike the long order ids used elsewhere, so it is boxed
                // as Int32 in this slot.
                var ______arguments = new object[] { locationId };
                // Looked up here with ______typeParameters27, and further down with
                // ______typeParameters57 for the explicit member of the same name.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetLocationOrderCheckInOptionsAsync", ______typeParameters27 );
                try
                {
                    var ______result = (Task<OBDATEC.Mobile.CX.Dtos.OrderCheckInOption>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            public async Task<OBDATEC.Mobile.CX.Dtos.CheckInOptions> GetGuestCheckInOptionsAsync(long id, string orderGuid)
            {
                // Guest calls carry both the numeric id and the orderGuid string. A null orderGuid
                // is stored as a null slot in the array and passed on as is.
                var ______arguments = new object[] { id, orderGuid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetGuestCheckInOptionsAsync", ______typeParameters28 );
                try
                {
                    // The cast targets Task<CheckInOptions>, the same result type used by the
                    // signed-in GetCheckInOptionsAsync further down.
                    var ______result = (Task<OBDATEC.Mobile.CX.Dtos.CheckInOptions>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<OBDATEC.Mobile.CX.Dtos.UserOrderInfo> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.GetUserOrderByIdAsync(long id)
            {
                // From here on, members are explicit IOrderApi implementations. Code must call
                // them through an IOrderApi-typed reference, not through the class type.
                var ______arguments = new object[] { id };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetUserOrderByIdAsync", ______typeParameters29 );
                try
                {
                    // The cast to Task<UserOrderInfo> must match the interface return type; a
                    // mismatch fails as InvalidCastException inside the try.
                    var ______result = (Task<OBDATEC.Mobile.CX.Dtos.UserOrderInfo>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<long> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.SubmitOrderAsync(OBDATEC.Mobile.CX.Dtos.SubmitOrderRequest orderRequest)
            {
                // SubmitOrderAsync and SubmitAsync below send the same SubmitOrderRequest type but
                // differ in result: this one yields a long and the other a UserOrderInfo.
                var ______arguments = new object[] { orderRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SubmitOrderAsync", ______typeParameters30 );
                try
                {
                    // The cast expects Task<long>, matching the interface result type; any other
                    // task type fails the cast and is rethrown.
                    var ______result = (Task<long>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<OBDATEC.Mobile.CX.Dtos.UserOrderInfo> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.SubmitAsync(OBDATEC.Mobile.CX.Dtos.SubmitOrderRequest orderRequest)
            {
                // Same argument shape as SubmitOrderAsync; only the looked-up name, type array and
                // result type differ.
                var ______arguments = new object[] { orderRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SubmitAsync", ______typeParameters31 );
                try
                {
                    var ______result = (Task<OBDATEC.Mobile.CX.Dtos.UserOrderInfo>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<OBDATEC.Mobile.CX.Dtos.ValidateOrderResponse> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.ValidateAsync(OBDATEC.Mobile.CX.Dtos.ValidateOrderRequest validateOrderRequest)
            {
                // The single validateOrderRequest body is the only argument.
                var ______arguments = new object[] { validateOrderRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("ValidateAsync", ______typeParameters32 );
                try
                {
                    // The result is a ValidateOrderResponse object, so the outcome comes back as
                    // data rather than only as success or an exception.
                    var ______result = (Task<OBDATEC.Mobile.CX.Dtos.ValidateOrderResponse>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.SubmitOrderFeedback(OBDATEC.Mobile.CX.Dtos.MealOrderFeedback orderFeedback)
            {
                // The lookup string must match the interface member name exactly as written, here
                // without an Async suffix. Renaming either side breaks the lookup at run time
                // rather than at compile time.
                var ______arguments = new object[] { orderFeedback };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SubmitOrderFeedback", ______typeParameters33 );
                try
                {
                    // The cast is to the non-generic Task, so no response value is read. The
                    // method finishes once the task completes, or throws if it faults.
                    var ______result = (Task)______func(Client, ______arguments);
                    await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<long> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.ClaimOrderVisitAsync(OBDATEC.Mobile.CX.Dtos.VisitClaimRequest visitClaimRequest)
            {
                // visitClaimRequest is the only argument; the claim result comes back as a long.
                var ______arguments = new object[] { visitClaimRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("ClaimOrderVisitAsync", ______typeParameters34 );
                try
                {
                    var ______result = (Task<long>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.CancelOrderAsync(long id, bool cancelForEdit)
            {
                // Argument order is the order id first, then the boxed cancelForEdit flag.
                var ______arguments = new object[] { id, cancelForEdit };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("CancelOrderAsync", ______typeParameters35 );
                try
                {
                    // Non-generic Task: cancellation reports success only by completing, and
                    // failure only by an exception.
                    var ______result = (Task)______func(Client, ______arguments);
                    await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<OBDATEC.Mobile.CX.Dtos.OrderStatus> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.GetOrderStatusAsync(long id)
            {
                // Same single-id shape as GetUserOrderByIdAsync; only the name, type array and
                // result type differ.
                var ______arguments = new object[] { id };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetOrderStatusAsync", ______typeParameters36 );
                try
                {
                    var ______result = (Task<OBDATEC.Mobile.CX.Dtos.OrderStatus>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<System.Collections.Generic.List<OBDATEC.Mobile.CX.Dtos.MealInfo>> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.GetRecentOrdersAsync(System.Nullable<int> count)
            {
                // Boxing a Nullable<int> that has no value produces a null reference, so a call
                // with count null puts null in this slot, not a boxed zero. With count = 5 the
                // slot holds a boxed Int32 5.
                var ______arguments = new object[] { count };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetRecentOrdersAsync", ______typeParameters37 );
                try
                {
                    // GetRecentOrdersAsync and GetRecentOrderInfoAsync both resolve to
                    // Task<List<MealInfo>>.
                    var ______result = (Task<System.Collections.Generic.List<OBDATEC.Mobile.CX.Dtos.MealInfo>>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<System.Collections.Generic.List<OBDATEC.Mobile.CX.Dtos.MealInfo>> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.GetRecentOrderInfoAsync(int count)
            {
                // Unlike GetRecentOrdersAsync, count here is a plain int, so the slot always holds
                // a boxed Int32, including 0.
                var ______arguments = new object[] { count };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetRecentOrderInfoAsync", ______typeParameters38 );
                try
                {
                    var ______result = (Task<System.Collections.Generic.List<OBDATEC.Mobile.CX.Dtos.MealInfo>>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<System.Collections.Generic.List<OBDATEC.Mobile.CX.Dtos.MealInfo>> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.GetPendingOrdersAsync()
            {
                // Array.Empty<object>() returns a shared zero-length array, so parameterless calls
                // allocate no argument array.
                var ______arguments = Array.Empty<object>();
                // With no parameters, an empty type array takes the place of a stored
                // type-parameter field in the lookup.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetPendingOrdersAsync", Array.Empty<Type>() );
                try
                {
                    var ______result = (Task<System.Collections.Generic.List<OBDATEC.Mobile.CX.Dtos.MealInfo>>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<System.Collections.Generic.List<OBDATEC.Mobile.CX.Dtos.MealInfo>> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.GetCompletedOrdersAsync()
            {
                // Same parameterless pattern as GetPendingOrdersAsync, differing only in the
                // looked-up name.
                var ______arguments = Array.Empty<object>();
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetCompletedOrdersAsync", Array.Empty<Type>() );
                try
                {
                    var ______result = (Task<System.Collections.Generic.List<OBDATEC.Mobile.CX.Dtos.MealInfo>>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.UpdateOrderPickupTimeAsync(long id, OBDATEC.Mobile.CX.Dtos.ChangePickupTimeRequest changePickupTimeRequest)
            {
                // The order id comes before the changePickupTimeRequest body, matching the
                // interface parameter order.
                var ______arguments = new object[] { id, changePickupTimeRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateOrderPickupTimeAsync", ______typeParameters39 );
                try
                {
                    // No value is returned; only completion or an exception reaches the caller.
                    var ______result = (Task)______func(Client, ______arguments);
                    await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.UpdatePickupTypeAsync(long id, OBDATEC.Mobile.CX.Dtos.ChangePickupTypeRequest changePickupTypeRequest)
            {
                // Same id-then-body shape as UpdateOrderPickupTimeAsync, with a
                // ChangePickupTypeRequest body.
                var ______arguments = new object[] { id, changePickupTypeRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdatePickupTypeAsync", ______typeParameters40 );
                try
                {
                    var ______result = (Task)______func(Client, ______arguments);
                    await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.ValidateSubmitOrderRequestAsync(OBDATEC.Mobile.CX.Dtos.SubmitOrderRequest orderRequest)
            {
                // Only a Task is returned, so success is signalled solely by completion, and any
                // failure reaches the caller as an exception through the catch.
                var ______arguments = new object[] { orderRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("ValidateSubmitOrderRequestAsync", ______typeParameters41 );
                try
                {
                    var ______result = (Task)______func(Client, ______arguments);
                    await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<OBDATEC.Mobile.CX.Dtos.OrderReceipt> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.GetOrderReceiptAsync(long orderId)
            {
                // The parameter is named orderId here rather than id, but it fills the same single
                // positional slot.
                var ______arguments = new object[] { orderId };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetOrderReceiptAsync", ______typeParameters42 );
                try
                {
                    var ______result = (Task<OBDATEC.Mobile.CX.Dtos.OrderReceipt>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<System.Collections.Generic.List<OBDATEC.Mobile.CX.Dtos.OrderFulfilmentStatus>> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.UpdateOrdersReadyToPickAsync(System.Collections.Generic.IEnumerable<long> orderIds)
            {
                // orderIds goes into the array as the same sequence reference and is not
                // enumerated here. Any enumeration, including that of a lazy sequence, happens
                // inside the delegate.
                var ______arguments = new object[] { orderIds };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateOrdersReadyToPickAsync", ______typeParameters43 );
                try
                {
                    // The request takes an IEnumerable of ids, but the result is cast to a
                    // concrete List of OrderFulfilmentStatus.
                    var ______result = (Task<System.Collections.Generic.List<OBDATEC.Mobile.CX.Dtos.OrderFulfilmentStatus>>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<System.Collections.Generic.List<OBDATEC.Mobile.CX.Dtos.Offer>> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.GetOffersByOrderIdAsync(long orderId)
            {
                // Single order id argument; the result is a List of Offer.
                var ______arguments = new object[] { orderId };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetOffersByOrderIdAsync", ______typeParameters44 );
                try
                {
                    var ______result = (Task<System.Collections.Generic.List<OBDATEC.Mobile.CX.Dtos.Offer>>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<OBDATEC.Mobile.CX.Dtos.DeliveryQuoteResponse> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.GetDeliveryQuoteAsync(OBDATEC.Mobile.CX.Dtos.DeliveryQuoteRequest deliveryQuoteRequest)
            {
                // The deliveryQuoteRequest body is the only argument, and a DeliveryQuoteResponse
                // is expected back.
                var ______arguments = new object[] { deliveryQuoteRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetDeliveryQuoteAsync", ______typeParameters45 );
                try
                {
                    var ______result = (Task<OBDATEC.Mobile.CX.Dtos.DeliveryQuoteResponse>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<OBDATEC.Mobile.CX.Dtos.OrderFulfilmentStatus> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.OrderCheckInAsync(long id, OBDATEC.Mobile.CX.Dtos.OrderCheckInRequest orderCheckInRequest)
            {
                // This is the signed-in counterpart of the guest check-in: it passes only id and
                // the body, with no orderGuid.
                var ______arguments = new object[] { id, orderCheckInRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("OrderCheckInAsync", ______typeParameters46 );
                try
                {
                    var ______result = (Task<OBDATEC.Mobile.CX.Dtos.OrderFulfilmentStatus>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<OBDATEC.Mobile.CX.Dtos.UserOrderInfo> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.GetMostRecentAvailableOrderAsync()
            {
                // Parameterless, so the empty argument and type arrays are used; the result is a
                // single UserOrderInfo.
                var ______arguments = Array.Empty<object>();
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetMostRecentAvailableOrderAsync", Array.Empty<Type>() );
                try
                {
                    var ______result = (Task<OBDATEC.Mobile.CX.Dtos.UserOrderInfo>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<OBDATEC.Mobile.CX.Dtos.CheckInOptions> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.GetCheckInOptionsAsync(long id)
            {
                // Signed-in form of GetGuestCheckInOptionsAsync, identified by id alone.
                var ______arguments = new object[] { id };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetCheckInOptionsAsync", ______typeParameters47 );
                try
                {
                    var ______result = (Task<OBDATEC.Mobile.CX.Dtos.CheckInOptions>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<OBDATEC.Mobile.CX.Dtos.GuestCustomerOrderInfo> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.GuestUserCheckoutAsync(OBDATEC.Mobile.CX.Dtos.SubmitOrderRequest orderRequest)
            {
                // Guest checkout yields GuestCustomerOrderInfo, whereas SubmitAsync with the same
                // request type yields UserOrderInfo.
                var ______arguments = new object[] { orderRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GuestUserCheckoutAsync", ______typeParameters48 );
                try
                {
                    var ______result = (Task<OBDATEC.Mobile.CX.Dtos.GuestCustomerOrderInfo>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<OBDATEC.Mobile.CX.Dtos.UserOrderInfo> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.GetGuestUserOrderAsync(long id, string orderGuid)
            {
                // The guest read uses id plus orderGuid in that order, with the same UserOrderInfo
                // result as GetUserOrderByIdAsync.
                var ______arguments = new object[] { id, orderGuid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetGuestUserOrderAsync", ______typeParameters49 );
                try
                {
                    var ______result = (Task<OBDATEC.Mobile.CX.Dtos.UserOrderInfo>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.CancelGuestUserOrderAsync(long id, string orderGuid)
            {
                // Guest cancel takes no cancelForEdit flag, unlike CancelOrderAsync; only id and
                // orderGuid are sent.
                var ______arguments = new object[] { id, orderGuid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("CancelGuestUserOrderAsync", ______typeParameters50 );
                try
                {
                    var ______result = (Task)______func(Client, ______arguments);
                    await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<OBDATEC.Mobile.CX.Dtos.OrderReceipt> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.GetGuestUserOrderReceiptAsync(long id, string orderGuid)
            {
                // Guest form of GetOrderReceiptAsync; the orderGuid slot follows the id.
                var ______arguments = new object[] { id, orderGuid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetGuestUserOrderReceiptAsync", ______typeParameters51 );
                try
                {
                    var ______result = (Task<OBDATEC.Mobile.CX.Dtos.OrderReceipt>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<OBDATEC.Mobile.CX.Dtos.OrderStatus> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.GetGuestUserOrderStatusAsync(long id, string orderGuid)
            {
                // Guest form of GetOrderStatusAsync, with the same OrderStatus result type.
                var ______arguments = new object[] { id, orderGuid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetGuestUserOrderStatusAsync", ______typeParameters52 );
                try
                {
                    var ______result = (Task<OBDATEC.Mobile.CX.Dtos.OrderStatus>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.UpdateGuestOrderPickupTimeAsync(long id, string orderGuid, OBDATEC.Mobile.CX.Dtos.ChangePickupTimeRequest changePickupTimeRequest)
            {
                // Three positional slots: id, orderGuid, then the changePickupTimeRequest body.
                var ______arguments = new object[] { id, orderGuid, changePickupTimeRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateGuestOrderPickupTimeAsync", ______typeParameters53 );
                try
                {
                    var ______result = (Task)______func(Client, ______arguments);
                    await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.UpdateGuestUserPickupTypeAsync(long id, string orderGuid, OBDATEC.Mobile.CX.Dtos.ChangePickupTypeRequest changePickupTypeRequest)
            {
                // Same three-slot order as UpdateGuestOrderPickupTimeAsync, but with a
                // ChangePickupTypeRequest body.
                var ______arguments = new object[] { id, orderGuid, changePickupTypeRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateGuestUserPickupTypeAsync", ______typeParameters54 );
                try
                {
                    var ______result = (Task)______func(Client, ______arguments);
                    await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<System.Collections.Generic.List<OBDATEC.Mobile.CX.Dtos.OrderFulfilmentStatus>> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.UpdateGuestOrdersReadyToPickAsync(System.Collections.Generic.IEnumerable<OBDATEC.Mobile.CX.Dtos.OrderIdentifier> orderIdentifiers)
            {
                // Guest orders are identified by OrderIdentifier values instead of bare longs. The
                // sequence is passed by reference without being enumerated here.
                var ______arguments = new object[] { orderIdentifiers };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateGuestOrdersReadyToPickAsync", ______typeParameters55 );
                try
                {
                    var ______result = (Task<System.Collections.Generic.List<OBDATEC.Mobile.CX.Dtos.OrderFulfilmentStatus>>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<OBDATEC.Mobile.CX.Dtos.OrderFulfilmentStatus> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.GuestUserOrderCheckInAsync(long id, string orderGuid, OBDATEC.Mobile.CX.Dtos.OrderCheckInRequest orderCheckInRequest)
            {
                // Calls through an IOrderApi reference bind to this explicit member rather than to
                // the public GuestUserOrderCheckInAsync above, so changes meant for interface
                // callers belong here.
                var ______arguments = new object[] { id, orderGuid, orderCheckInRequest };
                // Same name as the public method above, but looked up with ______typeParameters56
                // instead of ______typeParameters26.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GuestUserOrderCheckInAsync", ______typeParameters56 );
                try
                {
                    var ______result = (Task<OBDATEC.Mobile.CX.Dtos.OrderFulfilmentStatus>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<OBDATEC.Mobile.CX.Dtos.OrderCheckInOption> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.GetLocationOrderCheckInOptionsAsync(int locationId)
            {
                // Interface-side twin of the public GetLocationOrderCheckInOptionsAsync; the int
                // locationId is boxed the same way.
                var ______arguments = new object[] { locationId };
                // Uses ______typeParameters57, where the public member uses
                // ______typeParameters27.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetLocationOrderCheckInOptionsAsync", ______typeParameters57 );
                try
                {
                    var ______result = (Task<OBDATEC.Mobile.CX.Dtos.OrderCheckInOption>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    throw ex;
                }
            }
            
            /// <inheritdoc />
            async Task<OBDATEC.Mobile.CX.Dtos.CheckInOptions> OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi.GetGuestCheckInOptionsAsync(long id, string orderGuid)
            {
                // Interface-side twin of the public GetGuestCheckInOptionsAsync, with the same
                // id-then-orderGuid order.
                var ______arguments = new object[] { id, orderGuid };
                // Uses ______typeParameters58, where the public member uses
                // ______typeParameters28.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetGuestCheckInOptionsAsync", ______typeParameters58 );
                try
                {
                    var ______result = (Task<OBDATEC.Mobile.CX.Dtos.CheckInOptions>)______func(Client, ______arguments);
                    return await ______result.ConfigureAwait(false);
                } catch (Exception ex)
                {
                    // As in every method here, the caught exception object is rethrown to the
                    // caller as is.
                    throw ex;
                }
            }
        }
    }
}
