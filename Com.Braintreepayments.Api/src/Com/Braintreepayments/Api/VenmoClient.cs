/*
 * Wraps the Java VenmoClient so managed code can call it through JNI, and lets Java call back into
 * managed overrides of the same methods. Each public method packs its arguments into a
 * stack-allocated JniArgumentValue array, with a zero handle (Java null) for any null argument. It
 * then calls the Java method through the shared _members table, using an id string that joins the
 * Java name and its JNI signature. Each static n_ method runs the other way: it turns raw JNI
 * handles back into managed wrappers and calls the matching virtual method. Each Get...Handler
 * method builds that n_ method's delegate once and caches it in a static field. Every instance
 * shares _members and those cached delegates, and an instance works only after its Java peer
 * handle is set, either by a constructor or by the runtime.
 */
namespace Com.Braintreepayments.Api;

using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Java.Lang;
using AndroidX.Fragment.App;

[global::Android.Runtime.Register ("com/braintreepayments/api/VenmoClient", DoNotGenerateAcw=true)]
public partial class VenmoClient : global::Java.Lang.Object {

	/// <summary>
	/// Lookup table for the Java class with this exact name, paired with this managed type. Every
	/// instance and every call below shares it to find and cache Java class and method IDs, so the
	/// class string must match the Java class or every lookup fails.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/VenmoClient", typeof (VenmoClient));

	/// <summary>
	/// Raw JNI handle of the Java class object. It is read from the shared _members table, not from
	/// any one instance, so it is the same for every VenmoClient.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Hands the base Java.Lang.Object this class's member table, so JNI calls the base makes on
	/// this instance resolve against the VenmoClient Java class.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Reports the Java class handle this wrapper was declared for; together with ThresholdType, it
	/// lets the base class tell an instance of exactly VenmoClient from a managed subclass.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Returns the managed type stored in _members, which is VenmoClient itself, not the runtime
	/// type of a subclass instance.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps a Java object that already exists instead of creating one. The ownership argument says
	/// whether this wrapper takes over the given JNI reference or leaves it with the caller.
	/// </summary>
	protected VenmoClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Creates a new Java VenmoClient from a Fragment and a BraintreeClient. The base call gets
	/// IntPtr.Zero with DoNotTransfer, so the handle starts unset and the body can build the Java
	/// object itself.
	/// </summary>
	[global::Android.Runtime.Register (".ctor", "(Landroidx/fragment/app/Fragment;Lcom/braintreepayments/api/BraintreeClient;)V", "")]
	public unsafe VenmoClient (global::AndroidX.Fragment.App.Fragment? fragment, global::Com.Braintreepayments.Api.BraintreeClient? braintreeClient) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// JNI constructor signature: two object references written as L...; entries, then V for
		// the void return that every Java constructor has. It must match a Java constructor
		// exactly, or the lookup fails.
		const string __id = "(Landroidx/fragment/app/Fragment;Lcom/braintreepayments/api/BraintreeClient;)V";

