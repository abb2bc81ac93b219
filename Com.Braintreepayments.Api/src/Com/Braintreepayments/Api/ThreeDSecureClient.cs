/*
 * Wraps a Java ThreeDSecureClient object behind a C# class, forwarding each public constructor and
 * method across JNI to the Java object whose handle the instance holds. Each forwarding method
 * packs its arguments into a stack array of JNI values, with null sent as a zero handle. It then
 * calls the Java method named by a "name.signature" key through the shared _members table, and
 * keeps the managed arguments reachable until the call returns. Each virtual method also has a
 * reverse path made of a static delegate field, a Get...Handler method and an n_ method, which
 * turn a Java call on a managed subclass back into a call to the C# virtual method. Constructors
 * either adopt a handle that already exists or create the Java object in two steps,
 * StartCreateInstance then FinishCreateInstance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api;

/// <summary>
/// Binds this type to the Java class at this JNI path. DoNotGenerateAcw means the Java class
/// already exists, so no Java wrapper class is produced for this type itself.
/// </summary>
[Register("com/braintreepayments/api/ThreeDSecureClient", DoNotGenerateAcw=true)]
public class ThreeDSecureClient : Java.Lang.Object {
	/// <summary>
	/// JNI class reference of the bound Java class, read from _members; it is the same handle that
	/// ThresholdClass returns.
	/// </summary>
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// The base Java.Lang.Object reads this table to find the Java class and method IDs for this
	/// type, so it must return the same _members that every method below uses.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			return _members;
		}
	}

	/// <summary>
	/// Together with ThresholdType, this lets the runtime tell this binding type apart from managed
	/// subclasses of it when it resolves the Java class for a call.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Managed type recorded in _members, which is typeof(ThreeDSecureClient); an instance whose
	/// GetType() differs from it is a managed subclass.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get {
			return _members.ManagedPeerType;
		}
	}

	/// <summary>
	/// Adopts a Java object that already exists. transfer says whether the wrapper takes over the
	/// given reference or leaves it with the caller. The runtime needs this signature to build a
	/// managed peer for a Java reference, for example inside GetObject.
	/// </summary>
	protected ThreeDSecureClient (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureClient']/constructor[@name='ThreeDSecureClient' and count(parameter)=2 and parameter[1][@type='androidx.fragment.app.Fragment'] and parameter[2][@type='com.braintreepayments.api.BraintreeClient']]"
	[Register (".ctor", "(Landroidx/fragment/app/Fragment;Lcom/braintreepayments/api/BraintreeClient;)V", "")]
	public unsafe ThreeDSecureClient (global::AndroidX.Fragment.App.Fragment? fragment, global::Com.Braintreepayments.Api.BraintreeClient? braintreeClient) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// A nonzero handle means the Java object already exists and this constructor is only
		// attaching the managed peer, so creating a second Java object is skipped.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// The stack block needs no freeing and lasts until the method returns; its two slots
			// follow the parameter order of the JNI signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null managed argument becomes a zero handle, which the Java constructor receives
			// as null.
			__args [0] = new JniArgumentValue ((fragment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
			__args [1] = new JniArgumentValue ((braintreeClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) braintreeClient).Handle);
			// Allocates the Java object. GetType() is passed so that a managed subclass gets its
			// own Java wrapper class and not the plain Java class; the signature picks the Java
			// constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroidx/fragment/app/Fragment;Lcom/braintreepayments/api/BraintreeClient;)V", GetType (), __args);
			// SetHandle comes before FinishCreateInstance so that, if the Java constructor calls
			// overridden methods, the runtime can already find this managed peer. TransferLocalRef
			// hands the local reference over to the wrapper.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor with the same argument block, which completes the two-step
			// creation.
			_members.InstanceMethods.FinishCreateInstance ("(Landroidx/fragment/app/Fragment;Lcom/braintreepayments/api/BraintreeClient;)V", this, __args);
		} finally {
			// Keeps the argument wrappers reachable up to this point. Without it the collector
			// could finalize one while its raw handle is still in __args and in use by Java.
			global::System.GC.KeepAlive (fragment);
			global::System.GC.KeepAlive (braintreeClient);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureClient']/constructor[@name='ThreeDSecureClient' and count(parameter)=2 and parameter[1][@type='androidx.fragment.app.FragmentActivity'] and parameter[2][@type='com.braintreepayments.api.BraintreeClient']]"
	[Register (".ctor", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/BraintreeClient;)V", "")]
	public unsafe ThreeDSecureClient (global::AndroidX.Fragment.App.FragmentActivity activity, global::Com.Braintreepayments.Api.BraintreeClient? braintreeClient) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// Same adopt-or-create flow as the Fragment overload. activity is declared non-nullable,
		// but a null value still passes through as a zero handle.
		if (Handle != IntPtr.Zero)
			return;

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			__args [1] = new JniArgumentValue ((braintreeClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) braintreeClient).Handle);
			// The signature differs from the Fragment overload only in its first parameter type,
			// and it must match a Java constructor exactly for the lookup to find one.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/BraintreeClient;)V", GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/BraintreeClient;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (activity);
			global::System.GC.KeepAlive (braintreeClient);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureClient']/constructor[@name='ThreeDSecureClient' and count(parameter)=1 and parameter[1][@type='com.braintreepayments.api.BraintreeClient']]"
	[Obsolete ("deprecated")]
	[Register (".ctor", "(Lcom/braintreepayments/api/BraintreeClient;)V", "")]
	public unsafe ThreeDSecureClient (global::Com.Braintreepayments.Api.BraintreeClient? braintreeClient) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// Deprecated overload: only the BraintreeClient handle is sent, so the Java object is
		// built without a fragment or activity.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// A single slot, matching the one parameter in the signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((braintreeClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) braintreeClient).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/braintreepayments/api/BraintreeClient;)V", GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/braintreepayments/api/BraintreeClient;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (braintreeClient);
		}
	}

	/// <summary>
	/// Cached delegate for Java calls to the three-argument continuePerformVerification; it stays
	/// null until the handler below first runs.
	/// </summary>
	static Delegate? cb_continuePerformVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResult_;
#pragma warning disable 0169
	/// <summary>
	/// The Register attribute on ContinuePerformVerification names this handler. The runtime calls
	/// it when it registers native methods for a managed subclass, and Java then invokes the
	/// returned delegate. CreateDelegate wraps n_ so that a managed exception is handed to Java and
	/// does not escape across JNI.
	/// </summary>
	static Delegate GetContinuePerformVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResult_Handler ()
	{
		// Created once and then reused. The static field also keeps the delegate referenced, so
		// the collector cannot free a delegate that native code still calls.
		if (cb_continuePerformVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResult_ == null)
			cb_continuePerformVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ContinuePerformVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResult_);
		return cb_continuePerformVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResult_;
	}

	/// <summary>
	/// Java calls this through the delegate. jnienv and native__this identify the call, and the
	/// remaining arguments are JNI references that the Java caller owns.
	/// </summary>
	static void n_ContinuePerformVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_request, IntPtr native_result)
	{
		// DoNotTransfer because the caller owns these references. GetObject returns the managed
		// peer for each Java object, making one if needed. The trailing ! only silences nullable
		// warnings, so a null Java argument still arrives as null.
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer)!;
		var request = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureRequest> (native_request, JniHandleOwnership.DoNotTransfer)!;
		var result = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureResult> (native_result, JniHandleOwnership.DoNotTransfer)!;
		// A virtual call, so a managed override runs. If the override calls base, the public
		// method forwards back to the Java implementation.
		__this.ContinuePerformVerification (activity, request, result);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureClient']/method[@name='continuePerformVerification' and count(parameter)=3 and parameter[1][@type='androidx.fragment.app.FragmentActivity'] and parameter[2][@type='com.braintreepayments.api.ThreeDSecureRequest'] and parameter[3][@type='com.braintreepayments.api.ThreeDSecureResult']]"
	[Register ("continuePerformVerification", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/ThreeDSecureRequest;Lcom/braintreepayments/api/ThreeDSecureResult;)V", "GetContinuePerformVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResult_Handler")]
	public virtual unsafe void ContinuePerformVerification (global::AndroidX.Fragment.App.FragmentActivity activity, global::Com.Braintreepayments.Api.ThreeDSecureRequest? request, global::Com.Braintreepayments.Api.ThreeDSecureResult? result)
	{
		try {
			// Three slots in signature order: activity, request, result.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			__args [1] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
			__args [2] = new JniArgumentValue ((result == null) ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
			// The key joins the Java method name and its JNI signature with a dot. _members
			// resolves the key to a method ID on this Java class, and the call returns when the
			// Java method does. If the Java method throws, the finally block still runs.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("continuePerformVerification.(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/ThreeDSecureRequest;Lcom/braintreepayments/api/ThreeDSecureResult;)V", this, __args);
		} finally {
			// Each reference argument is kept alive until the Java call has finished with its
			// handle.
			global::System.GC.KeepAlive (activity);
			global::System.GC.KeepAlive (request);
			global::System.GC.KeepAlive (result);
		}
	}

	/// <summary>
	/// Delegate cache for the deprecated four-argument continuePerformVerification, which adds a
	/// result callback.
	/// </summary>
	static Delegate? cb_continuePerformVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResult_Lcom_braintreepayments_api_ThreeDSecureResultCallback_;
#pragma warning disable 0169
	/// <summary>
	/// Carries the same Obsolete mark as the deprecated overload it registers.
	/// </summary>
	[global::System.Obsolete]
	static Delegate GetContinuePerformVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResult_Lcom_braintreepayments_api_ThreeDSecureResultCallback_Handler ()
	{
		if (cb_continuePerformVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResult_Lcom_braintreepayments_api_ThreeDSecureResultCallback_ == null)
			cb_continuePerformVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResult_Lcom_braintreepayments_api_ThreeDSecureResultCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_ContinuePerformVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResult_Lcom_braintreepayments_api_ThreeDSecureResultCallback_);
		return cb_continuePerformVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResult_Lcom_braintreepayments_api_ThreeDSecureResultCallback_;
	}

	/// <summary>
	/// Unpacks the same three references as the three-argument path plus the callback, which
	/// GetObject resolves to a managed IThreeDSecureResultCallback.
	/// </summary>
	[global::System.Obsolete]
	static void n_ContinuePerformVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResult_Lcom_braintreepayments_api_ThreeDSecureResultCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_request, IntPtr native_result, IntPtr native__callback)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer)!;
		var request = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureRequest> (native_request, JniHandleOwnership.DoNotTransfer)!;
		var result = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureResult> (native_result, JniHandleOwnership.DoNotTransfer)!;
		var callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IThreeDSecureResultCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
		// Dispatches to the deprecated virtual overload, so a subclass override of that overload
		// receives the call.
		__this.ContinuePerformVerification (activity, request, result, callback);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureClient']/method[@name='continuePerformVerification' and count(parameter)=4 and parameter[1][@type='androidx.fragment.app.FragmentActivity'] and parameter[2][@type='com.braintreepayments.api.ThreeDSecureRequest'] and parameter[3][@type='com.braintreepayments.api.ThreeDSecureResult'] and parameter[4][@type='com.braintreepayments.api.ThreeDSecureResultCallback']]"
	[Obsolete ("deprecated")]
	[Register ("continuePerformVerification", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/ThreeDSecureRequest;Lcom/braintreepayments/api/ThreeDSecureResult;Lcom/braintreepayments/api/ThreeDSecureResultCallback;)V", "GetContinuePerformVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResult_Lcom_braintreepayments_api_ThreeDSecureResultCallback_Handler")]
	public virtual unsafe void ContinuePerformVerification (global::AndroidX.Fragment.App.FragmentActivity activity, global::Com.Braintreepayments.Api.ThreeDSecureRequest? request, global::Com.Braintreepayments.Api.ThreeDSecureResult? result, global::Com.Braintreepayments.Api.IThreeDSecureResultCallback? callback)
	{
		try {
			// Four slots, with the callback last to match the signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			__args [1] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
			__args [2] = new JniArgumentValue ((result == null) ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
			// The callback is cast to Java.Lang.Object to read its handle. By C# rules an
			// implementation that is not a Java.Lang.Object makes this cast throw
			// InvalidCastException.
			__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("continuePerformVerification.(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/ThreeDSecureRequest;Lcom/braintreepayments/api/ThreeDSecureResult;Lcom/braintreepayments/api/ThreeDSecureResultCallback;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (activity);
			global::System.GC.KeepAlive (request);
			global::System.GC.KeepAlive (result);
			// The callback joins the other arguments in being kept alive through the Java call.
			global::System.GC.KeepAlive (callback);
		}
	}

	/// <summary>
	/// Delegate cache for initializeChallengeWithLookupResponse taking an activity, a request and a
	/// lookup string.
	/// </summary>
	static Delegate? cb_initializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Ljava_lang_String_;
#pragma warning disable 0169
	/// <summary>
	/// Handler named in the Register attribute of the three-argument
	/// InitializeChallengeWithLookupResponse; it follows the same cache-then-return pattern.
	/// </summary>
	static Delegate GetInitializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Ljava_lang_String_Handler ()
	{
		if (cb_initializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Ljava_lang_String_ == null)
			cb_initializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_InitializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Ljava_lang_String_);
		return cb_initializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Ljava_lang_String_;
	}

	/// <summary>
	/// The lookup response arrives as a Java string reference, not as a managed object.
	/// </summary>
	static void n_InitializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_request, IntPtr native_lookupResponse)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer)!;
		var request = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureRequest> (native_request, JniHandleOwnership.DoNotTransfer)!;
		// JNIEnv.GetString copies the Java string into a managed string; DoNotTransfer leaves the
		// reference for the Java caller to release.
		var lookupResponse = JNIEnv.GetString (native_lookupResponse, JniHandleOwnership.DoNotTransfer)!;
		__this.InitializeChallengeWithLookupResponse (activity, request, lookupResponse);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureClient']/method[@name='initializeChallengeWithLookupResponse' and count(parameter)=3 and parameter[1][@type='androidx.fragment.app.FragmentActivity'] and parameter[2][@type='com.braintreepayments.api.ThreeDSecureRequest'] and parameter[3][@type='java.lang.String']]"
	[Register ("initializeChallengeWithLookupResponse", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/ThreeDSecureRequest;Ljava/lang/String;)V", "GetInitializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Ljava_lang_String_Handler")]
	public virtual unsafe void InitializeChallengeWithLookupResponse (global::AndroidX.Fragment.App.FragmentActivity activity, global::Com.Braintreepayments.Api.ThreeDSecureRequest? request, string? lookupResponse)
	{
		// NewString creates a Java string as a local reference that this method owns. It is
		// deleted in finally because local references use a limited JNI table, and that table is
		// not cleared while managed code keeps running.
		IntPtr native_lookupResponse = JNIEnv.NewString (lookupResponse);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			__args [1] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
			// This slot takes the raw local reference directly, while the object slots read
			// handles from managed wrappers.
			__args [2] = new JniArgumentValue (native_lookupResponse);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("initializeChallengeWithLookupResponse.(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/ThreeDSecureRequest;Ljava/lang/String;)V", this, __args);
		} finally {
			// The string is released by deleting its local reference. It needs no KeepAlive
			// because no managed wrapper owns native_lookupResponse.
			JNIEnv.DeleteLocalRef (native_lookupResponse);
			global::System.GC.KeepAlive (activity);
			global::System.GC.KeepAlive (request);
		}
	}

	/// <summary>
	/// Delegate cache for the deprecated overload that adds a result callback to the
	/// request-and-string form.
	/// </summary>
	static Delegate? cb_initializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Ljava_lang_String_Lcom_braintreepayments_api_ThreeDSecureResultCallback_;
#pragma warning disable 0169
	/// <summary>
	/// Obsolete to match the deprecated overload it serves.
	/// </summary>
	[global::System.Obsolete]
	static Delegate GetInitializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Ljava_lang_String_Lcom_braintreepayments_api_ThreeDSecureResultCallback_Handler ()
	{
		if (cb_initializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Ljava_lang_String_Lcom_braintreepayments_api_ThreeDSecureResultCallback_ == null)
			cb_initializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Ljava_lang_String_Lcom_braintreepayments_api_ThreeDSecureResultCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_InitializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Ljava_lang_String_Lcom_braintreepayments_api_ThreeDSecureResultCallback_);
		return cb_initializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Ljava_lang_String_Lcom_braintreepayments_api_ThreeDSecureResultCallback_;
	}

	/// <summary>
	/// Rebuilds four managed arguments: activity, request, the copied lookup string and the
	/// callback.
	/// </summary>
	[global::System.Obsolete]
	static void n_InitializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Ljava_lang_String_Lcom_braintreepayments_api_ThreeDSecureResultCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_request, IntPtr native_lookupResponse, IntPtr native__callback)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer)!;
		var request = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureRequest> (native_request, JniHandleOwnership.DoNotTransfer)!;
		var lookupResponse = JNIEnv.GetString (native_lookupResponse, JniHandleOwnership.DoNotTransfer)!;
		var callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IThreeDSecureResultCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
		// Calls the deprecated four-argument virtual, so a subclass override of that overload
		// receives the call.
		__this.InitializeChallengeWithLookupResponse (activity, request, lookupResponse, callback);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureClient']/method[@name='initializeChallengeWithLookupResponse' and count(parameter)=4 and parameter[1][@type='androidx.fragment.app.FragmentActivity'] and parameter[2][@type='com.braintreepayments.api.ThreeDSecureRequest'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.braintreepayments.api.ThreeDSecureResultCallback']]"
	[Obsolete ("deprecated")]
	[Register ("initializeChallengeWithLookupResponse", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/ThreeDSecureRequest;Ljava/lang/String;Lcom/braintreepayments/api/ThreeDSecureResultCallback;)V", "GetInitializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Ljava_lang_String_Lcom_braintreepayments_api_ThreeDSecureResultCallback_Handler")]
	public virtual unsafe void InitializeChallengeWithLookupResponse (global::AndroidX.Fragment.App.FragmentActivity activity, global::Com.Braintreepayments.Api.ThreeDSecureRequest? request, string? lookupResponse, global::Com.Braintreepayments.Api.IThreeDSecureResultCallback? callback)
	{
		// The Java string is created before the try block, so finally always has a valid local
		// reference to delete.
		IntPtr native_lookupResponse = JNIEnv.NewString (lookupResponse);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			__args [1] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
			__args [2] = new JniArgumentValue (native_lookupResponse);
			// Callback goes into the fourth slot, after the string reference.
			__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("initializeChallengeWithLookupResponse.(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/ThreeDSecureRequest;Ljava/lang/String;Lcom/braintreepayments/api/ThreeDSecureResultCallback;)V", this, __args);
		} finally {
			// The string reference is deleted first; the three managed wrappers are then kept
			// alive through the call.
			JNIEnv.DeleteLocalRef (native_lookupResponse);
			global::System.GC.KeepAlive (activity);
			global::System.GC.KeepAlive (request);
			global::System.GC.KeepAlive (callback);
		}
	}

	/// <summary>
	/// Delegate cache for the two-argument initializeChallengeWithLookupResponse, which has no
	/// request parameter.
	/// </summary>
	static Delegate? cb_initializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Ljava_lang_String_;
#pragma warning disable 0169
	/// <summary>
	/// Returns the same cached delegate on every call after the first.
	/// </summary>
	static Delegate GetInitializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Ljava_lang_String_Handler ()
	{
		if (cb_initializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Ljava_lang_String_ == null)
			cb_initializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_InitializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Ljava_lang_String_);
		return cb_initializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Ljava_lang_String_;
	}

	/// <summary>
	/// Only the activity and the string need converting here, besides the instance itself.
	/// </summary>
	static void n_InitializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_lookupResponse)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer)!;
		var lookupResponse = JNIEnv.GetString (native_lookupResponse, JniHandleOwnership.DoNotTransfer)!;
		// Dispatches to the two-argument virtual overload.
		__this.InitializeChallengeWithLookupResponse (activity, lookupResponse);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureClient']/method[@name='initializeChallengeWithLookupResponse' and count(parameter)=2 and parameter[1][@type='androidx.fragment.app.FragmentActivity'] and parameter[2][@type='java.lang.String']]"
	[Register ("initializeChallengeWithLookupResponse", "(Landroidx/fragment/app/FragmentActivity;Ljava/lang/String;)V", "GetInitializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Ljava_lang_String_Handler")]
	public virtual unsafe void InitializeChallengeWithLookupResponse (global::AndroidX.Fragment.App.FragmentActivity activity, string? lookupResponse)
	{
		// Local string reference owned by this method and released in finally.
		IntPtr native_lookupResponse = JNIEnv.NewString (lookupResponse);
		try {
			// Two slots: the activity handle and the Java string.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			__args [1] = new JniArgumentValue (native_lookupResponse);
			// The signature has no ThreeDSecureRequest, so Java selects the request-less overload.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("initializeChallengeWithLookupResponse.(Landroidx/fragment/app/FragmentActivity;Ljava/lang/String;)V", this, __args);
		} finally {
			// Runs even when the Java call throws, so the local reference never outlives this
			// method.
			JNIEnv.DeleteLocalRef (native_lookupResponse);
			global::System.GC.KeepAlive (activity);
		}
	}

	/// <summary>
	/// Delegate cache for the deprecated request-less overload that takes a callback.
	/// </summary>
	static Delegate? cb_initializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Ljava_lang_String_Lcom_braintreepayments_api_ThreeDSecureResultCallback_;
#pragma warning disable 0169
	/// <summary>
	/// Obsolete, as the overload it registers is.
	/// </summary>
	[global::System.Obsolete]
	static Delegate GetInitializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Ljava_lang_String_Lcom_braintreepayments_api_ThreeDSecureResultCallback_Handler ()
	{
		if (cb_initializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Ljava_lang_String_Lcom_braintreepayments_api_ThreeDSecureResultCallback_ == null)
			cb_initializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Ljava_lang_String_Lcom_braintreepayments_api_ThreeDSecureResultCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_InitializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Ljava_lang_String_Lcom_braintreepayments_api_ThreeDSecureResultCallback_);
		return cb_initializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Ljava_lang_String_Lcom_braintreepayments_api_ThreeDSecureResultCallback_;
	}

	/// <summary>
	/// Three references besides the instance: activity, lookup string and callback.
	/// </summary>
	[global::System.Obsolete]
	static void n_InitializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Ljava_lang_String_Lcom_braintreepayments_api_ThreeDSecureResultCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_lookupResponse, IntPtr native__callback)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer)!;
		var lookupResponse = JNIEnv.GetString (native_lookupResponse, JniHandleOwnership.DoNotTransfer)!;
		var callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IThreeDSecureResultCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
		// Dispatches to the deprecated three-argument request-less overload.
		__this.InitializeChallengeWithLookupResponse (activity, lookupResponse, callback);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureClient']/method[@name='initializeChallengeWithLookupResponse' and count(parameter)=3 and parameter[1][@type='androidx.fragment.app.FragmentActivity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.braintreepayments.api.ThreeDSecureResultCallback']]"
	[Obsolete ("deprecated")]
	[Register ("initializeChallengeWithLookupResponse", "(Landroidx/fragment/app/FragmentActivity;Ljava/lang/String;Lcom/braintreepayments/api/ThreeDSecureResultCallback;)V", "GetInitializeChallengeWithLookupResponse_Landroidx_fragment_app_FragmentActivity_Ljava_lang_String_Lcom_braintreepayments_api_ThreeDSecureResultCallback_Handler")]
	public virtual unsafe void InitializeChallengeWithLookupResponse (global::AndroidX.Fragment.App.FragmentActivity activity, string? lookupResponse, global::Com.Braintreepayments.Api.IThreeDSecureResultCallback? callback)
	{
		// The Java string is created outside the try block, so DeleteLocalRef always sees the
		// reference made here.
		IntPtr native_lookupResponse = JNIEnv.NewString (lookupResponse);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			__args [1] = new JniArgumentValue (native_lookupResponse);
			// The callback follows the string, as the signature orders them.
			__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("initializeChallengeWithLookupResponse.(Landroidx/fragment/app/FragmentActivity;Ljava/lang/String;Lcom/braintreepayments/api/ThreeDSecureResultCallback;)V", this, __args);
		} finally {
			// The local string reference is deleted; activity and callback are kept alive until
			// the Java call is done.
			JNIEnv.DeleteLocalRef (native_lookupResponse);
			global::System.GC.KeepAlive (activity);
			global::System.GC.KeepAlive (callback);
		}
	}

	/// <summary>
	/// Delegate cache for the deprecated onActivityResult.
	/// </summary>
	static Delegate? cb_onActivityResult_ILandroid_content_Intent_Lcom_braintreepayments_api_ThreeDSecureResultCallback_;
#pragma warning disable 0169
	/// <summary>
	/// Obsolete, matching the deprecated OnActivityResult.
	/// </summary>
	[global::System.Obsolete]
	static Delegate GetOnActivityResult_ILandroid_content_Intent_Lcom_braintreepayments_api_ThreeDSecureResultCallback_Handler ()
	{
		// This cast uses a different delegate type from the others because one of the arguments is
		// a Java int passed by value, not a reference.
		if (cb_onActivityResult_ILandroid_content_Intent_Lcom_braintreepayments_api_ThreeDSecureResultCallback_ == null)
			cb_onActivityResult_ILandroid_content_Intent_Lcom_braintreepayments_api_ThreeDSecureResultCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnActivityResult_ILandroid_content_Intent_Lcom_braintreepayments_api_ThreeDSecureResultCallback_);
		return cb_onActivityResult_ILandroid_content_Intent_Lcom_braintreepayments_api_ThreeDSecureResultCallback_;
	}

	/// <summary>
	/// resultCode arrives as a plain int and needs no conversion or ownership handling.
	/// </summary>
	[global::System.Obsolete]
	static void n_OnActivityResult_ILandroid_content_Intent_Lcom_braintreepayments_api_ThreeDSecureResultCallback_ (IntPtr jnienv, IntPtr native__this, int resultCode, IntPtr native_data, IntPtr native__callback)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// There is no ! here because the managed parameter is nullable, so a null Java Intent is
		// passed on as null.
		var data = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_data, JniHandleOwnership.DoNotTransfer);
		var callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IThreeDSecureResultCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
		// Dispatches to the deprecated virtual OnActivityResult.
		__this.OnActivityResult (resultCode, data, callback);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureClient']/method[@name='onActivityResult' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='android.content.Intent'] and parameter[3][@type='com.braintreepayments.api.ThreeDSecureResultCallback']]"
	[Obsolete ("deprecated")]
	[Register ("onActivityResult", "(ILandroid/content/Intent;Lcom/braintreepayments/api/ThreeDSecureResultCallback;)V", "GetOnActivityResult_ILandroid_content_Intent_Lcom_braintreepayments_api_ThreeDSecureResultCallback_Handler")]
	public virtual unsafe void OnActivityResult (int resultCode, global::Android.Content.Intent? data, global::Com.Braintreepayments.Api.IThreeDSecureResultCallback? callback)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// The int is stored directly in the JNI value; only reference arguments need handles
			// and KeepAlive.
			__args [0] = new JniArgumentValue (resultCode);
			__args [1] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
			__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onActivityResult.(ILandroid/content/Intent;Lcom/braintreepayments/api/ThreeDSecureResultCallback;)V", this, __args);
		} finally {
			// resultCode is a value, so only data and callback need KeepAlive.
			global::System.GC.KeepAlive (data);
			global::System.GC.KeepAlive (callback);
		}
	}

	/// <summary>
	/// Delegate cache for the deprecated onBrowserSwitchResult.
	/// </summary>
	static Delegate? cb_onBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_ThreeDSecureResultCallback_;
#pragma warning disable 0169
	/// <summary>
	/// Obsolete, matching the method it registers.
	/// </summary>
	[global::System.Obsolete]
	static Delegate GetOnBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_ThreeDSecureResultCallback_Handler ()
	{
		if (cb_onBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_ThreeDSecureResultCallback_ == null)
			cb_onBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_ThreeDSecureResultCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_ThreeDSecureResultCallback_);
		return cb_onBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_ThreeDSecureResultCallback_;
	}

	/// <summary>
	/// Converts two references, the BrowserSwitchResult and the callback, into managed peers.
	/// </summary>
	[global::System.Obsolete]
	static void n_OnBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_ThreeDSecureResultCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_browserSwitchResult, IntPtr native__callback)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var browserSwitchResult = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchResult> (native_browserSwitchResult, JniHandleOwnership.DoNotTransfer)!;
		var callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IThreeDSecureResultCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
		// Dispatches to the deprecated virtual OnBrowserSwitchResult.
		__this.OnBrowserSwitchResult (browserSwitchResult, callback);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureClient']/method[@name='onBrowserSwitchResult' and count(parameter)=2 and parameter[1][@type='com.braintreepayments.api.BrowserSwitchResult'] and parameter[2][@type='com.braintreepayments.api.ThreeDSecureResultCallback']]"
	[Obsolete ("deprecated")]
	[Register ("onBrowserSwitchResult", "(Lcom/braintreepayments/api/BrowserSwitchResult;Lcom/braintreepayments/api/ThreeDSecureResultCallback;)V", "GetOnBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_ThreeDSecureResultCallback_Handler")]
	public virtual unsafe void OnBrowserSwitchResult (global::Com.Braintreepayments.Api.BrowserSwitchResult? browserSwitchResult, global::Com.Braintreepayments.Api.IThreeDSecureResultCallback? callback)
	{
		try {
			// Two slots: browserSwitchResult, then callback.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((browserSwitchResult == null) ? IntPtr.Zero : ((global::Java.Lang.Object) browserSwitchResult).Handle);
			__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			// Hands the browser switch result and the callback to the Java method on this object.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onBrowserSwitchResult.(Lcom/braintreepayments/api/BrowserSwitchResult;Lcom/braintreepayments/api/ThreeDSecureResultCallback;)V", this, __args);
		} finally {
			// Both wrappers stay reachable until Java has used their handles.
			global::System.GC.KeepAlive (browserSwitchResult);
			global::System.GC.KeepAlive (callback);
		}
	}

	/// <summary>
	/// Delegate cache for performVerification, which is not deprecated and takes activity, request
	/// and callback.
	/// </summary>
	static Delegate? cb_performVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResultCallback_;
#pragma warning disable 0169
	/// <summary>
	/// Handler named in PerformVerification's Register attribute; the delegate is made on first
	/// use.
	/// </summary>
	static Delegate GetPerformVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResultCallback_Handler ()
	{
		if (cb_performVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResultCallback_ == null)
			cb_performVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResultCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_PerformVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResultCallback_);
		return cb_performVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResultCallback_;
	}

	/// <summary>
	/// Unpacks activity, request and callback; all three are references the Java caller owns.
	/// </summary>
	static void n_PerformVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResultCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_request, IntPtr native__callback)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer)!;
		var request = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureRequest> (native_request, JniHandleOwnership.DoNotTransfer)!;
		var callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IThreeDSecureResultCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
		// Dispatches to the virtual PerformVerification, so a subclass override runs.
		__this.PerformVerification (activity, request, callback);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureClient']/method[@name='performVerification' and count(parameter)=3 and parameter[1][@type='androidx.fragment.app.FragmentActivity'] and parameter[2][@type='com.braintreepayments.api.ThreeDSecureRequest'] and parameter[3][@type='com.braintreepayments.api.ThreeDSecureResultCallback']]"
	[Register ("performVerification", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/ThreeDSecureRequest;Lcom/braintreepayments/api/ThreeDSecureResultCallback;)V", "GetPerformVerification_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecureResultCallback_Handler")]
	public virtual unsafe void PerformVerification (global::AndroidX.Fragment.App.FragmentActivity activity, global::Com.Braintreepayments.Api.ThreeDSecureRequest? request, global::Com.Braintreepayments.Api.IThreeDSecureResultCallback? callback)
	{
		try {
			// Three slots in signature order: activity, request, callback.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			__args [1] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
			__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			// Starts the Java performVerification on this object; the callback is sent as a Java
			// handle.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("performVerification.(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/ThreeDSecureRequest;Lcom/braintreepayments/api/ThreeDSecureResultCallback;)V", this, __args);
		} finally {
			// Keeps all three argument wrappers reachable until the Java call returns.
			global::System.GC.KeepAlive (activity);
			global::System.GC.KeepAlive (request);
			global::System.GC.KeepAlive (callback);
		}
	}

	/// <summary>
	/// Delegate cache for prepareLookup, which takes a plain Context and a prepare-lookup callback.
	/// </summary>
	static Delegate? cb_prepareLookup_Landroid_content_Context_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecurePrepareLookupCallback_;
#pragma warning disable 0169
	/// <summary>
	/// Creates the delegate on first request and returns the cached one afterwards.
	/// </summary>
	static Delegate GetPrepareLookup_Landroid_content_Context_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecurePrepareLookupCallback_Handler ()
	{
		if (cb_prepareLookup_Landroid_content_Context_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecurePrepareLookupCallback_ == null)
			cb_prepareLookup_Landroid_content_Context_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecurePrepareLookupCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_PrepareLookup_Landroid_content_Context_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecurePrepareLookupCallback_);
		return cb_prepareLookup_Landroid_content_Context_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecurePrepareLookupCallback_;
	}

	/// <summary>
	/// The first argument is resolved as a Context, not a FragmentActivity, and the callback as an
	/// IThreeDSecurePrepareLookupCallback.
	/// </summary>
	static void n_PrepareLookup_Landroid_content_Context_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecurePrepareLookupCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_request, IntPtr native__callback)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
		var request = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureRequest> (native_request, JniHandleOwnership.DoNotTransfer)!;
		var callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IThreeDSecurePrepareLookupCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
		// Dispatches to the virtual PrepareLookup.
		__this.PrepareLookup (context, request, callback);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureClient']/method[@name='prepareLookup' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.braintreepayments.api.ThreeDSecureRequest'] and parameter[3][@type='com.braintreepayments.api.ThreeDSecurePrepareLookupCallback']]"
	[Register ("prepareLookup", "(Landroid/content/Context;Lcom/braintreepayments/api/ThreeDSecureRequest;Lcom/braintreepayments/api/ThreeDSecurePrepareLookupCallback;)V", "GetPrepareLookup_Landroid_content_Context_Lcom_braintreepayments_api_ThreeDSecureRequest_Lcom_braintreepayments_api_ThreeDSecurePrepareLookupCallback_Handler")]
	public virtual unsafe void PrepareLookup (global::Android.Content.Context? context, global::Com.Braintreepayments.Api.ThreeDSecureRequest? request, global::Com.Braintreepayments.Api.IThreeDSecurePrepareLookupCallback? callback)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// context is nullable here, unlike the activity parameters elsewhere; null goes to
			// Java as a zero handle.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
			__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			// The signature names ThreeDSecurePrepareLookupCallback, which is a different Java
			// type from the result callback used by the other methods.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("prepareLookup.(Landroid/content/Context;Lcom/braintreepayments/api/ThreeDSecureRequest;Lcom/braintreepayments/api/ThreeDSecurePrepareLookupCallback;)V", this, __args);
		} finally {
			// Context, request and callback stay reachable through the Java call.
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (request);
			global::System.GC.KeepAlive (callback);
		}
	}

	/// <summary>
	/// Delegate cache for setListener.
	/// </summary>
	static Delegate? cb_setListener_Lcom_braintreepayments_api_ThreeDSecureListener_;
#pragma warning disable 0169
	/// <summary>
	/// Handler named in SetListener's Register attribute.
	/// </summary>
	static Delegate GetSetListener_Lcom_braintreepayments_api_ThreeDSecureListener_Handler ()
	{
		if (cb_setListener_Lcom_braintreepayments_api_ThreeDSecureListener_ == null)
			cb_setListener_Lcom_braintreepayments_api_ThreeDSecureListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetListener_Lcom_braintreepayments_api_ThreeDSecureListener_);
		return cb_setListener_Lcom_braintreepayments_api_ThreeDSecureListener_;
	}

	/// <summary>
	/// A single reference argument besides the instance: the listener.
	/// </summary>
	static void n_SetListener_Lcom_braintreepayments_api_ThreeDSecureListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var listener = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IThreeDSecureListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
		// Dispatches to the virtual SetListener.
		__this.SetListener (listener);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureClient']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.braintreepayments.api.ThreeDSecureListener']]"
	[Register ("setListener", "(Lcom/braintreepayments/api/ThreeDSecureListener;)V", "GetSetListener_Lcom_braintreepayments_api_ThreeDSecureListener_Handler")]
	public virtual unsafe void SetListener (global::Com.Braintreepayments.Api.IThreeDSecureListener? listener)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener is sent to Java as a zero handle.
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			// Passes the listener's handle to the Java setListener on this object.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setListener.(Lcom/braintreepayments/api/ThreeDSecureListener;)V", this, __args);
		} finally {
			// KeepAlive lasts only until this call returns; on its own it does not keep the
			// listener alive after SetListener.
			global::System.GC.KeepAlive (listener);
		}
	}

	/// <summary>
	/// Each call builds a new IThreeDSecureListenerImplementor and passes this client to its
	/// constructor.
	/// </summary>
	global::Com.Braintreepayments.Api.IThreeDSecureListenerImplementor __CreateIThreeDSecureListenerImplementor ()
	{
		return new global::Com.Braintreepayments.Api.IThreeDSecureListenerImplementor (this);
	}

	/// <summary>
	/// The single member table for this class, keyed by its JNI class name. Every property,
	/// constructor and method above resolves Java class and method IDs through it, so the name must
	/// match the Java class. As a static readonly field it is created once and shared by all
	/// instances.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/ThreeDSecureClient", typeof (ThreeDSecureClient));
}
