/*
 * Exposes a Java browser-switch client object to managed code. Each public method packs its
 * arguments into a JNI argument buffer and calls the Java method of the same name by its JNI
 * signature through the shared _members table. Any returned Java object is wrapped as a managed
 * BrowserSwitchResult. Calls also run the other way: for a managed subclass that overrides one of
 * the virtual methods, the runtime calls the handler named in that method's Register attribute,
 * which builds once and then caches a delegate to a static n_ callback. Java invokes that
 * callback, which finds the managed peers of its JNI handles and calls the virtual method, so the
 * override runs. The Java object behind an instance is either created by the parameterless
 * constructor or adopted through the handle constructor, and every instance call dispatches on
 * that handle.
 */
using System;
using Android.Content;
using Android.Runtime;
using AndroidX.Fragment.App;
using Java.Interop;
using Java.Lang;

namespace Com.Braintreepayments.Api;

// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchClient']"
[global::Android.Runtime.Register ("com/braintreepayments/api/BrowserSwitchClient", DoNotGenerateAcw=true)]
public class BrowserSwitchClient : Java.Lang.Object {
	/// <summary>
	/// Ties this type to its Java class; object creation, method lookup and every instance call in
	/// this class go through this one table, keyed by name plus JNI signature.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/BrowserSwitchClient", typeof (BrowserSwitchClient));

	/// <summary>
	/// Raw JNI handle of the Java class, read from the shared member table; visible only inside the
	/// assembly.
	/// </summary>
	internal static IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Gives the base Java.Lang.Object this class's member table, so the base plumbing resolves
	/// members against this Java class rather than a parent's.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// ThresholdClass and ThresholdType report this binding's Java class and managed type to the
	/// base object, which uses them to tell a call on this exact binding from a call on a managed
	/// subclass.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Managed counterpart of ThresholdClass; it is the same type that _members was built with.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an already existing Java object; transfer says whether the wrapper takes over the
	/// given JNI reference or leaves it with the caller. GetObject uses a constructor like this
	/// when a Java object has no managed peer yet, as in the callbacks below.
	/// </summary>
	protected BrowserSwitchClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchClient']/constructor[@name='BrowserSwitchClient' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe BrowserSwitchClient () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// If a handle is already set, the Java object already exists and creating a second one
		// would orphan it, so construction stops here.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		// Allocates the Java object for the no-argument signature; passing the runtime type lets a
		// managed subclass get its own Java-side class instead of this base class.
		global::Java.Interop.JniObjectReference native_z = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
		// TransferLocalRef makes the wrapper responsible for the local reference just returned, so
		// it is not released separately here.
		SetHandle (native_z.Handle, JniHandleOwnership.TransferLocalRef);
		// Runs the Java constructor on the allocated object; it has to follow SetHandle because it
		// works through this instance's handle.
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}
	/// <summary>
	/// Delegate for the Java-to-managed captureResult callback; null until first requested, then
	/// reused.
	/// </summary>
	static Delegate? cb_captureResult_Landroidx_fragment_app_FragmentActivity_;