		// A handle that is already set means the Java side created this object first and the
		// runtime is attaching a managed peer to it. Creating a second Java instance here would
		// orphan that peer, so the constructor returns at once.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		try {
			// One slot per constructor argument, in the same order as the signature. The
			// stackalloc buffer lives only for this call, which is why the handles must stay valid
			// until the finally block.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null fragment becomes a zero handle, which Java receives as null; nothing on the
			// managed side rejects it.
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) fragment) == null ? IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
			__args [1] = new JniArgumentValue ((braintreeClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) braintreeClient).Handle);
			// Allocates the Java object for the runtime type of this, so a managed subclass gets
			// its own matching Java type. The Java constructor has not run yet at this point.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// TransferLocalRef makes this wrapper own the returned local reference; the base keeps
			// its own lasting reference and releases the local one.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor only after the handle is set, so any call from that
			// constructor back into managed code can already find this peer.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		} finally {
			// Keeps both argument wrappers reachable until the Java call returns, so a finalizer
			// cannot release the handles copied into __args while Java still reads them.
			global::System.GC.KeepAlive (fragment);
			global::System.GC.KeepAlive (braintreeClient);
		}
	}

	/// <summary>
	/// Same steps as the Fragment constructor, except the Java object is bound to a
	/// FragmentActivity; the two overloads differ only in the first entry of the JNI signature.
	/// </summary>
	[global::Android.Runtime.Register (".ctor", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/BraintreeClient;)V", "")]
	public unsafe VenmoClient (global::AndroidX.Fragment.App.FragmentActivity? activity, global::Com.Braintreepayments.Api.BraintreeClient? braintreeClient) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		const string __id = "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/BraintreeClient;)V";

		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// The activity is cast to Java.Lang.Object only to reach its Handle; null again
			// becomes a zero handle.
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) activity) == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			__args [1] = new JniArgumentValue ((braintreeClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) braintreeClient).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (activity);
			global::System.GC.KeepAlive (braintreeClient);
		}
	}

	/// <summary>
	/// Deprecated overload that builds the Java object from a BraintreeClient alone, so the
	/// argument array has a single slot and no fragment or activity is passed.
	/// </summary>
	[global::System.Obsolete ("deprecated")]
	[global::Android.Runtime.Register (".ctor", "(Lcom/braintreepayments/api/BraintreeClient;)V", "")]
	public unsafe VenmoClient (global::Com.Braintreepayments.Api.BraintreeClient? braintreeClient) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		const string __id = "(Lcom/braintreepayments/api/BraintreeClient;)V";

		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		try {
			// One slot, matching the one-parameter signature in __id.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((braintreeClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) braintreeClient).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (braintreeClient);
		}
	}

	/// <summary>
	/// Cached delegate that lets Java reach the two-argument TokenizeVenmoAccount on a managed
	/// subclass. It stays null until the handler below first runs, and is then reused.
	/// </summary>
	static Delegate? cb_tokenizeVenmoAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_VenmoRequest_;
