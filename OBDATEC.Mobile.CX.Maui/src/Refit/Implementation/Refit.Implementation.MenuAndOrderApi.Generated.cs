/*
 * Implements the offers and order REST interfaces on top of Refit: each method packs its arguments
 * into an object array in parameter order, asks the shared IRequestBuilder for a request function
 * by interface method name and a Type array, calls that function with the HttpClient and awaits
 * the returned task cast to the method's own return type. Both client classes receive the
 * HttpClient and IRequestBuilder through their constructor and keep them for their lifetime. The
 * static, read-only Type arrays are the only other data the methods read, and no method changes
 * any state. Exceptions from building the request function or from the awaited call reach the
 * caller unchanged.
 */
#nullable disable
#pragma warning disable 108, 114, 219, 612, 649

namespace Refit.Implementation
{
    using System;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using OBDATEC.Mobile.CX.Maui.Services.RestApis;

    internal static partial class Generated
    {
    /// <inheritdoc />
    private partial class WBMobileCXMauiServicesRestApisIMenuApi : global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IMenuApi
    {
        /// <summary>
        /// Static Type lists passed to IRequestBuilder.BuildRestResultFuncForMethod next to a
        /// method name, so Refit can tell apart interface methods that share a name by their
        /// parameter types. Being static and read-only, each array is allocated once for the type
        /// and shared by every instance and call.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(int) };
        /// <summary>
        /// Single-entry list holding string; entry order describes parameter order, so a
        /// one-parameter signature needs exactly one entry.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(string) };
        static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(int) };
        /// <summary>
        /// Two-entry list, int then string; the position of each Type stands for the position of a
        /// parameter, so reordering the entries describes a different signature.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(int), typeof(string) };
        static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(string) };
        static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(string) };
        static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[] { typeof(int) };
        /// <summary>
        /// Two-entry list with int in both places, for a signature whose first and second
        /// parameters are both int.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[] { typeof(int), typeof(int) };
        static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[] { typeof(int), typeof(int) };
        static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[] { typeof(int), typeof(int) };
        /// <summary>
        /// Three-entry list, all int, for a three-parameter signature; the count of entries must
        /// equal the parameter count for it to describe that signature.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters9 = new global::System.Type[] { typeof(int), typeof(int), typeof(int) };
        /// <summary>
        /// Same int-then-string shape as the list two entries above, kept as a separate field
        /// rather than reused.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters10 = new global::System.Type[] { typeof(int), typeof(string) };
        static readonly global::System.Type[] ______typeParameters11 = new global::System.Type[] { typeof(string) };
        static readonly global::System.Type[] ______typeParameters12 = new global::System.Type[] { typeof(string) };
        static readonly global::System.Type[] ______typeParameters13 = new global::System.Type[] { typeof(string) };
        static readonly global::System.Type[] ______typeParameters14 = new global::System.Type[] { typeof(string) };
        static readonly global::System.Type[] ______typeParameters15 = new global::System.Type[] { typeof(int) };
        static readonly global::System.Type[] ______typeParameters16 = new global::System.Type[] { typeof(string) };
        static readonly global::System.Type[] ______typeParameters17 = new global::System.Type[] { typeof(int) };
        static readonly global::System.Type[] ______typeParameters18 = new global::System.Type[] { typeof(int), typeof(string) };
        static readonly global::System.Type[] ______typeParameters19 = new global::System.Type[] { typeof(string) };
        static readonly global::System.Type[] ______typeParameters20 = new global::System.Type[] { typeof(string) };
        static readonly global::System.Type[] ______typeParameters21 = new global::System.Type[] { typeof(int) };
        static readonly global::System.Type[] ______typeParameters22 = new global::System.Type[] { typeof(int), typeof(int) };
        static readonly global::System.Type[] ______typeParameters23 = new global::System.Type[] { typeof(int), typeof(int) };
        static readonly global::System.Type[] ______typeParameters24 = new global::System.Type[] { typeof(int), typeof(int) };
        /// <summary>
        /// Another three-entry int list, identical in content to the earlier three-entry one.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters25 = new global::System.Type[] { typeof(int), typeof(int), typeof(int) };
        static readonly global::System.Type[] ______typeParameters26 = new global::System.Type[] { typeof(int), typeof(string) };
        static readonly global::System.Type[] ______typeParameters27 = new global::System.Type[] { typeof(string) };
        static readonly global::System.Type[] ______typeParameters28 = new global::System.Type[] { typeof(string) };
        static readonly global::System.Type[] ______typeParameters29 = new global::System.Type[] { typeof(string) };
        /// <summary>
        /// Last string-only list of this class; none of these arrays is ever written after its
        /// static initializer runs.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters30 = new global::System.Type[] { typeof(string) };
    }

    /// <inheritdoc />
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::OBDATEC.Mobile.CX.MauiRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    private class WBMobileCXMauiServicesRestApisIOffersApi : global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IOffersApi
    {
        /// <inheritdoc />
        public System.Net.Http.HttpClient Client { get; }
        /// <summary>
        /// Refit request builder for this interface; given a method name and parameter types, it
        /// returns a function that takes the HttpClient plus the argument array and returns the
        /// task for the HTTP call as an object.
        /// </summary>
        readonly global::Refit.IRequestBuilder requestBuilder;

        /// <inheritdoc />
        public WBMobileCXMauiServicesRestApisIOffersApi(HttpClient client, global::Refit.IRequestBuilder requestBuilder)
        {
            // The client is stored as given, with no null check; every method hands this same
            // instance to the request function.
            Client = client;
            // The this. prefix is needed because the constructor parameter has the same name as
            // the field and would otherwise shadow it; a null builder fails with
            // NullReferenceException at the first method call, not here.
            this.requestBuilder = requestBuilder;
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.Offer>> GetMyOffersAsync(bool includeRedeemed)
        {
            // The bool is boxed into the first and only slot; Refit reads arguments by position,
            // so the array order must follow the interface method's parameter order.
            var arguments = new object[] { includeRedeemed };
            // The name string must match the interface method exactly; together with the bool list
            // it picks the method whose attributes describe the request. This runs before the try
            // block, so a failed lookup propagates directly.
            var func = requestBuilder.BuildRestResultFuncForMethod("GetMyOffersAsync", ______typeParameters);
            // The try/catch only rethrows, so failures from the request function or from awaiting
            // it reach the caller as the original exception.
            try
            {
                // The request function returns object, so the task is cast to the method's
                // declared result type; if the object were a different task type,
                // InvalidCastException would be thrown here. ConfigureAwait(false) keeps the
                // continuation off the caller's captured context, such as the UI thread.
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.Offer>>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                // A bare throw rethrows the caught exception with its original stack trace instead
                // of starting a new one.
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Offer> GetOfferAsync(string couponCode)
        {
            // couponCode goes into the array unchanged, including null or empty; no checking
            // happens before the request is built.
            var arguments = new object[] { couponCode };
            // Looked up with the string-only list, matching the single string parameter.
            var func = requestBuilder.BuildRestResultFuncForMethod("GetOfferAsync", ______typeParameters0);
            try
            {
                // The awaited result is the Offer read from the response; nothing is cached
                // between calls, so each call sends a new request.
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Offer>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task SendUserOfferForPhysicalCouponAsync(global::OBDATEC.Mobile.CX.Dtos.Offers.PhysicalCouponRequest physicalCouponRequest)
        {
            // Only the reference to the request object is placed in the slot; the body content is
            // produced from it by Refit when the request is built.
            var arguments = new object[] { physicalCouponRequest };
            // The lookup list holds PhysicalCouponRequest, the declared type of the only
            // parameter.
            var func = requestBuilder.BuildRestResultFuncForMethod("SendUserOfferForPhysicalCouponAsync", ______typeParameters1);
            try
            {
                // The function's result is awaited as a non-generic Task, so the call either
                // completes or throws and nothing from the response is returned.
                await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.PhysicalCouponSettings> GetPhysicalCouponSettings()
        {
            // No parameters, so both the argument array and the Type list are empty; Array.Empty
            // returns a shared instance, so no allocation is made.
            var arguments = new object[] { };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetPhysicalCouponSettings", global::System.Array.Empty<global::System.Type>());
            try
            {
                // Awaits the settings object read from the response and returns it unchanged.
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.PhysicalCouponSettings>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Explicit IOffersApi implementation: calls made through an IOffersApi reference run this
        /// body, while calls on the concrete class run the public method above. Both pass the same
        /// method name with a bool-only Type list, so they build the same request.
        /// </summary>
        async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.Offer>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IOffersApi.GetMyOffersAsync(bool includeRedeemed)
        {
            var arguments = new object[] { includeRedeemed };
            // Uses the second bool list, equal in content to the one the public GetMyOffersAsync
            // passes.
            var func = requestBuilder.BuildRestResultFuncForMethod("GetMyOffersAsync", ______typeParameters2);
            try
            {
                // Same cast and await as the public version; the result type must agree with what
                // the request function produces for this name.
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.Offer>>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Interface-dispatched counterpart of the public GetOfferAsync; it differs only in using
        /// the second string list, which holds the same single Type.
        /// </summary>
        async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Offer> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IOffersApi.GetOfferAsync(string couponCode)
        {
            var arguments = new object[] { couponCode };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetOfferAsync", ______typeParameters3);
            try
            {
                // Returns the deserialized Offer, or rethrows below if the call fails.
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Offer>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Interface-dispatched counterpart of SendUserOfferForPhysicalCouponAsync, looked up with
        /// a list that holds PhysicalCouponRequest, like the public one.
        /// </summary>
        async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IOffersApi.SendUserOfferForPhysicalCouponAsync(global::OBDATEC.Mobile.CX.Dtos.Offers.PhysicalCouponRequest physicalCouponRequest)
        {
            var arguments = new object[] { physicalCouponRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("SendUserOfferForPhysicalCouponAsync", ______typeParameters4);
            try
            {
                // No result is read; completion of the task is the only success signal.
                await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Interface-dispatched counterpart of GetPhysicalCouponSettings; with no parameters, both
        /// versions pass an empty Type list and look up the same method.
        /// </summary>
        async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.PhysicalCouponSettings> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IOffersApi.GetPhysicalCouponSettings()
        {
            var arguments = new object[] { };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetPhysicalCouponSettings", global::System.Array.Empty<global::System.Type>());
            try
            {
                // Cast to the settings task type and awaited with the same context handling as
                // every other call here.
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.PhysicalCouponSettings>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Type lists for the offers calls: the first and the one numbered 2 hold bool, numbers 0
        /// and 3 hold string, and numbers 1 and 4 hold PhysicalCouponRequest, so each public method
        /// and its explicit counterpart pass lists with equal content.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(bool) };
        static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(string) };
        /// <summary>
        /// The entry is the DTO type itself, because the matching parameter is declared as
        /// PhysicalCouponRequest.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.Offers.PhysicalCouponRequest) };
        static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(bool) };
        static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(string) };
        static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.Offers.PhysicalCouponRequest) };
    }

    /// <inheritdoc />
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::OBDATEC.Mobile.CX.MauiRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    private partial class WBMobileCXMauiServicesRestApisIOrderApi : global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi
    {
        /// <inheritdoc />
        public System.Net.Http.HttpClient Client { get; }
        /// <summary>
        /// Request builder for the order interface; it is read by every method below and never
        /// replaced after construction.
        /// </summary>
        readonly global::Refit.IRequestBuilder requestBuilder;

        /// <inheritdoc />
        public WBMobileCXMauiServicesRestApisIOrderApi(HttpClient client, global::Refit.IRequestBuilder requestBuilder)
        {
            // Stored with no null check, the same as in the offers class; every order call sends
            // through this client.
            Client = client;
            // The field is set only here, which the readonly modifier enforces.
            this.requestBuilder = requestBuilder;
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.UserOrderInfo> GetUserOrderByIdAsync(long id)
        {
            // The long id is boxed into the single slot; for example, an id of 42 is stored as a
            // boxed long 42 and read back by position when the request is built.
            var arguments = new object[] { id };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetUserOrderByIdAsync", ______typeParameters);
            try
            {
                // The result is the order info read from the response, returned as is.
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.UserOrderInfo>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<long> SubmitOrderAsync(global::OBDATEC.Mobile.CX.Dtos.SubmitOrderRequest orderRequest)
        {
            // The order request object goes in by reference; this method neither checks nor copies
            // it.
            var arguments = new object[] { orderRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("SubmitOrderAsync", ______typeParameters0);
            try
            {
                // The task yields a long taken from the response; if the body cannot be read as a
                // number, the failure surfaces from this await and is rethrown.
                return await ((global::System.Threading.Tasks.Task<long>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.UserOrderInfo> SubmitAsync(global::OBDATEC.Mobile.CX.Dtos.SubmitOrderRequest orderRequest)
        {
            // Takes the same request type as SubmitOrderAsync but returns a UserOrderInfo, so the
            // two differ in the interface method whose attributes define the call and in how the
            // response is read.
            var arguments = new object[] { orderRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("SubmitAsync", ______typeParameters1);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.UserOrderInfo>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.ValidateOrderResponse> ValidateAsync(global::OBDATEC.Mobile.CX.Dtos.ValidateOrderRequest validateOrderRequest)
        {
            // The validation request is the only argument; the response is a ValidateOrderResponse
            // that the caller inspects, rather than a thrown error for each validation result.
            var arguments = new object[] { validateOrderRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("ValidateAsync", ______typeParameters2);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.ValidateOrderResponse>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task SubmitOrderFeedback(global::OBDATEC.Mobile.CX.Dtos.MealOrderFeedback orderFeedback)
        {
            // Feedback is sent with no value returned; the caller learns only whether the call
            // completed or threw.
            var arguments = new object[] { orderFeedback };
            var func = requestBuilder.BuildRestResultFuncForMethod("SubmitOrderFeedback", ______typeParameters3);
            try
            {
                await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<long> ClaimOrderVisitAsync(global::OBDATEC.Mobile.CX.Dtos.VisitClaimRequest visitClaimRequest)
        {
            // The claim request goes in the single slot; the result is a long read from the
            // response.
            var arguments = new object[] { visitClaimRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("ClaimOrderVisitAsync", ______typeParameters4);
            try
            {
                return await ((global::System.Threading.Tasks.Task<long>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task CancelOrderAsync(long id, bool cancelForEdit)
        {
            // Two slots in parameter order, id first, then the flag; the bool is boxed next to the
            // long, and swapping them would bind each value to the other parameter's place in the
            // request.
            var arguments = new object[] { id, cancelForEdit };
            var func = requestBuilder.BuildRestResultFuncForMethod("CancelOrderAsync", ______typeParameters5);
            try
            {
                await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.OrderStatus> GetOrderStatusAsync(long id)
        {
            // Single boxed id; the returned OrderStatus is whatever the response yields, with no
            // local mapping.
            var arguments = new object[] { id };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetOrderStatusAsync", ______typeParameters6);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.OrderStatus>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.MealInfo>> GetRecentOrdersAsync(int? count)
        {
            // Boxing an int? with no value stores null in the slot, while a value of 5 stores a
            // boxed int 5, so how a missing count is sent is decided by Refit, not here.
            var arguments = new object[] { count };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetRecentOrdersAsync", ______typeParameters7);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.MealInfo>>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.MealInfo>> GetRecentOrderInfoAsync(int count)
        {
            // Unlike the nullable count above, this int is always boxed to a number, so 0 is sent
            // as 0 and not left out.
            var arguments = new object[] { count };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetRecentOrderInfoAsync", ______typeParameters8);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.MealInfo>>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.MealInfo>> GetPendingOrdersAsync()
        {
            // No parameters, so both the argument array and the Type list are empty.
            var arguments = new object[] { };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetPendingOrdersAsync", global::System.Array.Empty<global::System.Type>());
            try
            {
                // Returns the list read from the response as is; an empty response list reaches
                // the caller as an empty list, not null, only if Refit reads it that way.
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.MealInfo>>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.MealInfo>> GetCompletedOrdersAsync()
        {
            // Same shape as the pending-orders call; only the method name differs, and that name
            // selects another endpoint definition on the interface.
            var arguments = new object[] { };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetCompletedOrdersAsync", global::System.Array.Empty<global::System.Type>());
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.MealInfo>>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task UpdateOrderPickupTimeAsync(long id, global::OBDATEC.Mobile.CX.Dtos.ChangePickupTimeRequest changePickupTimeRequest)
        {
            // The id comes first and the pickup-time request second, matching the interface
            // parameter order Refit reads by position.
            var arguments = new object[] { id, changePickupTimeRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("UpdateOrderPickupTimeAsync", ______typeParameters9);
            try
            {
                await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task UpdatePickupTypeAsync(long id, global::OBDATEC.Mobile.CX.Dtos.ChangePickupTypeRequest changePickupTypeRequest)
        {
            // Same two-slot layout as the pickup-time update, with a pickup-type request in the
            // second slot.
            var arguments = new object[] { id, changePickupTypeRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("UpdatePickupTypeAsync", ______typeParameters10);
            try
            {
                await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task ValidateSubmitOrderRequestAsync(global::OBDATEC.Mobile.CX.Dtos.SubmitOrderRequest orderRequest)
        {
            // Validation with no result value: success means the task completed, and a rejected
            // request shows up only as an exception from the await.
            var arguments = new object[] { orderRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("ValidateSubmitOrderRequestAsync", ______typeParameters11);
            try
            {
                await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.OrderReceipt> GetOrderReceiptAsync(long orderId)
        {
            // The order id is the single argument; the receipt is returned exactly as read from
            // the response.
            var arguments = new object[] { orderId };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetOrderReceiptAsync", ______typeParameters12);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.OrderReceipt>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.OrderFulfilmentStatus>> UpdateOrdersReadyToPickAsync(IEnumerable<long> orderIds)
        {
            // The sequence is stored without being enumerated or copied, so a lazy sequence is
            // iterated later, when the request is built, not in this method.
            var arguments = new object[] { orderIds };
            var func = requestBuilder.BuildRestResultFuncForMethod("UpdateOrdersReadyToPickAsync", ______typeParameters13);
            try
            {
                // The result is one fulfilment status list for the whole batch of ids sent.
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.OrderFulfilmentStatus>>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.Offer>> GetOffersByOrderIdAsync(long orderId)
        {
            // Looks up offers for one order id; the returned list is the response content with no
            // filtering here.
            var arguments = new object[] { orderId };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetOffersByOrderIdAsync", ______typeParameters14);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.Offer>>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.DeliveryQuoteResponse> GetDeliveryQuoteAsync(global::OBDATEC.Mobile.CX.Dtos.DeliveryQuoteRequest deliveryQuoteRequest)
        {
            // The quote request object is the only argument; the quote comes back as a
            // DeliveryQuoteResponse.
            var arguments = new object[] { deliveryQuoteRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetDeliveryQuoteAsync", ______typeParameters15);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.DeliveryQuoteResponse>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.OrderFulfilmentStatus> OrderCheckInAsync(long id, global::OBDATEC.Mobile.CX.Dtos.OrderCheckInRequest orderCheckInRequest)
        {
            // id first, then the check-in request; the result is the fulfilment status that the
            // response reports after check-in.
            var arguments = new object[] { id, orderCheckInRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("OrderCheckInAsync", ______typeParameters16);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.OrderFulfilmentStatus>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.UserOrderInfo> GetMostRecentAvailableOrderAsync()
        {
            // Takes no arguments, so the request carries nothing from the caller and relies only
            // on the client's own setup.
            var arguments = new object[] { };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetMostRecentAvailableOrderAsync", global::System.Array.Empty<global::System.Type>());
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.UserOrderInfo>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.CheckInOptions> GetCheckInOptionsAsync(long id)
        {
            // Single boxed id; the options object is returned as read from the response.
            var arguments = new object[] { id };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetCheckInOptionsAsync", ______typeParameters17);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.CheckInOptions>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GuestCustomerOrderInfo> GuestUserCheckoutAsync(global::OBDATEC.Mobile.CX.Dtos.SubmitOrderRequest orderRequest)
        {
            // Guest checkout sends the same SubmitOrderRequest type as the signed-in submit calls
            // but reads a GuestCustomerOrderInfo back.
            var arguments = new object[] { orderRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("GuestUserCheckoutAsync", ______typeParameters18);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GuestCustomerOrderInfo>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.UserOrderInfo> GetGuestUserOrderAsync(long id, string orderGuid)
        {
            // Guest calls carry the order id together with orderGuid; the string is passed
            // unchanged, with no format or null check here.
            var arguments = new object[] { id, orderGuid };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetGuestUserOrderAsync", ______typeParameters19);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.UserOrderInfo>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task CancelGuestUserOrderAsync(long id, string orderGuid)
        {
            // Same id-and-orderGuid pair as the guest lookup; no value is returned, so success is
            // only the task completing.
            var arguments = new object[] { id, orderGuid };
            var func = requestBuilder.BuildRestResultFuncForMethod("CancelGuestUserOrderAsync", ______typeParameters20);
            try
            {
                await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.OrderReceipt> GetGuestUserOrderReceiptAsync(long id, string orderGuid)
        {
            // Receipt counterpart for guest orders, keyed by the same id-and-orderGuid pair in
            // that order.
            var arguments = new object[] { id, orderGuid };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetGuestUserOrderReceiptAsync", ______typeParameters21);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.OrderReceipt>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.OrderStatus> GetGuestUserOrderStatusAsync(long id, string orderGuid)
        {
            // Status counterpart for guest orders; the pair must stay in id-then-orderGuid order
            // to line up with the interface parameters.
            var arguments = new object[] { id, orderGuid };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetGuestUserOrderStatusAsync", ______typeParameters22);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.OrderStatus>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task UpdateGuestOrderPickupTimeAsync(long id, string orderGuid, global::OBDATEC.Mobile.CX.Dtos.ChangePickupTimeRequest changePickupTimeRequest)
        {
            // Three slots: id, orderGuid, then the pickup-time request; each is read by position,
            // so the order matches the interface signature.
            var arguments = new object[] { id, orderGuid, changePickupTimeRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("UpdateGuestOrderPickupTimeAsync", ______typeParameters23);
            try
            {
                await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task UpdateGuestUserPickupTypeAsync(long id, string orderGuid, global::OBDATEC.Mobile.CX.Dtos.ChangePickupTypeRequest changePickupTypeRequest)
        {
            // Same three-slot layout as the guest pickup-time update, with a pickup-type request
            // as the last argument.
            var arguments = new object[] { id, orderGuid, changePickupTypeRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("UpdateGuestUserPickupTypeAsync", ______typeParameters24);
            try
            {
                await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.OrderFulfilmentStatus>> UpdateGuestOrdersReadyToPickAsync(IEnumerable<global::OBDATEC.Mobile.CX.Dtos.OrderIdentifier> orderIdentifiers)
        {
            // Guest variant of the ready-to-pick update: it takes OrderIdentifier values instead
            // of bare ids, and the sequence is stored without being iterated.
            var arguments = new object[] { orderIdentifiers };
            var func = requestBuilder.BuildRestResultFuncForMethod("UpdateGuestOrdersReadyToPickAsync", ______typeParameters25);
            try
            {
                // Returns the fulfilment status list for the batch; any failure during the call is
                // rethrown unchanged below.
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.OrderFulfilmentStatus>>)func(Client, arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw;
            }
        }
    }
    }
}
#pragma warning restore 108, 114, 219, 612
#nullable restore