#pragma warning disable 0169
	/// <summary>
	/// Named as the third argument of CaptureResult's Register attribute; the runtime calls it when
	/// a managed subclass that overrides CaptureResult is bound to the Java native method.
	/// </summary>
	static Delegate GetCaptureResult_Landroidx_fragment_app_FragmentActivity_Handler ()
	{
		// Creates the delegate on first use; CreateDelegate wraps the callback so a managed
		// exception is passed to the runtime's handling instead of unwinding through JNI frames.
		if (cb_captureResult_Landroidx_fragment_app_FragmentActivity_ == null)
			cb_captureResult_Landroidx_fragment_app_FragmentActivity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CaptureResult_Landroidx_fragment_app_FragmentActivity_);
		return cb_captureResult_Landroidx_fragment_app_FragmentActivity_;
	}

	/// <summary>
	/// Entry point from Java: jnienv is the JNI environment, native__this the Java object,
	/// native_activity the argument, all as raw handles.
	/// </summary>
	static void n_CaptureResult_Landroidx_fragment_app_FragmentActivity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity)
	{
		// DoNotTransfer because these references belong to the current JNI call; GetObject returns
		// the Java object's existing managed peer or creates one through the handle constructor.
		BrowserSwitchClient __this = global::Java.Lang.Object.GetObject<BrowserSwitchClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::AndroidX.Fragment.App.FragmentActivity activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer)!;
		// A virtual call, so a managed subclass's override is what runs.
		__this.CaptureResult (activity);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchClient']/method[@name='captureResult' and count(parameter)=1 and parameter[1][@type='androidx.fragment.app.FragmentActivity']]"
	[global::Android.Runtime.Register ("captureResult", "(Landroidx/fragment/app/FragmentActivity;)V", "GetCaptureResult_Landroidx_fragment_app_FragmentActivity_Handler")]
	public virtual unsafe void CaptureResult (global::AndroidX.Fragment.App.FragmentActivity? activity)
	{
		try {
			// Stack buffer holding the single JNI argument; it only has to last for this one call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null activity becomes a null JNI reference, so the Java method receives null.
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			// For an instance whose type is exactly BrowserSwitchClient the call is virtual; for a
			// managed subclass it is non-virtual, so an override that calls base reaches the Java
			// code instead of looping back through the callback.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("captureResult.(Landroidx/fragment/app/FragmentActivity;)V", this, __args);
		} finally {
			// Only the raw handle went into the buffer, so this keeps the activity wrapper from
			// being collected, and its Java reference released, before the Java call returns.
			global::System.GC.KeepAlive (activity);
		}
	}

	/// <summary>
	/// Cached callback delegate for clearActiveRequests, built on first request in the same way as
	/// the captureResult one.
	/// </summary>
	static Delegate? cb_clearActiveRequests_Landroid_content_Context_;
#pragma warning disable 0169
	static Delegate GetClearActiveRequests_Landroid_content_Context_Handler ()
	{
		if (cb_clearActiveRequests_Landroid_content_Context_ == null)
			cb_clearActiveRequests_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ClearActiveRequests_Landroid_content_Context_);
		return cb_clearActiveRequests_Landroid_content_Context_;
	}

	/// <summary>
	/// Unlike the activity callbacks, the context argument is kept as nullable here.
	/// </summary>
	static void n_ClearActiveRequests_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
	{
		BrowserSwitchClient __this = global::Java.Lang.Object.GetObject<BrowserSwitchClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
		__this.ClearActiveRequests (context);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchClient']/method[@name='clearActiveRequests' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[global::Android.Runtime.Register ("clearActiveRequests", "(Landroid/content/Context;)V", "GetClearActiveRequests_Landroid_content_Context_Handler")]
	public virtual unsafe void ClearActiveRequests (global::Android.Content.Context? context)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context is sent to Java as a null reference.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("clearActiveRequests.(Landroid/content/Context;)V", this, __args);
		} finally {
			// Holds the context wrapper until the Java call has finished using its handle.
			global::System.GC.KeepAlive (context);
		}
	}

	/// <summary>
	/// Cached delegate for deliverResult; its delegate type returns a handle because the Java
	/// method returns an object.
	/// </summary>
	static Delegate? cb_deliverResult_Landroidx_fragment_app_FragmentActivity_;