#pragma warning disable 0169
	/// <summary>
	/// The Register attribute on TokenizeVenmoAccount names this method. The runtime calls it when
	/// binding the Java native method for a managed override, and it returns the cached delegate
	/// after the first call.
	/// </summary>
	static Delegate GetTokenizeVenmoAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_VenmoRequest_Handler ()
	{
		// JNINativeWrapper.CreateDelegate wraps the n_ method so a managed exception thrown during
		// the callback is handled at the JNI boundary instead of unwinding through Java frames.
		if (cb_tokenizeVenmoAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_VenmoRequest_ == null)
			cb_tokenizeVenmoAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_VenmoRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_TokenizeVenmoAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_VenmoRequest_);
		return cb_tokenizeVenmoAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_VenmoRequest_;
	}

	/// <summary>
	/// Entry point from Java. The parameters are jnienv and the receiver first, as in every JNI
	/// instance call, then one handle per Java parameter in signature order.
	/// </summary>
	static void n_TokenizeVenmoAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_VenmoRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_request)
	{
		// DoNotTransfer is used because these references belong to the JNI call frame and the
		// wrappers must not delete them. For native__this, GetObject yields the managed peer, so
		// the call below reaches the subclass override.
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.VenmoClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer)!;
		var request = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.VenmoRequest> (native_request, JniHandleOwnership.DoNotTransfer)!;
		// The virtual call here is what routes a Java-side call into the managed override.
		__this.TokenizeVenmoAccount (activity, request);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='VenmoClient']/method[@name='tokenizeVenmoAccount' and count(parameter)=2 and parameter[1][@type='androidx.fragment.app.FragmentActivity'] and parameter[2][@type='com.braintreepayments.api.VenmoRequest']]"
	[global::Android.Runtime.Register ("tokenizeVenmoAccount", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/VenmoRequest;)V", "GetTokenizeVenmoAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_VenmoRequest_Handler")]
	public unsafe virtual void TokenizeVenmoAccount (global::AndroidX.Fragment.App.FragmentActivity? activity, global::Com.Braintreepayments.Api.VenmoRequest? request)
	{
		// The Java method name and its JNI signature joined by a dot; _members resolves this to a
		// method ID once and caches it.
		const string __id = "tokenizeVenmoAccount.(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/VenmoRequest;)V";
		try {
			// Two slots, for the activity and the request, in signature order.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) activity) == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			__args [1] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
			// When this is exactly VenmoClient, the Java call is virtual. For a managed subclass,
			// the Java implementation of VenmoClient is called non-virtually, so an override that
			// calls base does not loop back through the n_ method above.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the wrappers reachable until the Java call has returned; the Java method sees
			// only the raw handles.
			global::System.GC.KeepAlive (activity);
			global::System.GC.KeepAlive (request);
		}
	}

	/// <summary>
	/// Cached delegate for the deprecated three-argument overload that also takes a tokenize
	/// callback.
	/// </summary>
	static Delegate? cb_tokenizeVenmoAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_VenmoRequest_Lcom_braintreepayments_api_VenmoTokenizeAccountCallback_;
#pragma warning disable 0169
	/// <summary>
	/// Marked Obsolete like the overload it serves, so that referring to it does not trigger
	/// deprecation warnings elsewhere.
	/// </summary>
	[Obsolete]
	static Delegate GetTokenizeVenmoAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_VenmoRequest_Lcom_braintreepayments_api_VenmoTokenizeAccountCallback_Handler ()
	{
		if (cb_tokenizeVenmoAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_VenmoRequest_Lcom_braintreepayments_api_VenmoTokenizeAccountCallback_ == null)
			cb_tokenizeVenmoAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_VenmoRequest_Lcom_braintreepayments_api_VenmoTokenizeAccountCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_TokenizeVenmoAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_VenmoRequest_Lcom_braintreepayments_api_VenmoTokenizeAccountCallback_);
		return cb_tokenizeVenmoAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_VenmoRequest_Lcom_braintreepayments_api_VenmoTokenizeAccountCallback_;
	}

	/// <summary>
	/// Unpacks the activity, the request and the callback handles, in that order, before
	/// dispatching to the managed three-argument overload.
	/// </summary>
	[Obsolete]
	static void n_TokenizeVenmoAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_VenmoRequest_Lcom_braintreepayments_api_VenmoTokenizeAccountCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_request, IntPtr native__callback)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.VenmoClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer)!;
		var request = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.VenmoRequest> (native_request, JniHandleOwnership.DoNotTransfer)!;
		// The callback comes back typed as the IVenmoTokenizeAccountCallback interface; GetObject
		// supplies a managed wrapper for whatever Java object the handle refers to.
		var callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IVenmoTokenizeAccountCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
		__this.TokenizeVenmoAccount (activity, request, callback);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='VenmoClient']/method[@name='tokenizeVenmoAccount' and count(parameter)=3 and parameter[1][@type='androidx.fragment.app.FragmentActivity'] and parameter[2][@type='com.braintreepayments.api.VenmoRequest'] and parameter[3][@type='com.braintreepayments.api.VenmoTokenizeAccountCallback']]"
	[global::System.Obsolete ("deprecated")]
	[global::Android.Runtime.Register ("tokenizeVenmoAccount", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/VenmoRequest;Lcom/braintreepayments/api/VenmoTokenizeAccountCallback;)V", "GetTokenizeVenmoAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_VenmoRequest_Lcom_braintreepayments_api_VenmoTokenizeAccountCallback_Handler")]
	public unsafe virtual void TokenizeVenmoAccount (global::AndroidX.Fragment.App.FragmentActivity? activity, global::Com.Braintreepayments.Api.VenmoRequest? request, global::Com.Braintreepayments.Api.IVenmoTokenizeAccountCallback? callback)
	{
		// Adds a third L entry for the callback type, so this id resolves to a different Java
		// method than the two-argument one at the same name.
		const string __id = "tokenizeVenmoAccount.(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/VenmoRequest;Lcom/braintreepayments/api/VenmoTokenizeAccountCallback;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) activity) == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			__args [1] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
			// The explicit cast requires the callback implementation to derive from
			// Java.Lang.Object; any other implementation of the interface throws
			// InvalidCastException here before Java is called.
			__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (activity);
			global::System.GC.KeepAlive (request);
			// All three wrappers stay reachable until the call returns, including the callback
			// that Java was handed.
			global::System.GC.KeepAlive (callback);
		}
	}

	/// <summary>
	/// Cached delegate for the clearActiveBrowserSwitchRequests callback path.
	/// </summary>
	static Delegate? cb_clearActiveBrowserSwitchRequests_Landroid_content_Context_;
