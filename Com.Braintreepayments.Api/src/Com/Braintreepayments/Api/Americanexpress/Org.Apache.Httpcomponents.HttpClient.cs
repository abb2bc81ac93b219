/*
 * Exposes a Java payment library to .NET for Android through managed peers, so that C# code and
 * the Java runtime can call into each other. BuildConfig wraps a Java class and holds its
 * constants, plus a static JniPeerMembers table that every handle lookup and constructor call goes
 * through. Resource refreshes the app's Android resource IDs when the type is first used. The
 * interfaces mirror Java callback and listener types. The Register attributes give each one a JNI
 * name, a signature and an Invoker type, so Java can call a C# implementation and C# can call a
 * Java one.
 */
using System;

namespace Com.Braintreepayments.Api.Americanexpress {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api.americanexpress']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/americanexpress/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {

		/// <summary>
		/// Register ties each constant to its Java field name. Because these are C# const values,
		/// they are copied into calling assemblies when those assemblies compile, so a new value
		/// here only reaches callers after they are recompiled.
		/// </summary>
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";

		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = (bool) false;

		[global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "com.braintreepayments.api.americanexpress";

		/// <summary>
		/// The new modifier hides the base member of the same name. It returns the JNI class handle
		/// held by the shared _members table, which is not tied to any one instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Java.Lang.Object uses this table for its own method and field lookups, so returning
		/// _members makes those lookups target the BuildConfig Java class rather than
		/// java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The base class compares this class handle with the runtime type of the instance to
			// choose between virtual and non-virtual JNI dispatch; it has to name exactly this
			// bound Java class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// This is the managed counterpart of ThresholdClass and is taken from the same
			// _members table, so the two always describe the same type.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists without
		/// creating a new one; transfer says whether this wrapper takes ownership of the JNI
		/// reference.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The "()V" signature selects the Java constructor that takes no arguments. The base call
		/// starts with no handle, and the steps below create and attach the Java object.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set at this point when the Java side created the object and
			// is now building its managed peer. Returning early keeps a second Java instance from
			// being made for the same peer.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the actual runtime type, not typeof(BuildConfig), lets a managed subclass
			// create an instance of its own Java-side class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// TransferLocalRef hands the local JNI reference to this object, which keeps it as its
			// own reference. The handle must be attached before FinishCreateInstance runs, so that
			// any calls back from Java during construction find this peer.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// This runs the Java constructor on the object allocated above, which completes the
			// create-then-attach-then-construct order used by StartCreateInstance.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The JNI class name must match the Java package path exactly, because every handle,
		/// constructor and member lookup in this class is resolved through this table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/braintreepayments/api/americanexpress/BuildConfig", typeof (BuildConfig));
	}
}


namespace BraintreeAndroid.Maui {
	/// <summary>
	/// This extends the resource designer class, so app code can reach resource IDs under this
	/// namespace.
	/// </summary>
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource {
		/// <summary>
		/// A static constructor runs once, before the first access to the type, so the ID refresh
		/// below happens before any resource value is read through Resource.
		/// </summary>
		static Resource ()
		{
			// This asks the runtime to update the resource ID values at run time, so IDs read
			// through this class match the ones the packaged app actually uses.
			global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
		}
	}
}