#pragma warning disable 0169
	static Delegate GetDeliverResult_Landroidx_fragment_app_FragmentActivity_Handler ()
	{
		if (cb_deliverResult_Landroidx_fragment_app_FragmentActivity_ == null)
			cb_deliverResult_Landroidx_fragment_app_FragmentActivity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_DeliverResult_Landroidx_fragment_app_FragmentActivity_);
		return cb_deliverResult_Landroidx_fragment_app_FragmentActivity_;
	}

	/// <summary>
	/// Returns an IntPtr, the JNI reference Java receives as the method's result.
	/// </summary>
	static IntPtr n_DeliverResult_Landroidx_fragment_app_FragmentActivity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity)
	{
		BrowserSwitchClient __this = global::Java.Lang.Object.GetObject<BrowserSwitchClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::AndroidX.Fragment.App.FragmentActivity activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer)!;
		// ToLocalJniHandle turns the managed result into a new local reference handed back to
		// Java; a null result becomes a null handle.
		return JNIEnv.ToLocalJniHandle (__this.DeliverResult (activity));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchClient']/method[@name='deliverResult' and count(parameter)=1 and parameter[1][@type='androidx.fragment.app.FragmentActivity']]"
	[global::Android.Runtime.Register ("deliverResult", "(Landroidx/fragment/app/FragmentActivity;)Lcom/braintreepayments/api/BrowserSwitchResult;", "GetDeliverResult_Landroidx_fragment_app_FragmentActivity_Handler")]
	public virtual unsafe global::Com.Braintreepayments.Api.BrowserSwitchResult? DeliverResult (global::AndroidX.Fragment.App.FragmentActivity? activity)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			// InvokeVirtualObjectMethod returns a local reference to the Java result, which may be
			// a null reference.
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("deliverResult.(Landroidx/fragment/app/FragmentActivity;)Lcom/braintreepayments/api/BrowserSwitchResult;", this, __args);
			// TransferLocalRef hands that local reference to GetObject, which takes over releasing
			// it; a null handle yields null, and a Java object that already has a managed peer
			// yields that peer.
			return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchResult> (__result.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (activity);
		}
	}

	/// <summary>
	/// Cached delegate for deliverResultFromCache, the Context-taking counterpart of deliverResult.
	/// </summary>
	static Delegate? cb_deliverResultFromCache_Landroid_content_Context_;
#pragma warning disable 0169
	static Delegate GetDeliverResultFromCache_Landroid_content_Context_Handler ()
	{
		if (cb_deliverResultFromCache_Landroid_content_Context_ == null)
			cb_deliverResultFromCache_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_DeliverResultFromCache_Landroid_content_Context_);
		return cb_deliverResultFromCache_Landroid_content_Context_;
	}

	/// <summary>
	/// Same shape as the deliverResult callback, but the argument is read as a Context.
	/// </summary>
	static IntPtr n_DeliverResultFromCache_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
	{
		BrowserSwitchClient __this = global::Java.Lang.Object.GetObject<BrowserSwitchClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
		// The override's result goes back to Java as a fresh local reference.
		return JNIEnv.ToLocalJniHandle (__this.DeliverResultFromCache (context));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchClient']/method[@name='deliverResultFromCache' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[global::Android.Runtime.Register ("deliverResultFromCache", "(Landroid/content/Context;)Lcom/braintreepayments/api/BrowserSwitchResult;", "GetDeliverResultFromCache_Landroid_content_Context_Handler")]
	public virtual unsafe global::Com.Braintreepayments.Api.BrowserSwitchResult? DeliverResultFromCache (global::Android.Content.Context? context)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null context maps to a null JNI reference, as in ClearActiveRequests.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// Dispatch follows the same virtual or non-virtual rule as in CaptureResult.
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("deliverResultFromCache.(Landroid/content/Context;)Lcom/braintreepayments/api/BrowserSwitchResult;", this, __args);
			// Ownership of the returned local reference passes to the wrapper, as in
			// DeliverResult.
			return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchResult> (__result.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (context);
		}
	}

	/// <summary>
	/// Cached delegate for getResult, created once on the first handler request.
	/// </summary>
	static Delegate? cb_getResult_Landroidx_fragment_app_FragmentActivity_;