#pragma warning disable 0169
	/// <summary>
	/// Builds the delegate over the n_ method once and returns the same one on later calls.
	/// </summary>
	static Delegate GetClearActiveBrowserSwitchRequests_Landroid_content_Context_Handler ()
	{
		if (cb_clearActiveBrowserSwitchRequests_Landroid_content_Context_ == null)
			cb_clearActiveBrowserSwitchRequests_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ClearActiveBrowserSwitchRequests_Landroid_content_Context_);
		return cb_clearActiveBrowserSwitchRequests_Landroid_content_Context_;
	}

	/// <summary>
	/// Converts the receiver and the Context handle, then calls the managed method with the wrapped
	/// Context.
	/// </summary>
	static void n_ClearActiveBrowserSwitchRequests_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.VenmoClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
		__this.ClearActiveBrowserSwitchRequests (context);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='VenmoClient']/method[@name='clearActiveBrowserSwitchRequests' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[global::Android.Runtime.Register ("clearActiveBrowserSwitchRequests", "(Landroid/content/Context;)V", "GetClearActiveBrowserSwitchRequests_Landroid_content_Context_Handler")]
	public unsafe virtual void ClearActiveBrowserSwitchRequests (global::Android.Content.Context? context)
	{
		// The single L entry is the Context and V marks a void return, so the wrapper below has no
		// result to convert.
		const string __id = "clearActiveBrowserSwitchRequests.(Landroid/content/Context;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) context) == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Only the context needs KeepAlive; the receiver is this, which the
			// InvokeVirtualVoidMethod call already keeps alive.
			global::System.GC.KeepAlive (context);
		}
	}

	/// <summary>
	/// Cached delegate for isReadyToPay, which takes a Context and a callback.
	/// </summary>
	static Delegate? cb_isReadyToPay_Landroid_content_Context_Lcom_braintreepayments_api_VenmoIsReadyToPayCallback_;
