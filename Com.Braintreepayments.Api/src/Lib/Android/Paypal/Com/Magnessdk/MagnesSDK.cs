/*
 * Lets managed code drive a Java object: callers get an instance from the static Instance property
 * and then call its methods. Each method packs its arguments into a stack buffer of JNI values,
 * invokes the Java method of the same name and signature, and wraps or converts any result.
 * Strings and dictionaries are turned into local Java references that the method creates and
 * deletes itself. Wrapped Java objects such as contexts, views and events are lent only by handle
 * and kept alive until the call returns. SetUp passes a MagnesSettings through and returns one,
 * and Collect and CollectAndSubmit return MagnesResult wrappers.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.Views;

namespace Lib.Android.Paypal.Com.Magnessdk;

// Metadata.xml XPath class reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSDK']"
[global::Android.Runtime.RegisterAttribute ("lib/android/paypal/com/magnessdk/MagnesSDK", DoNotGenerateAcw=true)]
public sealed class MagnesSDK : global::Java.Lang.Object
{
	internal new static IntPtr class_ref {
		get {
			// Handle of the Java class resolved by _members; the new modifier hides the inherited
			// member of the same name.
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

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
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get {
			// Reports this managed type from _members, paired with ThresholdClass so the base type
			// sees this class rather than its own.
			return _members.ManagedPeerType;
		}
	}

	/// <summary>
	/// Wraps a Java reference that already exists; with no public constructor, managed code obtains
	/// objects through Instance.
	/// </summary>
	internal MagnesSDK (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSDK']/method[@name='getInstance' and count(parameter)=0]"
	public static unsafe global::Lib.Android.Paypal.Com.Magnessdk.MagnesSDK? Instance {
		[Register ("getInstance", "()Llib/android/paypal/com/magnessdk/MagnesSDK;", "")]
		get {
			const string __id = "getInstance.()Llib/android/paypal/com/magnessdk/MagnesSDK;";
			// A static call with no arguments; Java decides which object comes back, and a null
			// Java return gives a null Instance.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSDK> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSDK']/method[@name='collect' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("collect", "(Landroid/content/Context;)Llib/android/paypal/com/magnessdk/MagnesResult;", "")]
	public unsafe global::Lib.Android.Paypal.Com.Magnessdk.MagnesResult? Collect (global::Android.Content.Context? context)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The cast reaches the JNI handle of the wrapped context; a null context is passed as
			// a null Java reference instead of being dereferenced.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// InvokeAbstractObjectMethod dispatches virtually on the Java object, so the Java
			// class that actually backs this instance handles the call.
			var __id = _members.InstanceMethods.InvokeAbstractObjectMethod ("collect.(Landroid/content/Context;)Llib/android/paypal/com/magnessdk/MagnesResult;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesResult> (__id.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Only the raw handle went into the argument buffer, so the context must stay
			// reachable until the Java call has finished.
			global::System.GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSDK']/method[@name='collect' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.HashMap']]"
	[Register ("collect", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/HashMap;)Llib/android/paypal/com/magnessdk/MagnesResult;", "")]
	public unsafe global::Lib.Android.Paypal.Com.Magnessdk.MagnesResult? Collect (global::Android.Content.Context? context, string? paypalClientMetaDataId, global::System.Collections.Generic.IDictionary<string, string>? additionalData)
	{
		// The identifier string becomes a new local Java reference owned by this method, or a null
		// reference when it is null.
		IntPtr native_paypalClientMetaDataId = JNIEnv.NewString (paypalClientMetaDataId);
		// ToLocalJniHandle yields a local Java map handle for the managed dictionary, which the
		// Java method receives as its HashMap parameter; a null dictionary is passed as null.
		IntPtr native_additionalData = JavaDictionary<string, string>.ToLocalJniHandle (additionalData);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_paypalClientMetaDataId);
			__args [2] = new JniArgumentValue (native_additionalData);
			// Same virtual dispatch as the one-argument overload, selected by the three-parameter
			// signature in the id string.
			var __id = _members.InstanceMethods.InvokeAbstractObjectMethod ("collect.(Landroid/content/Context;Ljava/lang/String;Ljava/util/HashMap;)Llib/android/paypal/com/magnessdk/MagnesResult;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesResult> (__id.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Both local references created above are deleted whether the call returns or throws.
			// The context and the dictionary are kept reachable until that point.
			JNIEnv.DeleteLocalRef (native_paypalClientMetaDataId);
			JNIEnv.DeleteLocalRef (native_additionalData);
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (additionalData);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSDK']/method[@name='collectAndSubmit' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("collectAndSubmit", "(Landroid/content/Context;)Llib/android/paypal/com/magnessdk/MagnesResult;", "")]
	public unsafe global::Lib.Android.Paypal.Com.Magnessdk.MagnesResult? CollectAndSubmit (global::Android.Content.Context? context)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// Differs from the one-argument Collect only in the Java method name in the id;
			// argument handling and result wrapping are the same.
			var __id = _members.InstanceMethods.InvokeAbstractObjectMethod ("collectAndSubmit.(Landroid/content/Context;)Llib/android/paypal/com/magnessdk/MagnesResult;", this, __args);
			// A null Java result becomes a null MagnesResult; otherwise the wrapper takes over the
			// returned local reference.
			return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesResult> (__id.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSDK']/method[@name='collectAndSubmit' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.HashMap']]"
	[Register ("collectAndSubmit", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/HashMap;)Llib/android/paypal/com/magnessdk/MagnesResult;", "")]
	public unsafe global::Lib.Android.Paypal.Com.Magnessdk.MagnesResult? CollectAndSubmit (global::Android.Content.Context? context, string? paypalClientMetaDataId, global::System.Collections.Generic.IDictionary<string, string>? additionalData)
	{
		// Mirrors the three-argument Collect: the identifier string and the dictionary become
		// local references here and are released in the finally block.
		IntPtr native_paypalClientMetaDataId = JNIEnv.NewString (paypalClientMetaDataId);
		IntPtr native_additionalData = JavaDictionary<string, string>.ToLocalJniHandle (additionalData);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_paypalClientMetaDataId);
			__args [2] = new JniArgumentValue (native_additionalData);
			var __id = _members.InstanceMethods.InvokeAbstractObjectMethod ("collectAndSubmit.(Landroid/content/Context;Ljava/lang/String;Ljava/util/HashMap;)Llib/android/paypal/com/magnessdk/MagnesResult;", this, __args);
			// The returned MagnesResult is wrapped exactly as in Collect, so callers read it
			// through the same properties.
			return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesResult> (__id.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_paypalClientMetaDataId);
			JNIEnv.DeleteLocalRef (native_additionalData);
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (additionalData);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSDK']/method[@name='collectTelemetryData' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.widget.EditText'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='boolean']]"
	[Register ("collectTelemetryData", "(Landroid/content/Context;Landroid/widget/EditText;Ljava/lang/String;Ljava/lang/String;Z)V", "")]
	public unsafe void CollectTelemetryData (global::Android.Content.Context? context, global::Android.Widget.EditText? editText, string? viewId, string? paypalClientMetaDataId, bool isFocusListenerAvailable)
	{
		// viewId and paypalClientMetaDataId each get their own local string reference, and both
		// are deleted in the finally block.
		IntPtr native_viewId = JNIEnv.NewString (viewId);
		IntPtr native_paypalClientMetaDataId = JNIEnv.NewString (paypalClientMetaDataId);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// EditText is lent by handle like the context; a null view goes to Java as a null
			// reference.
			__args [1] = new JniArgumentValue ((editText == null) ? IntPtr.Zero : ((global::Java.Lang.Object) editText).Handle);
			__args [2] = new JniArgumentValue (native_viewId);
			__args [3] = new JniArgumentValue (native_paypalClientMetaDataId);
			// Passed as a JNI boolean, matching the Z at the end of the signature.
			__args [4] = new JniArgumentValue (isFocusListenerAvailable);
			// A void call, so there is nothing to wrap. A Java exception still propagates, after
			// the finally block has released both strings.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("collectTelemetryData.(Landroid/content/Context;Landroid/widget/EditText;Ljava/lang/String;Ljava/lang/String;Z)V", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_viewId);
			JNIEnv.DeleteLocalRef (native_paypalClientMetaDataId);
			global::System.GC.KeepAlive (context);
			// context and editText were passed only by handle, so they are kept alive until after
			// the call.
			global::System.GC.KeepAlive (editText);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSDK']/method[@name='collectTouchData' and count(parameter)=3 and parameter[1][@type='android.view.MotionEvent'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='java.lang.String']]"
	[Register ("collectTouchData", "(Landroid/view/MotionEvent;Landroid/content/Context;Ljava/lang/String;)V", "")]
	public unsafe void CollectTouchData (global::Android.Views.MotionEvent? motionEvent, global::Android.Content.Context? context, string? paypalClientMetaDataId)
	{
		// The Java signature puts the motion event first and the context second, unlike the other
		// methods here, where the context comes first.
		IntPtr native_paypalClientMetaDataId = JNIEnv.NewString (paypalClientMetaDataId);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// Each wrapped object is passed by its JNI handle, or as a null reference when it is
			// null.
			__args [0] = new JniArgumentValue ((motionEvent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) motionEvent).Handle);
			__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [2] = new JniArgumentValue (native_paypalClientMetaDataId);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("collectTouchData.(Landroid/view/MotionEvent;Landroid/content/Context;Ljava/lang/String;)V", this, __args);
		} finally {
			// Frees the identifier string and keeps the event and context reachable until the Java
			// call has returned or thrown.
			JNIEnv.DeleteLocalRef (native_paypalClientMetaDataId);
			global::System.GC.KeepAlive (motionEvent);
			global::System.GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSDK']/method[@name='setTelemetryFocusChanged' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.widget.EditText'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='boolean']]"
	[Register ("setTelemetryFocusChanged", "(Landroid/content/Context;Landroid/widget/EditText;Ljava/lang/String;Ljava/lang/String;Z)V", "")]
	public unsafe void SetTelemetryFocusChanged (global::Android.Content.Context? context, global::Android.Widget.EditText? editText, string? viewId, string? paypalClientMetaDataId, bool hasFocus)
	{
		// Same argument handling as CollectTelemetryData. Only the Java method name and the final
		// boolean, here hasFocus, differ.
		IntPtr native_viewId = JNIEnv.NewString (viewId);
		IntPtr native_paypalClientMetaDataId = JNIEnv.NewString (paypalClientMetaDataId);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((editText == null) ? IntPtr.Zero : ((global::Java.Lang.Object) editText).Handle);
			__args [2] = new JniArgumentValue (native_viewId);
			__args [3] = new JniArgumentValue (native_paypalClientMetaDataId);
			// hasFocus travels as a JNI boolean, the Z at the end of the signature.
			__args [4] = new JniArgumentValue (hasFocus);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("setTelemetryFocusChanged.(Landroid/content/Context;Landroid/widget/EditText;Ljava/lang/String;Ljava/lang/String;Z)V", this, __args);
		} finally {
			// Releases both strings and keeps the context and view reachable even when the Java
			// call throws.
			JNIEnv.DeleteLocalRef (native_viewId);
			JNIEnv.DeleteLocalRef (native_paypalClientMetaDataId);
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (editText);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSDK']/method[@name='setUp' and count(parameter)=1 and parameter[1][@type='lib.android.paypal.com.magnessdk.MagnesSettings']]"
	[Register ("setUp", "(Llib/android/paypal/com/magnessdk/MagnesSettings;)Llib/android/paypal/com/magnessdk/MagnesSettings;", "")]
	public unsafe global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings? SetUp (global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings? magnesSettings)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The settings wrapper's handle is read directly, with no cast; a null argument is
			// passed as a null reference.
			__args [0] = new JniArgumentValue ((magnesSettings == null) ? IntPtr.Zero : magnesSettings.Handle);
			var __id = _members.InstanceMethods.InvokeAbstractObjectMethod ("setUp.(Llib/android/paypal/com/magnessdk/MagnesSettings;)Llib/android/paypal/com/magnessdk/MagnesSettings;", this, __args);
			// The Java method's returned settings are wrapped and handed back; a null Java return
			// gives null.
			return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings> (__id.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// The settings object was lent only by handle, so it is kept alive until setUp has
			// returned.
			global::System.GC.KeepAlive (magnesSettings);
		}
	}

	/// <summary>
	/// Holds the class lookup for this type; each id string above must match a method on the Java
	/// class it names.
	/// </summary>
	private static readonly JniPeerMembers _members = new XAPeerMembers ("lib/android/paypal/com/magnessdk/MagnesSDK", typeof (MagnesSDK));
}