#pragma warning disable 0169
	static Delegate GetGetResult_Landroidx_fragment_app_FragmentActivity_Handler ()
	{
		if (cb_getResult_Landroidx_fragment_app_FragmentActivity_ == null)
			cb_getResult_Landroidx_fragment_app_FragmentActivity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetResult_Landroidx_fragment_app_FragmentActivity_);
		return cb_getResult_Landroidx_fragment_app_FragmentActivity_;
	}

	/// <summary>
	/// Bridges Java's getResult to the managed GetResult, so a subclass override can supply the
	/// result.
	/// </summary>
	static IntPtr n_GetResult_Landroidx_fragment_app_FragmentActivity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity)
	{
		BrowserSwitchClient __this = global::Java.Lang.Object.GetObject<BrowserSwitchClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::AndroidX.Fragment.App.FragmentActivity activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer)!;
		// A null returned by the override reaches Java as a null reference.
		return JNIEnv.ToLocalJniHandle (__this.GetResult (activity));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchClient']/method[@name='getResult' and count(parameter)=1 and parameter[1][@type='androidx.fragment.app.FragmentActivity']]"
	[global::Android.Runtime.Register ("getResult", "(Landroidx/fragment/app/FragmentActivity;)Lcom/braintreepayments/api/BrowserSwitchResult;", "GetGetResult_Landroidx_fragment_app_FragmentActivity_Handler")]
	public virtual unsafe global::Com.Braintreepayments.Api.BrowserSwitchResult? GetResult (global::AndroidX.Fragment.App.FragmentActivity? activity)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null activity is passed on as a null reference.
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getResult.(Landroidx/fragment/app/FragmentActivity;)Lcom/braintreepayments/api/BrowserSwitchResult;", this, __args);
			// Result wrapping and reference ownership work as in DeliverResult.
			return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchResult> (__result.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (activity);
		}
	}

	/// <summary>
	/// Cached delegate for getResultFromCache.
	/// </summary>
	static Delegate? cb_getResultFromCache_Landroid_content_Context_;
#pragma warning disable 0169
	static Delegate GetGetResultFromCache_Landroid_content_Context_Handler ()
	{
		if (cb_getResultFromCache_Landroid_content_Context_ == null)
			cb_getResultFromCache_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetResultFromCache_Landroid_content_Context_);
		return cb_getResultFromCache_Landroid_content_Context_;
	}

	/// <summary>
	/// Context-based counterpart of the getResult callback.
	/// </summary>
	static IntPtr n_GetResultFromCache_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
	{
		BrowserSwitchClient __this = global::Java.Lang.Object.GetObject<BrowserSwitchClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
		// The managed result is converted to a local JNI reference for the Java caller.
		return JNIEnv.ToLocalJniHandle (__this.GetResultFromCache (context));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchClient']/method[@name='getResultFromCache' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[global::Android.Runtime.Register ("getResultFromCache", "(Landroid/content/Context;)Lcom/braintreepayments/api/BrowserSwitchResult;", "GetGetResultFromCache_Landroid_content_Context_Handler")]
	public virtual unsafe global::Com.Braintreepayments.Api.BrowserSwitchResult? GetResultFromCache (global::Android.Content.Context? context)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context is forwarded as a null reference.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getResultFromCache.(Landroid/content/Context;)Lcom/braintreepayments/api/BrowserSwitchResult;", this, __args);
			// The returned local reference becomes owned by the wrapper; null stays null.
			return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchResult> (__result.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (context);
		}
	}

	/// <summary>
	/// Cached delegate for parseResult; its delegate type takes the int request code between the
	/// two object handles.
	/// </summary>
	static Delegate? cb_parseResult_Landroid_content_Context_ILandroid_content_Intent_;