namespace Com.Braintreepayments.Api {
	/// <summary>
	/// In each Register attribute on these interfaces, the third argument names the Invoker type
	/// used when Java hands over an object that implements the interface. A C# implementation must
	/// also be an IJavaObject, usually by deriving from Java.Lang.Object, so that Java can hold a
	/// reference to it.
	/// </summary>
	[global::Android.Runtime.Register ("com/braintreepayments/api/AmericanExpressGetRewardsBalanceCallback", "", "Com.Braintreepayments.Api.IAmericanExpressGetRewardsBalanceCallbackInvoker")]
	public interface IAmericanExpressGetRewardsBalanceCallback : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The connector string "Get..._Handler:Type, Assembly" locates the method that marshals a
		/// Java onResult call to this managed method. Both parameters are nullable, so
		/// implementations must check each one.
		/// </summary>
		[global::Android.Runtime.Register ("onResult", "(Lcom/braintreepayments/api/AmericanExpressRewardsBalance;Ljava/lang/Exception;)V", "GetOnResult_Lcom_braintreepayments_api_AmericanExpressRewardsBalance_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IAmericanExpressGetRewardsBalanceCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (global::Com.Braintreepayments.Api.AmericanExpressRewardsBalance? p0, global::Java.Lang.Exception? p1);

	}

	/// <summary>
	/// The JNI signature passes an Authorization object and an Exception; either may arrive as
	/// null.
	/// </summary>
	[global::Android.Runtime.Register ("com/braintreepayments/api/AuthorizationCallback", "", "Com.Braintreepayments.Api.IAuthorizationCallbackInvoker")]
	public interface IAuthorizationCallback : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.Register ("onAuthorizationResult", "(Lcom/braintreepayments/api/Authorization;Ljava/lang/Exception;)V", "GetOnAuthorizationResult_Lcom_braintreepayments_api_Authorization_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IAuthorizationCallbackInvoker, BraintreeAndroid.Maui")]
		void OnAuthorizationResult (global::Com.Braintreepayments.Api.Authorization? authorization, global::Java.Lang.Exception? error);

	}

	[global::Android.Runtime.Register ("com/braintreepayments/api/CardTokenizeCallback", "", "Com.Braintreepayments.Api.ICardTokenizeCallbackInvoker")]
	public interface ICardTokenizeCallback : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.Register ("onResult", "(Lcom/braintreepayments/api/CardNonce;Ljava/lang/Exception;)V", "GetOnResult_Lcom_braintreepayments_api_CardNonce_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.ICardTokenizeCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (global::Com.Braintreepayments.Api.CardNonce? p0, global::Java.Lang.Exception? p1);

	}

	[global::Android.Runtime.Register ("com/braintreepayments/api/ClientTokenCallback", "", "Com.Braintreepayments.Api.IClientTokenCallbackInvoker")]
	public interface IClientTokenCallback : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Client token delivery is split into two methods instead of one method with a paired
		/// result and error: OnFailure receives only the exception.
		/// </summary>
		[global::Android.Runtime.Register ("onFailure", "(Ljava/lang/Exception;)V", "GetOnFailure_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IClientTokenCallbackInvoker, BraintreeAndroid.Maui")]
		void OnFailure (global::Java.Lang.Exception? error);

		/// <summary>
		/// The token arrives as a java.lang.String, which is marshalled to a C# string and may be
		/// null.
		/// </summary>
		[global::Android.Runtime.Register ("onSuccess", "(Ljava/lang/String;)V", "GetOnSuccess_Ljava_lang_String_Handler:Com.Braintreepayments.Api.IClientTokenCallbackInvoker, BraintreeAndroid.Maui")]
		void OnSuccess (string? clientToken);

	}

	/// <summary>
	/// A provider is given an IClientTokenCallback instead of returning a value, so the token can
	/// be supplied later through OnSuccess or OnFailure.
	/// </summary>
	[global::Android.Runtime.Register ("com/braintreepayments/api/ClientTokenProvider", "", "Com.Braintreepayments.Api.IClientTokenProviderInvoker")]
	public interface IClientTokenProvider : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The callback argument is itself a Java-bound object, so it is marshalled across JNI like
		/// any other peer.
		/// </summary>
		[global::Android.Runtime.Register ("getClientToken", "(Lcom/braintreepayments/api/ClientTokenCallback;)V", "GetGetClientToken_Lcom_braintreepayments_api_ClientTokenCallback_Handler:Com.Braintreepayments.Api.IClientTokenProviderInvoker, BraintreeAndroid.Maui")]
		void GetClientToken (global::Com.Braintreepayments.Api.IClientTokenCallback? callback);

	}

	[global::Android.Runtime.Register ("com/braintreepayments/api/ConfigurationCallback", "", "Com.Braintreepayments.Api.IConfigurationCallbackInvoker")]
	public interface IConfigurationCallback : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.Register ("onResult", "(Lcom/braintreepayments/api/Configuration;Ljava/lang/Exception;)V", "GetOnResult_Lcom_braintreepayments_api_Configuration_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IConfigurationCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (global::Com.Braintreepayments.Api.Configuration? configuration, global::Java.Lang.Exception? error);

	}

	[global::Android.Runtime.Register ("com/braintreepayments/api/DataCollectorCallback", "", "Com.Braintreepayments.Api.IDataCollectorCallbackInvoker")]
	public interface IDataCollectorCallback : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.Register ("onResult", "(Ljava/lang/String;Ljava/lang/Exception;)V", "GetOnResult_Ljava_lang_String_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IDataCollectorCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (string? p0, global::Java.Lang.Exception? p1);

	}

	/// <summary>
	/// This is the only callback in this document whose result is a primitive value.
	/// </summary>
	[global::Android.Runtime.Register ("com/braintreepayments/api/GooglePayIsReadyToPayCallback", "", "Com.Braintreepayments.Api.IGooglePayIsReadyToPayCallbackInvoker")]
	public interface IGooglePayIsReadyToPayCallback : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The "Z" in the JNI signature is the Java boolean type, marshalled to C# bool, so the
		/// result cannot be null here; only the Exception parameter is nullable.
		/// </summary>
		[global::Android.Runtime.Register ("onResult", "(ZLjava/lang/Exception;)V", "GetOnResult_ZLjava_lang_Exception_Handler:Com.Braintreepayments.Api.IGooglePayIsReadyToPayCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (bool p0, global::Java.Lang.Exception? p1);

	}

	/// <summary>
	/// Listeners split success and failure into separate methods, as IClientTokenCallback does.
	/// Each success method takes a nonce and each failure method takes an exception.
	/// </summary>
	[global::Android.Runtime.Register ("com/braintreepayments/api/GooglePayListener", "", "Com.Braintreepayments.Api.IGooglePayListenerInvoker")]
	public interface IGooglePayListener : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.Register ("onGooglePayFailure", "(Ljava/lang/Exception;)V", "GetOnGooglePayFailure_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IGooglePayListenerInvoker, BraintreeAndroid.Maui")]
		void OnGooglePayFailure (global::Java.Lang.Exception? p0);

		[global::Android.Runtime.Register ("onGooglePaySuccess", "(Lcom/braintreepayments/api/PaymentMethodNonce;)V", "GetOnGooglePaySuccess_Lcom_braintreepayments_api_PaymentMethodNonce_Handler:Com.Braintreepayments.Api.IGooglePayListenerInvoker, BraintreeAndroid.Maui")]
		void OnGooglePaySuccess (global::Com.Braintreepayments.Api.PaymentMethodNonce? p0);

	}

	[global::Android.Runtime.Register ("com/braintreepayments/api/GooglePayOnActivityResultCallback", "", "Com.Braintreepayments.Api.IGooglePayOnActivityResultCallbackInvoker")]
	public interface IGooglePayOnActivityResultCallback : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.Register ("onResult", "(Lcom/braintreepayments/api/PaymentMethodNonce;Ljava/lang/Exception;)V", "GetOnResult_Lcom_braintreepayments_api_PaymentMethodNonce_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IGooglePayOnActivityResultCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (global::Com.Braintreepayments.Api.PaymentMethodNonce? p0, global::Java.Lang.Exception? p1);

	}

	[global::Android.Runtime.Register ("com/braintreepayments/api/GooglePayRequestPaymentCallback", "", "Com.Braintreepayments.Api.IGooglePayRequestPaymentCallbackInvoker")]
	public interface IGooglePayRequestPaymentCallback : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The signature carries only an Exception, so no result object is passed back here.
		/// </summary>
		[global::Android.Runtime.Register ("onResult", "(Ljava/lang/Exception;)V", "GetOnResult_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IGooglePayRequestPaymentCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (global::Java.Lang.Exception? p0);

	}

	[global::Android.Runtime.Register ("com/braintreepayments/api/HttpResponseCallback", "", "Com.Braintreepayments.Api.IHttpResponseCallbackInvoker")]
	public interface IHttpResponseCallback : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.Register ("onResult", "(Ljava/lang/String;Ljava/lang/Exception;)V", "GetOnResult_Ljava_lang_String_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IHttpResponseCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (string? responseBody, global::Java.Lang.Exception? httpError);

	}

	[global::Android.Runtime.Register ("com/braintreepayments/api/LocalPaymentBrowserSwitchResultCallback", "", "Com.Braintreepayments.Api.ILocalPaymentBrowserSwitchResultCallbackInvoker")]
	public interface ILocalPaymentBrowserSwitchResultCallback : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.Register ("onResult", "(Lcom/braintreepayments/api/LocalPaymentNonce;Ljava/lang/Exception;)V", "GetOnResult_Lcom_braintreepayments_api_LocalPaymentNonce_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.ILocalPaymentBrowserSwitchResultCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (global::Com.Braintreepayments.Api.LocalPaymentNonce? p0, global::Java.Lang.Exception? p1);

	}

	[global::Android.Runtime.Register ("com/braintreepayments/api/LocalPaymentListener", "", "Com.Braintreepayments.Api.ILocalPaymentListenerInvoker")]
	public interface ILocalPaymentListener : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.Register ("onLocalPaymentFailure", "(Ljava/lang/Exception;)V", "GetOnLocalPaymentFailure_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.ILocalPaymentListenerInvoker, BraintreeAndroid.Maui")]
		void OnLocalPaymentFailure (global::Java.Lang.Exception? p0);

		[global::Android.Runtime.Register ("onLocalPaymentSuccess", "(Lcom/braintreepayments/api/LocalPaymentNonce;)V", "GetOnLocalPaymentSuccess_Lcom_braintreepayments_api_LocalPaymentNonce_Handler:Com.Braintreepayments.Api.ILocalPaymentListenerInvoker, BraintreeAndroid.Maui")]
		void OnLocalPaymentSuccess (global::Com.Braintreepayments.Api.LocalPaymentNonce? p0);

	}

	[global::Android.Runtime.Register ("com/braintreepayments/api/LocalPaymentStartCallback", "", "Com.Braintreepayments.Api.ILocalPaymentStartCallbackInvoker")]
	public interface ILocalPaymentStartCallback : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.Register ("onResult", "(Lcom/braintreepayments/api/LocalPaymentResult;Ljava/lang/Exception;)V", "GetOnResult_Lcom_braintreepayments_api_LocalPaymentResult_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.ILocalPaymentStartCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (global::Com.Braintreepayments.Api.LocalPaymentResult? p0, global::Java.Lang.Exception? p1);

	}

	[global::Android.Runtime.Register ("com/braintreepayments/api/PayPalBrowserSwitchResultCallback", "", "Com.Braintreepayments.Api.IPayPalBrowserSwitchResultCallbackInvoker")]
	public interface IPayPalBrowserSwitchResultCallback : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.Register ("onResult", "(Lcom/braintreepayments/api/PayPalAccountNonce;Ljava/lang/Exception;)V", "GetOnResult_Lcom_braintreepayments_api_PayPalAccountNonce_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IPayPalBrowserSwitchResultCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (global::Com.Braintreepayments.Api.PayPalAccountNonce? p0, global::Java.Lang.Exception? p1);

	}

	[global::Android.Runtime.Register ("com/braintreepayments/api/PayPalDataCollectorCallback", "", "Com.Braintreepayments.Api.IPayPalDataCollectorCallbackInvoker")]
	public interface IPayPalDataCollectorCallback : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.Register ("onResult", "(Ljava/lang/String;Ljava/lang/Exception;)V", "GetOnResult_Ljava_lang_String_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IPayPalDataCollectorCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (string? p0, global::Java.Lang.Exception? p1);

	}

	[global::Android.Runtime.Register ("com/braintreepayments/api/PayPalFlowStartedCallback", "", "Com.Braintreepayments.Api.IPayPalFlowStartedCallbackInvoker")]
	public interface IPayPalFlowStartedCallback : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.Register ("onResult", "(Ljava/lang/Exception;)V", "GetOnResult_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IPayPalFlowStartedCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (global::Java.Lang.Exception? p0);

	}

	[global::Android.Runtime.Register ("com/braintreepayments/api/PayPalListener", "", "Com.Braintreepayments.Api.IPayPalListenerInvoker")]
	public interface IPayPalListener : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.Register ("onPayPalFailure", "(Ljava/lang/Exception;)V", "GetOnPayPalFailure_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IPayPalListenerInvoker, BraintreeAndroid.Maui")]
		void OnPayPalFailure (global::Java.Lang.Exception? p0);

		[global::Android.Runtime.Register ("onPayPalSuccess", "(Lcom/braintreepayments/api/PayPalAccountNonce;)V", "GetOnPayPalSuccess_Lcom_braintreepayments_api_PayPalAccountNonce_Handler:Com.Braintreepayments.Api.IPayPalListenerInvoker, BraintreeAndroid.Maui")]
		void OnPayPalSuccess (global::Com.Braintreepayments.Api.PayPalAccountNonce? p0);

	}

	/// <summary>
	/// This mirrors a Java annotation that lists allowed string values, so it derives from
	/// IAnnotation and holds constants instead of methods; an intent is passed around as one of
	/// these plain strings.
	/// </summary>
	[global::Android.Runtime.Register ("com/braintreepayments/api/PayPalPaymentIntent", "", "Com.Braintreepayments.Api.IPayPalPaymentIntentInvoker")]
	public interface IPayPalPaymentIntent : global::Java.Lang.Annotation.IAnnotation {

		/// <summary>
		/// Each value is the lowercase form of its Java field name, for example the SALE field maps
		/// to "sale". Because these are const strings, they are copied into calling assemblies when
		/// those compile.
		/// </summary>
		[global::Android.Runtime.Register ("AUTHORIZE")]
		public const string Authorize = "authorize";

		[global::Android.Runtime.Register ("ORDER")]
		public const string Order = "order";

		[global::Android.Runtime.Register ("SALE")]
		public const string Sale = "sale";
	}

	[global::Android.Runtime.Register ("com/braintreepayments/api/SEPADirectDebitListener", "", "Com.Braintreepayments.Api.ISEPADirectDebitListenerInvoker")]
	public interface ISEPADirectDebitListener : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.Register ("onSEPADirectDebitFailure", "(Ljava/lang/Exception;)V", "GetOnSEPADirectDebitFailure_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.ISEPADirectDebitListenerInvoker, BraintreeAndroid.Maui")]
		void OnSEPADirectDebitFailure (global::Java.Lang.Exception? p0);

		[global::Android.Runtime.Register ("onSEPADirectDebitSuccess", "(Lcom/braintreepayments/api/SEPADirectDebitNonce;)V", "GetOnSEPADirectDebitSuccess_Lcom_braintreepayments_api_SEPADirectDebitNonce_Handler:Com.Braintreepayments.Api.ISEPADirectDebitListenerInvoker, BraintreeAndroid.Maui")]
		void OnSEPADirectDebitSuccess (global::Com.Braintreepayments.Api.SEPADirectDebitNonce? p0);

	}

	[global::Android.Runtime.Register ("com/braintreepayments/api/ThreeDSecureListener", "", "Com.Braintreepayments.Api.IThreeDSecureListenerInvoker")]
	public interface IThreeDSecureListener : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.Register ("onThreeDSecureFailure", "(Ljava/lang/Exception;)V", "GetOnThreeDSecureFailure_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IThreeDSecureListenerInvoker, BraintreeAndroid.Maui")]
		void OnThreeDSecureFailure (global::Java.Lang.Exception? p0);

		[global::Android.Runtime.Register ("onThreeDSecureSuccess", "(Lcom/braintreepayments/api/ThreeDSecureResult;)V", "GetOnThreeDSecureSuccess_Lcom_braintreepayments_api_ThreeDSecureResult_Handler:Com.Braintreepayments.Api.IThreeDSecureListenerInvoker, BraintreeAndroid.Maui")]
		void OnThreeDSecureSuccess (global::Com.Braintreepayments.Api.ThreeDSecureResult? p0);

	}

	[global::Android.Runtime.Register ("com/braintreepayments/api/ThreeDSecurePrepareLookupCallback", "", "Com.Braintreepayments.Api.IThreeDSecurePrepareLookupCallbackInvoker")]
	public interface IThreeDSecurePrepareLookupCallback : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The JNI signature fixes the order as request, string and exception, so p0, p1 and p2
		/// follow that order. All three may be null.
		/// </summary>
		[global::Android.Runtime.Register ("onResult", "(Lcom/braintreepayments/api/ThreeDSecureRequest;Ljava/lang/String;Ljava/lang/Exception;)V", "GetOnResult_Lcom_braintreepayments_api_ThreeDSecureRequest_Ljava_lang_String_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IThreeDSecurePrepareLookupCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (global::Com.Braintreepayments.Api.ThreeDSecureRequest? p0, string? p1, global::Java.Lang.Exception? p2);

	}
}