#pragma warning disable 0169
	/// <summary>
	/// Returns the delegate the runtime binds to the Java native isReadyToPay for managed
	/// overrides.
	/// </summary>
	static Delegate GetIsReadyToPay_Landroid_content_Context_Lcom_braintreepayments_api_VenmoIsReadyToPayCallback_Handler ()
	{
		if (cb_isReadyToPay_Landroid_content_Context_Lcom_braintreepayments_api_VenmoIsReadyToPayCallback_ == null)
			cb_isReadyToPay_Landroid_content_Context_Lcom_braintreepayments_api_VenmoIsReadyToPayCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_IsReadyToPay_Landroid_content_Context_Lcom_braintreepayments_api_VenmoIsReadyToPayCallback_);
		return cb_isReadyToPay_Landroid_content_Context_Lcom_braintreepayments_api_VenmoIsReadyToPayCallback_;
	}

	/// <summary>
	/// Unpacks the Context and the callback handles, in signature order, after the receiver.
	/// </summary>
	static void n_IsReadyToPay_Landroid_content_Context_Lcom_braintreepayments_api_VenmoIsReadyToPayCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native__callback)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.VenmoClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
		// The callback is resolved as the IVenmoIsReadyToPayCallback interface wrapper before it
		// is handed to the managed method.
		var callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IVenmoIsReadyToPayCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
		__this.IsReadyToPay (context, callback);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='VenmoClient']/method[@name='isReadyToPay' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.braintreepayments.api.VenmoIsReadyToPayCallback']]"
	[global::Android.Runtime.Register ("isReadyToPay", "(Landroid/content/Context;Lcom/braintreepayments/api/VenmoIsReadyToPayCallback;)V", "GetIsReadyToPay_Landroid_content_Context_Lcom_braintreepayments_api_VenmoIsReadyToPayCallback_Handler")]
	public unsafe virtual void IsReadyToPay (global::Android.Content.Context? context, global::Com.Braintreepayments.Api.IVenmoIsReadyToPayCallback? callback)
	{
		// The Java method returns void (V), so this wrapper returns nothing to its caller.
		const string __id = "isReadyToPay.(Landroid/content/Context;Lcom/braintreepayments/api/VenmoIsReadyToPayCallback;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) context) == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// As with every callback parameter here, a non-null callback must be a
			// Java.Lang.Object for the cast to succeed.
			__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (callback);
		}
	}

	/// <summary>
	/// Cached delegate for the one method here that returns a value to Java as a primitive.
	/// </summary>
	static Delegate? cb_isVenmoAppSwitchAvailable_Landroid_content_Context_;
#pragma warning disable 0169
	/// <summary>
	/// Builds a delegate over a bool-returning n_ method, unlike the void ones above.
	/// </summary>
	static Delegate GetIsVenmoAppSwitchAvailable_Landroid_content_Context_Handler ()
	{
		if (cb_isVenmoAppSwitchAvailable_Landroid_content_Context_ == null)
			cb_isVenmoAppSwitchAvailable_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsVenmoAppSwitchAvailable_Landroid_content_Context_);
		return cb_isVenmoAppSwitchAvailable_Landroid_content_Context_;
	}

	/// <summary>
	/// Returns the managed bool straight to Java, where it becomes the jboolean result of the
	/// native method.
	/// </summary>
	static bool n_IsVenmoAppSwitchAvailable_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.VenmoClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.IsVenmoAppSwitchAvailable (context);
		return __ret;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='VenmoClient']/method[@name='isVenmoAppSwitchAvailable' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[global::Android.Runtime.Register ("isVenmoAppSwitchAvailable", "(Landroid/content/Context;)Z", "GetIsVenmoAppSwitchAvailable_Landroid_content_Context_Handler")]
	public unsafe virtual bool IsVenmoAppSwitchAvailable (global::Android.Content.Context? context)
	{
		// Z at the end of the signature is the JNI code for boolean; it must match the Java
		// method, or the ID lookup fails.
		const string __id = "isVenmoAppSwitchAvailable.(Landroid/content/Context;)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) context) == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// InvokeVirtualBooleanMethod returns the Java boolean already converted to bool, so no
			// handle or reference needs cleanup.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		} finally {
			global::System.GC.KeepAlive (context);
		}
	}

	/// <summary>
	/// Cached delegate for onActivityResult, the only callback here with an int parameter.
	/// </summary>
	static Delegate? cb_onActivityResult_Landroid_content_Context_ILandroid_content_Intent_Lcom_braintreepayments_api_VenmoOnActivityResultCallback_;