#pragma warning disable 0169
	static Delegate GetParseResult_Landroid_content_Context_ILandroid_content_Intent_Handler ()
	{
		if (cb_parseResult_Landroid_content_Context_ILandroid_content_Intent_ == null)
			cb_parseResult_Landroid_content_Context_ILandroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_L) n_ParseResult_Landroid_content_Context_ILandroid_content_Intent_);
		return cb_parseResult_Landroid_content_Context_ILandroid_content_Intent_;
	}

	/// <summary>
	/// requestCode arrives as a plain int and needs no conversion; the context and intent arrive as
	/// handles.
	/// </summary>
	static IntPtr n_ParseResult_Landroid_content_Context_ILandroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, int requestCode, IntPtr native_intent)
	{
		BrowserSwitchClient __this = global::Java.Lang.Object.GetObject<BrowserSwitchClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
		global::Android.Content.Intent intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer)!;
		// All three arguments go to the virtual ParseResult in the order the JNI signature gives.
		return JNIEnv.ToLocalJniHandle (__this.ParseResult (context, requestCode, intent));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchClient']/method[@name='parseResult' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='android.content.Intent']]"
	[global::Android.Runtime.Register ("parseResult", "(Landroid/content/Context;ILandroid/content/Intent;)Lcom/braintreepayments/api/BrowserSwitchResult;", "GetParseResult_Landroid_content_Context_ILandroid_content_Intent_Handler")]
	public virtual unsafe global::Com.Braintreepayments.Api.BrowserSwitchResult? ParseResult (global::Android.Content.Context? context, int requestCode, global::Android.Content.Intent? intent)
	{
		try {
			// Three slots, filled in the order of the JNI signature: context, request code,
			// intent.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (requestCode);
			__args [2] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			// A signature mismatch between this key and the buffer contents would call the Java
			// method with wrongly typed arguments, so the order above must match it.
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("parseResult.(Landroid/content/Context;ILandroid/content/Intent;)Lcom/braintreepayments/api/BrowserSwitchResult;", this, __args);
			// Ownership of the returned local reference passes to the wrapper, as in the other
			// result methods.
			return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchResult> (__result.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Both wrappers are kept alive, since only their raw handles were placed in the
			// buffer.
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (intent);
		}
	}

	/// <summary>
	/// Cached delegate for start, whose callback takes two object handles and returns nothing.
	/// </summary>
	static Delegate? cb_start_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_BrowserSwitchOptions_;
#pragma warning disable 0169
	static Delegate GetStart_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_BrowserSwitchOptions_Handler ()
	{
		if (cb_start_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_BrowserSwitchOptions_ == null)
			cb_start_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_BrowserSwitchOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Start_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_BrowserSwitchOptions_);
		return cb_start_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_BrowserSwitchOptions_;
	}

	/// <summary>
	/// Receives the activity and the options as raw handles from the Java start method.
	/// </summary>
	static void n_Start_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_BrowserSwitchOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_browserSwitchOptions)
	{
		BrowserSwitchClient __this = global::Java.Lang.Object.GetObject<BrowserSwitchClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::AndroidX.Fragment.App.FragmentActivity? activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer);
		global::Com.Braintreepayments.Api.BrowserSwitchOptions browserSwitchOptions = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchOptions> (native_browserSwitchOptions, JniHandleOwnership.DoNotTransfer)!;
		// Calls the virtual Start, so a managed override handles the call.
		__this.Start (activity, browserSwitchOptions);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchClient']/method[@name='start' and count(parameter)=2 and parameter[1][@type='androidx.fragment.app.FragmentActivity'] and parameter[2][@type='com.braintreepayments.api.BrowserSwitchOptions']]"
	[global::Android.Runtime.Register ("start", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/BrowserSwitchOptions;)V", "GetStart_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_BrowserSwitchOptions_Handler")]
	public virtual unsafe void Start (global::AndroidX.Fragment.App.FragmentActivity? activity, global::Com.Braintreepayments.Api.BrowserSwitchOptions? browserSwitchOptions)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null activity becomes a null JNI reference.
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			// A null options object is likewise sent as a null reference.
			__args [1] = new JniArgumentValue ((browserSwitchOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) browserSwitchOptions).Handle);
			// Void call, so no returned reference needs handling.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("start.(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/BrowserSwitchOptions;)V", this, __args);
		} finally {
			// Each argument wrapper is held until the call ends, because only its handle was
			// passed.
			global::System.GC.KeepAlive (activity);
			global::System.GC.KeepAlive (browserSwitchOptions);
		}
	}

}
