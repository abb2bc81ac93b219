/*
 * Implements the payment, location-search-and-trip and rewards REST interfaces as thin HTTP
 * clients built on Refit. Each method boxes its arguments into an object array and asks the
 * request builder for a request function, keyed by the interface method name plus an array of that
 * method's parameter types. It invokes that function with the instance's HttpClient, casts the
 * untyped result to the method's Task or Task<T>, and awaits it. Route, verb, serialization and
 * status handling therefore come from the interface declarations, not from this code. No call
 * depends on another having run first; the warning suppression spans the whole file and is
 * restored after the last class.
 */
#pragma warning disable
namespace Refit.Implementation {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Net.Http;
	using System.Net.Http.Headers;
	using System.Reflection;
	using System.Threading.Tasks;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using Refit;

	internal static partial class Generated {
		partial class WBMobileCXMauiServicesRestApisIPaymentApi : global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IPaymentApi {
			
			/// <summary>
			/// Each static array lists, in declaration order, the parameter types of one interface
			/// method, and Refit finds the method by name together with these types. An array whose
			/// types or order differ from the signature would not locate the intended overload. The
			/// first fifteen arrays and the fifteen numbered 14 to 28 hold the same sequence pair
			/// by pair (this one matches 14, 0 matches 15, and so on); the interface methods shown
			/// below use the later set.
			/// </summary>
			static readonly Type[] ______typeParameters = new Type[] { typeof(global::System.Nullable<global::System.Threading.CancellationToken>) };
			static readonly Type[] ______typeParameters0 = new Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.GiftCardBalanceRequest) };
			static readonly Type[] ______typeParameters1 = new Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.GiftCardLoadRequest) };
			static readonly Type[] ______typeParameters2 = new Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.GiftCardLoadUsingPaypalRequest) };
			static readonly Type[] ______typeParameters3 = new Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.TransferGiftCardBalanceRequest) };
			static readonly Type[] ______typeParameters4 = new Type[] { typeof(global::System.Nullable<global::System.Threading.CancellationToken>) };
			static readonly Type[] ______typeParameters5 = new Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.AutoReloadRequest) };
			static readonly Type[] ______typeParameters6 = new Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.PaymentMethodRequest) };
			/// <summary>
			/// Two-entry arrays list the string first and the request type second because the
			/// matching signatures take them in that order. Swapping them would describe a
			/// different method signature.
			/// </summary>
			static readonly Type[] ______typeParameters7 = new Type[] { typeof(string), typeof(global::OBDATEC.Mobile.CX.Dtos.UpdatePaymentMethodRequest) };
			static readonly Type[] ______typeParameters8 = new Type[] { typeof(string), typeof(global::OBDATEC.Mobile.CX.Dtos.PaymentTokenRequest) };
			/// <summary>
			/// The lone entry is Nullable&lt;int&gt;, not int, so the lookup matches only a method
			/// whose parameter is declared nullable.
			/// </summary>
			static readonly Type[] ______typeParameters9 = new Type[] { typeof(global::System.Nullable<int>) };
			/// <summary>
			/// Holds the same types as ______typeParameters8. The lookup still tells the two
			/// methods apart because each call also passes its own method name.
			/// </summary>
			static readonly Type[] ______typeParameters10 = new Type[] { typeof(string), typeof(global::OBDATEC.Mobile.CX.Dtos.PaymentTokenRequest) };
			static readonly Type[] ______typeParameters11 = new Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.PaymentTypeRequest) };
			static readonly Type[] ______typeParameters12 = new Type[] { typeof(string) };
			static readonly Type[] ______typeParameters13 = new Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.Payment.Paze.CreateSessionRequest) };
			static readonly Type[] ______typeParameters14 = new Type[] { typeof(global::System.Nullable<global::System.Threading.CancellationToken>) };
			static readonly Type[] ______typeParameters15 = new Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.GiftCardBalanceRequest) };
			static readonly Type[] ______typeParameters16 = new Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.GiftCardLoadRequest) };
			static readonly Type[] ______typeParameters17 = new Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.GiftCardLoadUsingPaypalRequest) };
			static readonly Type[] ______typeParameters18 = new Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.TransferGiftCardBalanceRequest) };
			static readonly Type[] ______typeParameters19 = new Type[] { typeof(global::System.Nullable<global::System.Threading.CancellationToken>) };
			static readonly Type[] ______typeParameters20 = new Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.AutoReloadRequest) };
			static readonly Type[] ______typeParameters21 = new Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.PaymentMethodRequest) };
			static readonly Type[] ______typeParameters22 = new Type[] { typeof(string), typeof(global::OBDATEC.Mobile.CX.Dtos.UpdatePaymentMethodRequest) };
			static readonly Type[] ______typeParameters23 = new Type[] { typeof(string), typeof(global::OBDATEC.Mobile.CX.Dtos.PaymentTokenRequest) };
			static readonly Type[] ______typeParameters24 = new Type[] { typeof(global::System.Nullable<int>) };
			static readonly Type[] ______typeParameters25 = new Type[] { typeof(string), typeof(global::OBDATEC.Mobile.CX.Dtos.PaymentTokenRequest) };
			static readonly Type[] ______typeParameters26 = new Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.PaymentTypeRequest) };
			static readonly Type[] ______typeParameters27 = new Type[] { typeof(string) };
			static readonly Type[] ______typeParameters28 = new Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.Payment.Paze.CreateSessionRequest) };
			
			/// <summary>
			/// An explicit interface implementation, reachable only through an IPaymentApi
			/// reference. It passes the name plus ______typeParameters25, which is (string,
			/// PaymentTokenRequest) and matches this signature.
			/// </summary>
			async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.PaymentMethod> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IPaymentApi.GetPaymentMethodAsync(string paymentType, global::OBDATEC.Mobile.CX.Dtos.PaymentTokenRequest paymentTokenRequest)
			{
				// Positions here must line up with the Type array below: index 0 is paymentType
				// and index 1 is paymentTokenRequest. Refit binds each value to the parameter at
				// the same index, so reordering one array without the other would send values to
				// the wrong places.
				var ______arguments = new object[] { paymentType, paymentTokenRequest };
				// The request function is requested on every call, and this line sits outside the
				// try. A failure to resolve the method therefore reaches the caller directly
				// rather than passing through the catch below.
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetPaymentMethodAsync", ______typeParameters25);
				try
				{
					// The function returns object. Refit produces a task whose result type follows
					// the interface return type, so the cast to Task<PaymentMethod> matches.
					// ConfigureAwait(false) lets the continuation run without returning to the
					// captured synchronization context, so callers need not be on the UI thread.
					return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.PaymentMethod>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					// Any exception from sending the request, reading the response or the cast
					// reaches the caller as the same exception object.
					throw ex;
				}
			}
			
			/// <summary>
			/// Returns a plain Task. The caller learns only whether the request completed or threw;
			/// no response content is handed back.
			/// </summary>
			async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IPaymentApi.SetDefaultPaymentMethodAsync(global::OBDATEC.Mobile.CX.Dtos.PaymentTypeRequest paymentTypeRequest)
			{
				var ______arguments = new object[] { paymentTypeRequest };
				var ______func = requestBuilder.BuildRestResultFuncForMethod("SetDefaultPaymentMethodAsync", ______typeParameters26);
				try
				{
					// Cast to the non-generic Task because the interface method declares no
					// result. The await exists only to observe completion or failure.
					await ((global::System.Threading.Tasks.Task)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.PaymentMethod> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IPaymentApi.GetDefaultPaymentMethodAsync()
			{
				// A parameterless method still passes an empty object array, so the function
				// always receives an array rather than null.
				var ______arguments = new object[] {  };
				// Array.Empty<Type>() describes a method with no parameters and selects the
				// no-argument overload of this name.
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetDefaultPaymentMethodAsync", global::System.Array.Empty<Type>());
				try
				{
					return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.PaymentMethod>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Payment.Paze.SessionResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IPaymentApi.GetPazeSessionAsync(string sessionId)
			{
				// The single sessionId string is the only argument. Whether it lands in the path,
				// the query or elsewhere is decided by the interface declaration, not here.
				var ______arguments = new object[] { sessionId };
				// ______typeParameters27 is a single string type, matching the one string
				// parameter of this method.
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetPazeSessionAsync", ______typeParameters27);
				try
				{
					return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Payment.Paze.SessionResponse>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			/// <summary>
			/// Sends a CreateSessionRequest and returns the same SessionResponse type as the lookup
			/// method above. Its Type array holds only the request type.
			/// </summary>
			async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Payment.Paze.SessionResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IPaymentApi.CreatePazeSessionAsync(global::OBDATEC.Mobile.CX.Dtos.Payment.Paze.CreateSessionRequest sessionRequest)
			{
				var ______arguments = new object[] { sessionRequest };
				var ______func = requestBuilder.BuildRestResultFuncForMethod("CreatePazeSessionAsync", ______typeParameters28);
				try
				{
					// Refit supplies the deserialized SessionResponse when the task completes.
					return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Payment.Paze.SessionResponse>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
		}
		/// <summary>
		/// Excluded from code-coverage figures. The debugger treats the class as non-user code, so
		/// stepping passes over it, and editor completion hides it.
		/// </summary>
		[ExcludeFromCodeCoverage]
		[DebuggerNonUserCode]
		[global::OBDATEC.Mobile.CX.MauiRefitInternalGenerated.Preserve]
		[Obfuscation(Exclude=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		class WBMobileCXMauiServicesRestApisIRadarApi : global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IRadarApi {
			
			/// <summary>
			/// Get-only, so it is assigned once in the constructor. Every request passes this same
			/// instance to the request function, so the base address and default headers configured
			/// on it apply to all calls from this object.
			/// </summary>
			public HttpClient Client { get; }
			/// <summary>
			/// Source of the per-method request functions. It is readonly, so an instance keeps one
			/// builder for its lifetime.
			/// </summary>
			readonly IRequestBuilder requestBuilder;
			
			/// <summary>
			/// Stores both dependencies as given. No request is built or sent until a method is
			/// called.
			/// </summary>
			public WBMobileCXMauiServicesRestApisIRadarApi(HttpClient client, IRequestBuilder requestBuilder) {
				Client = client;
				this.requestBuilder = requestBuilder;
			}
			
			/// <summary>
			/// The four-entry array mirrors (string query, int limit, string layers, string near).
			/// Array 1 holds the same types, and arrays 0 and 2 match each other. The public
			/// methods use the first two arrays, and the explicit interface methods use the last
			/// two.
			/// </summary>
			static readonly Type[] ______typeParameters = new Type[] { typeof(string), typeof(int), typeof(string), typeof(string) };
			/// <summary>
			/// The three-entry array mirrors (long id, TripUpdateRequest request, string key) in
			/// that order.
			/// </summary>
			static readonly Type[] ______typeParameters0 = new Type[] { typeof(long), typeof(global::OBDATEC.Mobile.CX.Maui.Services.Radar.TripUpdateRequest), typeof(string) };
			static readonly Type[] ______typeParameters1 = new Type[] { typeof(string), typeof(int), typeof(string), typeof(string) };
			static readonly Type[] ______typeParameters2 = new Type[] { typeof(long), typeof(global::OBDATEC.Mobile.CX.Maui.Services.Radar.TripUpdateRequest), typeof(string) };
			
			/// <summary>
			/// A public member, called when the caller holds the concrete class. The explicit
			/// version further down handles calls made through IRadarApi. Both pass the same method
			/// name and equal type arrays, so they resolve to the same interface method and build
			/// the same request.
			/// </summary>
			public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.RadarAutocompleteSearchResponse> GetAutoCompleteLocationSearchAsync(string query, int limit, string layers, string near)
			{
				// limit is an int and is boxed into the object array. Refit converts it back when
				// it builds the request.
				var ______arguments = new object[] { query, limit, layers, near };
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAutoCompleteLocationSearchAsync", ______typeParameters);
				try
				{
					// The task result is the deserialized RadarAutocompleteSearchResponse.
					return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.RadarAutocompleteSearchResponse>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			/// <summary>
			/// Declared to return Task&lt;object&gt;, so the caller receives whatever the
			/// configured content serializer yields for object, not a typed model.
			/// </summary>
			public async global::System.Threading.Tasks.Task<object> UpdateTripAsync(long id, global::OBDATEC.Mobile.CX.Maui.Services.Radar.TripUpdateRequest request, string key)
			{
				// Order is id, request, key, matching ______typeParameters0. The long id is boxed
				// like any other value type.
				var ______arguments = new object[] { id, request, key };
				var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateTripAsync", ______typeParameters0);
				try
				{
					// Cast to Task<object> to match the declared return type.
					return await ((global::System.Threading.Tasks.Task<object>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			/// <summary>
			/// Explicit IRadarApi implementation. It mirrors the public method above but references
			/// ______typeParameters1, which holds the same four types.
			/// </summary>
			async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.RadarAutocompleteSearchResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IRadarApi.GetAutoCompleteLocationSearchAsync(string query, int limit, string layers, string near)
			{
				var ______arguments = new object[] { query, limit, layers, near };
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAutoCompleteLocationSearchAsync", ______typeParameters1);
				try
				{
					// Like the public version, it resumes without the captured context.
					return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.RadarAutocompleteSearchResponse>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			/// <summary>
			/// Explicit IRadarApi implementation of the trip update. It uses ______typeParameters2,
			/// which holds the same three types as ______typeParameters0.
			/// </summary>
			async global::System.Threading.Tasks.Task<object> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IRadarApi.UpdateTripAsync(long id, global::OBDATEC.Mobile.CX.Maui.Services.Radar.TripUpdateRequest request, string key)
			{
				var ______arguments = new object[] { id, request, key };
				var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateTripAsync", ______typeParameters2);
				try
				{
					// The untyped result is returned as-is to callers that hold the interface.
					return await ((global::System.Threading.Tasks.Task<object>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
		}
		[ExcludeFromCodeCoverage]
		[DebuggerNonUserCode]
		[global::OBDATEC.Mobile.CX.MauiRefitInternalGenerated.Preserve]
		[Obfuscation(Exclude=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		partial class WBMobileCXMauiServicesRestApisIRewardsApi : global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IRewardsApi {
			
			/// <summary>
			/// The same HttpClient instance serves every rewards request, so shared configuration
			/// on it reaches all of them.
			/// </summary>
			public HttpClient Client { get; }
			readonly IRequestBuilder requestBuilder;
			
			/// <summary>
			/// Keeps the client and builder passed in. Nothing else is initialized here.
			/// </summary>
			public WBMobileCXMauiServicesRestApisIRewardsApi(HttpClient client, IRequestBuilder requestBuilder) {
				Client = client;
				this.requestBuilder = requestBuilder;
			}
			
			/// <summary>
			/// Takes a Nullable&lt;CancellationToken&gt; rather than a plain token, and the type
			/// array passed below must describe that nullable type for the lookup to match.
			/// </summary>
			public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.AccountActivity>> GetMyActiveRewardsAsync(global::System.Nullable<global::System.Threading.CancellationToken> cancellationToken)
			{
				// A null cancellationToken becomes a null element in the array, while a present
				// token is boxed as a CancellationToken value.
				var ______arguments = new object[] { cancellationToken };
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetMyActiveRewardsAsync", ______typeParameters);
				try
				{
					return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.AccountActivity>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			/// <summary>
			/// count and maximumPoints are both optional. For example, count = 5 with maximumPoints
			/// = null yields the array { 5, null }, and Refit sees the second parameter as absent.
			/// </summary>
			public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.RedeemedRewardPointMenuItem>> GetRedeemedPointsRewardsAsync(global::System.Nullable<int> count, global::System.Nullable<int> maximumPoints)
			{
				var ______arguments = new object[] { count, maximumPoints };
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetRedeemedPointsRewardsAsync", ______typeParameters0);
				try
				{
					// The result is the deserialized list, typed to match the interface
					// declaration.
					return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.RedeemedRewardPointMenuItem>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.RewardSummaryItems> GetMyPointsRewardsAsync()
			{
				// Empty argument array paired with an empty Type array for this parameterless
				// call.
				var ______arguments = new object[] {  };
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetMyPointsRewardsAsync", global::System.Array.Empty<Type>());
				try
				{
					// Resolves to the points-and-rewards summary object.
					return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.RewardSummaryItems>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.RewardProgramDetail> GetProgramDetailAsync()
			{
				// Like the other parameterless calls, it resolves by name with an empty type list.
				var ______arguments = new object[] {  };
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetProgramDetailAsync", global::System.Array.Empty<Type>());
				try
				{
					return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.RewardProgramDetail>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.RewardItem>> GetRewardItemsAsync()
			{
				var ______arguments = new object[] {  };
				// Returns the reward item list exactly as Refit deserializes it.
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetRewardItemsAsync", global::System.Array.Empty<Type>());
				try
				{
					return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.RewardItem>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.PointMenuCategory>> GetPointMenuItemsAsync()
			{
				var ______arguments = new object[] {  };
				// Parameterless overload. The location-specific variant below shares the same
				// result type but is found under a different name.
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetPointMenuItemsAsync", global::System.Array.Empty<Type>());
				try
				{
					return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.PointMenuCategory>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.PointMenuCategory>> GetPointMenuItemsForLocationAsync(int locationId)
			{
				// locationId is a plain int, so a value is always present and it is boxed into the
				// single array slot.
				var ______arguments = new object[] { locationId };
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetPointMenuItemsForLocationAsync", ______typeParameters1);
				try
				{
					return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.PointMenuCategory>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LoyaltyConfig> GetLoyaltyConfigAsync()
			{
				var ______arguments = new object[] {  };
				// Another parameterless lookup, so only the name selects the method.
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetLoyaltyConfigAsync", global::System.Array.Empty<Type>());
				try
				{
					return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LoyaltyConfig>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			/// <summary>
			/// Returns a plain Task, so a successful redemption is signalled only by completing
			/// without an exception.
			/// </summary>
			public async global::System.Threading.Tasks.Task RedeemPointsForRewardAsync(global::OBDATEC.Mobile.CX.Dtos.RedeemMenuItemRequest redemptionPaylod)
			{
				// The single slot carries the whole request object. How it is written into the
				// request comes from the interface attributes.
				var ______arguments = new object[] { redemptionPaylod };
				var ______func = requestBuilder.BuildRestResultFuncForMethod("RedeemPointsForRewardAsync", ______typeParameters2);
				try
				{
					// Awaited only for completion, because no result type is declared.
					await ((global::System.Threading.Tasks.Task)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			/// <summary>
			/// Unlike the redemption call, this one returns a RewardRefundedForPoints result built
			/// from the response.
			/// </summary>
			public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.RewardRefundedForPoints> RefundRedeemedRewardForPointsAsync(global::OBDATEC.Mobile.CX.Dtos.RewardRefundRequest refundPayload)
			{
				// refundPayload is the single argument and occupies index 0.
				var ______arguments = new object[] { refundPayload };
				var ______func = requestBuilder.BuildRestResultFuncForMethod("RefundRedeemedRewardForPointsAsync", ______typeParameters3);
				try
				{
					return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.RewardRefundedForPoints>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.ExclusiveRewards.ExclusiveRewardsResponse> GetExclusiveRewardsAsync()
			{
				var ______arguments = new object[] {  };
				// Resolved by name with an empty type list, like the other parameterless reads.
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetExclusiveRewardsAsync", global::System.Array.Empty<Type>());
				try
				{
					return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.ExclusiveRewards.ExclusiveRewardsResponse>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			/// <summary>
			/// Sends the order request and returns the server's ExclusiveRewardOrderResponse.
			/// </summary>
			public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.ExclusiveRewardOrderResponse> SubmitExclusiveRewardOrderAsync(global::OBDATEC.Mobile.CX.Dtos.ExclusiveRewardOrderRequest exclusiveRewardOrderRequest)
			{
				var ______arguments = new object[] { exclusiveRewardOrderRequest };
				// ______typeParameters4 must contain the ExclusiveRewardOrderRequest type for this
				// lookup to succeed.
				var ______func = requestBuilder.BuildRestResultFuncForMethod("SubmitExclusiveRewardOrderAsync", ______typeParameters4);
				try
				{
					return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.ExclusiveRewardOrderResponse>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			/// <summary>
			/// Explicit IRewardsApi implementations start here. Each mirrors a public method above
			/// with the same name and argument array but references its own Type array (5 through 9
			/// for those that take parameters). Calls made through the interface land here rather
			/// than on the public members.
			/// </summary>
			async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.AccountActivity>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IRewardsApi.GetMyActiveRewardsAsync(global::System.Nullable<global::System.Threading.CancellationToken> cancellationToken)
			{
				// Boxing behaves exactly as in the public version: a null token becomes a null
				// element.
				var ______arguments = new object[] { cancellationToken };
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetMyActiveRewardsAsync", ______typeParameters5);
				try
				{
					return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.AccountActivity>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.RedeemedRewardPointMenuItem>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IRewardsApi.GetRedeemedPointsRewardsAsync(global::System.Nullable<int> count, global::System.Nullable<int> maximumPoints)
			{
				// Null counts or point limits pass through as null elements, as in the public
				// method.
				var ______arguments = new object[] { count, maximumPoints };
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetRedeemedPointsRewardsAsync", ______typeParameters6);
				try
				{
					return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.RedeemedRewardPointMenuItem>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.RewardSummaryItems> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IRewardsApi.GetMyPointsRewardsAsync()
			{
				// Empty arrays, as in the public counterpart.
				var ______arguments = new object[] {  };
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetMyPointsRewardsAsync", global::System.Array.Empty<Type>());
				try
				{
					return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.RewardSummaryItems>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.RewardProgramDetail> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IRewardsApi.GetProgramDetailAsync()
			{
				var ______arguments = new object[] {  };
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetProgramDetailAsync", global::System.Array.Empty<Type>());
				try
				{
					return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.RewardProgramDetail>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.RewardItem>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IRewardsApi.GetRewardItemsAsync()
			{
				var ______arguments = new object[] {  };
				// Same name and empty type list as the public counterpart, so both resolve to the
				// same interface method.
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetRewardItemsAsync", global::System.Array.Empty<Type>());
				try
				{
					return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.RewardItem>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.PointMenuCategory>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IRewardsApi.GetPointMenuItemsAsync()
			{
				var ______arguments = new object[] {  };
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetPointMenuItemsAsync", global::System.Array.Empty<Type>());
				try
				{
					return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.PointMenuCategory>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.PointMenuCategory>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IRewardsApi.GetPointMenuItemsForLocationAsync(int locationId)
			{
				// The int is boxed into the only slot, matching ______typeParameters7.
				var ______arguments = new object[] { locationId };
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetPointMenuItemsForLocationAsync", ______typeParameters7);
				try
				{
					return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.PointMenuCategory>>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LoyaltyConfig> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IRewardsApi.GetLoyaltyConfigAsync()
			{
				var ______arguments = new object[] {  };
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetLoyaltyConfigAsync", global::System.Array.Empty<Type>());
				try
				{
					return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LoyaltyConfig>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			/// <summary>
			/// Completes without a value. A failed redemption surfaces only as an exception from
			/// the await.
			/// </summary>
			async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IRewardsApi.RedeemPointsForRewardAsync(global::OBDATEC.Mobile.CX.Dtos.RedeemMenuItemRequest redemptionPaylod)
			{
				var ______arguments = new object[] { redemptionPaylod };
				// ______typeParameters8 describes the redemption request type for this lookup.
				var ______func = requestBuilder.BuildRestResultFuncForMethod("RedeemPointsForRewardAsync", ______typeParameters8);
				try
				{
					await ((global::System.Threading.Tasks.Task)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.RewardRefundedForPoints> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IRewardsApi.RefundRedeemedRewardForPointsAsync(global::OBDATEC.Mobile.CX.Dtos.RewardRefundRequest refundPayload)
			{
				var ______arguments = new object[] { refundPayload };
				// ______typeParameters9 describes the refund request type.
				var ______func = requestBuilder.BuildRestResultFuncForMethod("RefundRedeemedRewardForPointsAsync", ______typeParameters9);
				try
				{
					// The awaited task yields the refund result for callers that hold the
					// interface.
					return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.RewardRefundedForPoints>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			
			async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.ExclusiveRewards.ExclusiveRewardsResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IRewardsApi.GetExclusiveRewardsAsync()
			{
				var ______arguments = new object[] {  };
				// The last explicit method is another parameterless lookup.
				var ______func = requestBuilder.BuildRestResultFuncForMethod("GetExclusiveRewardsAsync", global::System.Array.Empty<Type>());
				try
				{
					// The result is cast to the exclusive-rewards response type declared by the
					// interface.
					return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.ExclusiveRewards.ExclusiveRewardsResponse>)______func(this.Client, ______arguments)).ConfigureAwait(false);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
		}
	}
}
#pragma warning restore