#pragma warning disable 0169
	/// <summary>
	/// Its delegate type differs from the others because the int is passed by value between the
	/// reference parameters.
	/// </summary>
	static Delegate GetOnActivityResult_Landroid_content_Context_ILandroid_content_Intent_Lcom_braintreepayments_api_VenmoOnActivityResultCallback_Handler ()
	{
		if (cb_onActivityResult_Landroid_content_Context_ILandroid_content_Intent_Lcom_braintreepayments_api_VenmoOnActivityResultCallback_ == null)
			cb_onActivityResult_Landroid_content_Context_ILandroid_content_Intent_Lcom_braintreepayments_api_VenmoOnActivityResultCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILL_V) n_OnActivityResult_Landroid_content_Context_ILandroid_content_Intent_Lcom_braintreepayments_api_VenmoOnActivityResultCallback_);
		return cb_onActivityResult_Landroid_content_Context_ILandroid_content_Intent_Lcom_braintreepayments_api_VenmoOnActivityResultCallback_;
	}

	/// <summary>
	/// resultCode arrives as a plain int, not a handle, so it needs no GetObject conversion.
	/// </summary>
	static void n_OnActivityResult_Landroid_content_Context_ILandroid_content_Intent_Lcom_braintreepayments_api_VenmoOnActivityResultCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, int resultCode, IntPtr native_data, IntPtr native__callback)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.VenmoClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
		// The result Intent is wrapped without taking ownership, like the other reference
		// parameters.
		var data = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_data, JniHandleOwnership.DoNotTransfer)!;
		var callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IVenmoOnActivityResultCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
		__this.OnActivityResult (context, resultCode, data, callback);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='VenmoClient']/method[@name='onActivityResult' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='android.content.Intent'] and parameter[4][@type='com.braintreepayments.api.VenmoOnActivityResultCallback']]"
	[global::Android.Runtime.Register ("onActivityResult", "(Landroid/content/Context;ILandroid/content/Intent;Lcom/braintreepayments/api/VenmoOnActivityResultCallback;)V", "GetOnActivityResult_Landroid_content_Context_ILandroid_content_Intent_Lcom_braintreepayments_api_VenmoOnActivityResultCallback_Handler")]
	public unsafe virtual void OnActivityResult (global::Android.Content.Context? context, int resultCode, global::Android.Content.Intent? data, global::Com.Braintreepayments.Api.IVenmoOnActivityResultCallback? callback)
	{
		const string __id = "onActivityResult.(Landroid/content/Context;ILandroid/content/Intent;Lcom/braintreepayments/api/VenmoOnActivityResultCallback;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) context) == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// The int is copied by value; for example, a resultCode of -1 (Android's RESULT_OK)
			// goes into slot 1 as -1, with no reference and no KeepAlive needed.
			__args [1] = new JniArgumentValue (resultCode);
			__args [2] = new JniArgumentValue (((global::Java.Lang.Object?) data) == null ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
			__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			// Returns nothing; the Java method's signature ends in V.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Only the three reference arguments are kept alive; resultCode is a value and needs
			// nothing.
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (data);
			global::System.GC.KeepAlive (callback);
		}
	}

	/// <summary>
	/// Cached delegate for onBrowserSwitchResult, which takes an already parsed BrowserSwitchResult
	/// instead of an Intent.
	/// </summary>
	static Delegate? cb_onBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_VenmoOnActivityResultCallback_;
