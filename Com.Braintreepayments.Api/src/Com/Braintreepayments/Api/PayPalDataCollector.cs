/*
 * Exposes the Java class com/braintreepayments/api/PayPalDataCollector to managed code. The
 * constructor and the three CollectDeviceData overloads turn their managed arguments into JNI
 * handles and call the matching Java member through the shared static _members table. Each
 * overload's Register attribute names a static Get...Handler connector, which the Java side can
 * use to call back into managed code. That connector lazily builds and caches a delegate to an n_
 * bridge method, and the bridge rewraps the raw handles and calls the virtual managed overload, so
 * a managed override can be reached from Java. Every overload returns void, and the callback
 * handle is only passed on to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PayPalDataCollector']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/PayPalDataCollector", DoNotGenerateAcw=true)]
	public class PayPalDataCollector : global::Java.Lang.Object {
		/// <summary>
		/// Per-type JNI lookup table keyed by the Java class name; all instance calls, constructor
		/// calls and the class handle below go through this one static instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/PayPalDataCollector", typeof (PayPalDataCollector));

		/// <summary>
		/// Hides the base class_ref with this type's own Java class handle, taken from the peer
		/// type held in _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands _members to the base Java.Lang.Object so that its own JNI calls resolve members
		/// against this Java class rather than a base class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2111:RUC", Justification="It is not possible to trim Java Object constructors.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}
		/// <summary>
		/// Reports this class's Java class handle and managed type to the base Java.Lang.Object;
		/// both come from _members, so they stay in step with the Register attribute.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2111:RUC", Justification="It is not possible to trim Java Object constructors.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override unsafe IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2111:RUC", Justification="It is not possible to trim Java Object constructors.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override unsafe global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a new Java object; transfer says
		/// whether this peer takes over that reference or leaves it with the caller.
		/// </summary>
		protected PayPalDataCollector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PayPalDataCollector']/constructor[@name='PayPalDataCollector' and count(parameter)=1 and parameter[1][@type='com.braintreepayments.api.BraintreeClient']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/braintreepayments/api/BraintreeClient;)V", "")]
		public unsafe PayPalDataCollector (global::Com.Braintreepayments.Api.BraintreeClient? braintreeClient)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, a Java object already backs this peer, so no second Java
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One JNI argument slot on the stack; a null braintreeClient is sent as
				// IntPtr.Zero, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((braintreeClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) braintreeClient).Handle);
				// Starts creating the Java object for GetType(), so a managed subclass gets its
				// own Java type rather than the base class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/braintreepayments/api/BraintreeClient;)V", GetType (), __args);
				// The handle must be attached to this peer before FinishCreateInstance runs,
				// because that call takes this as its target; TransferLocalRef lets the peer take
				// over the local reference returned by the start call.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/braintreepayments/api/BraintreeClient;)V", this, __args);
			} finally {
				// Keeps the managed braintreeClient wrapper reachable until the Java constructor
				// has returned, so its handle stays valid for the whole call.
				global::System.GC.KeepAlive (braintreeClient);
			}
		}

#pragma warning disable CS0618
		/// <summary>
		/// Cached delegate for the Java-to-managed bridge of the two-argument overload; it stays
		/// null until the connector below is first asked for it.
		/// </summary>
		static Delegate? cb_collectDeviceData_Landroid_content_Context_Lcom_braintreepayments_api_PayPalDataCollectorCallback_;
#pragma warning restore CS0618
#pragma warning disable CS0618, CA1422 // API is deprecated in .NET 5.0
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2070:RUC", Justification="JNI runtime provides necessary type information.")]
		[Obsolete]
		static Delegate GetCollectDeviceData_Landroid_content_Context_Lcom_braintreepayments_api_PayPalDataCollectorCallback_Handler ()
		{
			// Built only on first request and reused after that, so every Java call of this
			// overload shares one delegate instance.
			if (cb_collectDeviceData_Landroid_content_Context_Lcom_braintreepayments_api_PayPalDataCollectorCallback_ == null)
				cb_collectDeviceData_Landroid_content_Context_Lcom_braintreepayments_api_PayPalDataCollectorCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_CollectDeviceData_Landroid_content_Context_Lcom_braintreepayments_api_PayPalDataCollectorCallback_);
			return cb_collectDeviceData_Landroid_content_Context_Lcom_braintreepayments_api_PayPalDataCollectorCallback_;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2037:RUC", Justification="The bridge method is explicitly being kept.")]
		[Obsolete]
		static void n_CollectDeviceData_Landroid_content_Context_Lcom_braintreepayments_api_PayPalDataCollectorCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native__callback)
		{
			// DoNotTransfer is used because the incoming references belong to the Java caller's
			// frame; the wrappers must not release them.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalDataCollector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			var _callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IPayPalDataCollectorCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual managed method, so a managed subclass override runs when Java
			// invokes collectDeviceData with this signature.
			__this.CollectDeviceData (context, _callback);
		}
#pragma warning restore CS0618, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PayPalDataCollector']/method[@name='collectDeviceData' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.braintreepayments.api.PayPalDataCollectorCallback']]"
		[Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("collectDeviceData", "(Landroid/content/Context;Lcom/braintreepayments/api/PayPalDataCollectorCallback;)V", "GetCollectDeviceData_Landroid_content_Context_Lcom_braintreepayments_api_PayPalDataCollectorCallback_Handler")]
		public virtual unsafe void CollectDeviceData (global::Android.Content.Context? context, global::Com.Braintreepayments.Api.IPayPalDataCollectorCallback? callback)
		{
			try {
				// Two argument slots; a null context or callback becomes IntPtr.Zero and reaches
				// Java as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// A virtual Java call, so an override in a Java subclass of the target object is
				// the one that runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("collectDeviceData.(Landroid/content/Context;Lcom/braintreepayments/api/PayPalDataCollectorCallback;)V", this, __args);
			} finally {
				// Both wrappers are kept alive until Java has returned, so their handles cannot be
				// collected mid-call.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

#pragma warning disable CS0618
		/// <summary>
		/// Delegate cache for the request-based overload, which is the only CollectDeviceData
		/// overload here not marked Obsolete.
		/// </summary>
		static Delegate? cb_collectDeviceData_Landroid_content_Context_Lcom_braintreepayments_api_PayPalDataCollectorRequest_Lcom_braintreepayments_api_PayPalDataCollectorCallback_;
#pragma warning restore CS0618
#pragma warning disable CS0618, CA1422 // API is deprecated in .NET 5.0
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2070:RUC", Justification="JNI runtime provides necessary type information.")]
		static Delegate GetCollectDeviceData_Landroid_content_Context_Lcom_braintreepayments_api_PayPalDataCollectorRequest_Lcom_braintreepayments_api_PayPalDataCollectorCallback_Handler ()
		{
			// Same lazy caching as the other connectors, with a five-pointer marshal signature for
			// env, this, context, request and callback.
			if (cb_collectDeviceData_Landroid_content_Context_Lcom_braintreepayments_api_PayPalDataCollectorRequest_Lcom_braintreepayments_api_PayPalDataCollectorCallback_ == null)
				cb_collectDeviceData_Landroid_content_Context_Lcom_braintreepayments_api_PayPalDataCollectorRequest_Lcom_braintreepayments_api_PayPalDataCollectorCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_CollectDeviceData_Landroid_content_Context_Lcom_braintreepayments_api_PayPalDataCollectorRequest_Lcom_braintreepayments_api_PayPalDataCollectorCallback_);
			return cb_collectDeviceData_Landroid_content_Context_Lcom_braintreepayments_api_PayPalDataCollectorRequest_Lcom_braintreepayments_api_PayPalDataCollectorCallback_;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2037:RUC", Justification="The bridge method is explicitly being kept.")]
		static void n_CollectDeviceData_Landroid_content_Context_Lcom_braintreepayments_api_PayPalDataCollectorRequest_Lcom_braintreepayments_api_PayPalDataCollectorCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_payPalDataCollectorRequest, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalDataCollector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			// The request arrives as a Java object handle and is rewrapped as a
			// PayPalDataCollectorRequest peer without taking ownership.
			var payPalDataCollectorRequest = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalDataCollectorRequest> (native_payPalDataCollectorRequest, JniHandleOwnership.DoNotTransfer)!;
			var _callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IPayPalDataCollectorCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			__this.CollectDeviceData (context, payPalDataCollectorRequest, _callback);
		}
#pragma warning restore CS0618, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PayPalDataCollector']/method[@name='collectDeviceData' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.braintreepayments.api.PayPalDataCollectorRequest'] and parameter[3][@type='com.braintreepayments.api.PayPalDataCollectorCallback']]"
		[global::Android.Runtime.Register ("collectDeviceData", "(Landroid/content/Context;Lcom/braintreepayments/api/PayPalDataCollectorRequest;Lcom/braintreepayments/api/PayPalDataCollectorCallback;)V", "GetCollectDeviceData_Landroid_content_Context_Lcom_braintreepayments_api_PayPalDataCollectorRequest_Lcom_braintreepayments_api_PayPalDataCollectorCallback_Handler")]
		public virtual unsafe void CollectDeviceData (global::Android.Content.Context? context, global::Com.Braintreepayments.Api.PayPalDataCollectorRequest? payPalDataCollectorRequest, global::Com.Braintreepayments.Api.IPayPalDataCollectorCallback? callback)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The request is sent by its handle, so the Java side reads the values stored in
				// that Java object.
				__args [1] = new JniArgumentValue ((payPalDataCollectorRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) payPalDataCollectorRequest).Handle);
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// The JNI signature string must match the Register attribute exactly, or the
				// method lookup in _members fails.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("collectDeviceData.(Landroid/content/Context;Lcom/braintreepayments/api/PayPalDataCollectorRequest;Lcom/braintreepayments/api/PayPalDataCollectorCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (payPalDataCollectorRequest);
				global::System.GC.KeepAlive (callback);
			}
		}

#pragma warning disable CS0618
		/// <summary>
		/// Delegate cache for the overload that takes the correlation id as a plain string instead
		/// of a request object.
		/// </summary>
		static Delegate? cb_collectDeviceData_Landroid_content_Context_Ljava_lang_String_Lcom_braintreepayments_api_PayPalDataCollectorCallback_;
#pragma warning restore CS0618
#pragma warning disable CS0618, CA1422 // API is deprecated in .NET 5.0
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2070:RUC", Justification="JNI runtime provides necessary type information.")]
		[Obsolete]
		static Delegate GetCollectDeviceData_Landroid_content_Context_Ljava_lang_String_Lcom_braintreepayments_api_PayPalDataCollectorCallback_Handler ()
		{
			if (cb_collectDeviceData_Landroid_content_Context_Ljava_lang_String_Lcom_braintreepayments_api_PayPalDataCollectorCallback_ == null)
				cb_collectDeviceData_Landroid_content_Context_Ljava_lang_String_Lcom_braintreepayments_api_PayPalDataCollectorCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_CollectDeviceData_Landroid_content_Context_Ljava_lang_String_Lcom_braintreepayments_api_PayPalDataCollectorCallback_);
			return cb_collectDeviceData_Landroid_content_Context_Ljava_lang_String_Lcom_braintreepayments_api_PayPalDataCollectorCallback_;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2037:RUC", Justification="The bridge method is explicitly being kept.")]
		[Obsolete]
		static void n_CollectDeviceData_Landroid_content_Context_Ljava_lang_String_Lcom_braintreepayments_api_PayPalDataCollectorCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_riskCorrelationId, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalDataCollector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			// The Java string is copied into a managed string; DoNotTransfer leaves the caller's
			// local reference in place.
			var riskCorrelationId = JNIEnv.GetString (native_riskCorrelationId, JniHandleOwnership.DoNotTransfer)!;
			var _callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IPayPalDataCollectorCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			__this.CollectDeviceData (context, riskCorrelationId, _callback);
		}
#pragma warning restore CS0618, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PayPalDataCollector']/method[@name='collectDeviceData' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.braintreepayments.api.PayPalDataCollectorCallback']]"
		[Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("collectDeviceData", "(Landroid/content/Context;Ljava/lang/String;Lcom/braintreepayments/api/PayPalDataCollectorCallback;)V", "GetCollectDeviceData_Landroid_content_Context_Ljava_lang_String_Lcom_braintreepayments_api_PayPalDataCollectorCallback_Handler")]
		public virtual unsafe void CollectDeviceData (global::Android.Content.Context? context, string? riskCorrelationId, global::Com.Braintreepayments.Api.IPayPalDataCollectorCallback? callback)
		{
			// Creates a Java string holding riskCorrelationId as a JNI local reference; it must be
			// released after the call, which the finally block does.
			IntPtr native_riskCorrelationId = JNIEnv.NewString (riskCorrelationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_riskCorrelationId);
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("collectDeviceData.(Landroid/content/Context;Ljava/lang/String;Lcom/braintreepayments/api/PayPalDataCollectorCallback;)V", this, __args);
			} finally {
				// Deletes the local string reference even if the Java call throws, so repeated
				// calls do not pile up local references.
				JNIEnv.DeleteLocalRef (native_riskCorrelationId);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}
	}
}