#pragma warning disable 0169
	/// <summary>
	/// Registered through the handler name on OnBrowserSwitchResult.
	/// </summary>
	static Delegate GetOnBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_VenmoOnActivityResultCallback_Handler ()
	{
		if (cb_onBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_VenmoOnActivityResultCallback_ == null)
			cb_onBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_VenmoOnActivityResultCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_VenmoOnActivityResultCallback_);
		return cb_onBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_VenmoOnActivityResultCallback_;
	}

	/// <summary>
	/// Converts the BrowserSwitchResult and callback handles and forwards both to the managed
	/// override.
	/// </summary>
	static void n_OnBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_VenmoOnActivityResultCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_browserSwitchResult, IntPtr native__callback)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.VenmoClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var browserSwitchResult = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchResult> (native_browserSwitchResult, JniHandleOwnership.DoNotTransfer)!;
		var callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IVenmoOnActivityResultCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
		__this.OnBrowserSwitchResult (browserSwitchResult, callback);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='VenmoClient']/method[@name='onBrowserSwitchResult' and count(parameter)=2 and parameter[1][@type='com.braintreepayments.api.BrowserSwitchResult'] and parameter[2][@type='com.braintreepayments.api.VenmoOnActivityResultCallback']]"
	[global::Android.Runtime.Register ("onBrowserSwitchResult", "(Lcom/braintreepayments/api/BrowserSwitchResult;Lcom/braintreepayments/api/VenmoOnActivityResultCallback;)V", "GetOnBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_VenmoOnActivityResultCallback_Handler")]
	public unsafe virtual void OnBrowserSwitchResult (global::Com.Braintreepayments.Api.BrowserSwitchResult? browserSwitchResult, global::Com.Braintreepayments.Api.IVenmoOnActivityResultCallback? callback)
	{
		// Both parameters are references, so the signature has two L entries and a void return.
		const string __id = "onBrowserSwitchResult.(Lcom/braintreepayments/api/BrowserSwitchResult;Lcom/braintreepayments/api/VenmoOnActivityResultCallback;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// BrowserSwitchResult is a class wrapper, so it is null-checked directly; a null
			// result becomes a zero handle.
			__args [0] = new JniArgumentValue (browserSwitchResult == null ? IntPtr.Zero : ((global::Java.Lang.Object) browserSwitchResult).Handle);
			__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (browserSwitchResult);
			global::System.GC.KeepAlive (callback);
		}
	}

	/// <summary>
	/// Cached delegate for parseBrowserSwitchResult, the one method here that returns an object to
	/// Java.
	/// </summary>
	static Delegate? cb_parseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_;
#pragma warning disable 0169
	/// <summary>
	/// Builds the delegate for an n_ method that returns an IntPtr handle rather than void.
	/// </summary>
	static Delegate GetParseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_Handler ()
	{
		if (cb_parseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_ == null)
			cb_parseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_ParseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_);
		return cb_parseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_;
	}

	/// <summary>
	/// Calls the managed ParseBrowserSwitchResult and hands its result back to Java as a JNI
	/// handle.
	/// </summary>
	static IntPtr n_ParseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_intent)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.VenmoClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
		var intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Braintreepayments.Api.BrowserSwitchResult? __ret = __this.ParseBrowserSwitchResult (context, intent);
		// ToLocalJniHandle gives Java a new local reference to the returned object, which the JNI
		// frame then owns; a null result becomes a zero handle, so Java gets null.
		return JNIEnv.ToLocalJniHandle (__ret);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='VenmoClient']/method[@name='parseBrowserSwitchResult' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
	[global::Android.Runtime.Register ("parseBrowserSwitchResult", "(Landroid/content/Context;Landroid/content/Intent;)Lcom/braintreepayments/api/BrowserSwitchResult;", "GetParseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_Handler")]
	public unsafe virtual global::Com.Braintreepayments.Api.BrowserSwitchResult? ParseBrowserSwitchResult (global::Android.Content.Context? context, global::Android.Content.Intent? intent)
	{
		// The signature's return type is the BrowserSwitchResult class, so the method is called as
		// an object-returning method.
		const string __id = "parseBrowserSwitchResult.(Landroid/content/Context;Landroid/content/Intent;)Lcom/braintreepayments/api/BrowserSwitchResult;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) context) == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object?) intent) == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			// Receives the Java result as a local reference that this method now owns.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef hands that local reference to the wrapper, which releases it. If
			// Java returned null, the zero handle gives a null result, which is why the return
			// type is nullable.
			return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (intent);
		}
	}

	/// <summary>
	/// Cached delegate for setListener.
	/// </summary>
	static Delegate? cb_setListener_Lcom_braintreepayments_api_VenmoListener_;
#pragma warning disable 0169
	/// <summary>
	/// Returns the delegate the runtime binds when a managed subclass overrides SetListener.
	/// </summary>
	static Delegate GetSetListener_Lcom_braintreepayments_api_VenmoListener_Handler ()
	{
		if (cb_setListener_Lcom_braintreepayments_api_VenmoListener_ == null)
			cb_setListener_Lcom_braintreepayments_api_VenmoListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetListener_Lcom_braintreepayments_api_VenmoListener_);
		return cb_setListener_Lcom_braintreepayments_api_VenmoListener_;
	}

	/// <summary>
	/// Converts the receiver and listener handles, then calls SetListener with the IVenmoListener
	/// wrapper.
	/// </summary>
	static void n_SetListener_Lcom_braintreepayments_api_VenmoListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.VenmoClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var listener = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IVenmoListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
		__this.SetListener (listener);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='VenmoClient']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.braintreepayments.api.VenmoListener']]"
	[global::Android.Runtime.Register ("setListener", "(Lcom/braintreepayments/api/VenmoListener;)V", "GetSetListener_Lcom_braintreepayments_api_VenmoListener_Handler")]
	public unsafe virtual void SetListener (global::Com.Braintreepayments.Api.IVenmoListener? listener)
	{
		// One L entry for the listener and a void return.
		const string __id = "setListener.(Lcom/braintreepayments/api/VenmoListener;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener is passed to Java as null. A non-null one must derive from
			// Java.Lang.Object, or the cast throws before the call is made.
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (listener);
		}
	}

	/// <summary>
	/// Cached delegate for showVenmoInGooglePlayStore.
	/// </summary>
	static Delegate? cb_showVenmoInGooglePlayStore_Landroidx_fragment_app_FragmentActivity_;
#pragma warning disable 0169
	/// <summary>
	/// Creates that delegate on first use and reuses it afterwards.
	/// </summary>
	static Delegate GetShowVenmoInGooglePlayStore_Landroidx_fragment_app_FragmentActivity_Handler ()
	{
		if (cb_showVenmoInGooglePlayStore_Landroidx_fragment_app_FragmentActivity_ == null)
			cb_showVenmoInGooglePlayStore_Landroidx_fragment_app_FragmentActivity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowVenmoInGooglePlayStore_Landroidx_fragment_app_FragmentActivity_);
		return cb_showVenmoInGooglePlayStore_Landroidx_fragment_app_FragmentActivity_;
	}

	/// <summary>
	/// Wraps the activity handle without taking ownership and forwards it to the managed method.
	/// </summary>
	static void n_ShowVenmoInGooglePlayStore_Landroidx_fragment_app_FragmentActivity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.VenmoClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer)!;
		__this.ShowVenmoInGooglePlayStore (activity);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='VenmoClient']/method[@name='showVenmoInGooglePlayStore' and count(parameter)=1 and parameter[1][@type='androidx.fragment.app.FragmentActivity']]"
	[global::Android.Runtime.Register ("showVenmoInGooglePlayStore", "(Landroidx/fragment/app/FragmentActivity;)V", "GetShowVenmoInGooglePlayStore_Landroidx_fragment_app_FragmentActivity_Handler")]
	public unsafe virtual void ShowVenmoInGooglePlayStore (global::AndroidX.Fragment.App.FragmentActivity? activity)
	{
		// Takes a FragmentActivity, not a plain Context, matching the signature.
		const string __id = "showVenmoInGooglePlayStore.(Landroidx/fragment/app/FragmentActivity;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) activity) == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			// Same dispatch as the other void methods: virtual for VenmoClient itself, and direct
			// to VenmoClient's Java code for a managed subclass.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (activity);
		}
	}

	/// <summary>
	/// Returns a new IVenmoListenerImplementor built with this client as its only constructor
	/// argument; each call creates a separate instance.
	/// </summary>
	IVenmoListenerImplementor __CreateIVenmoListenerImplementor ()
	{
		return new IVenmoListenerImplementor (this);
	}
}
