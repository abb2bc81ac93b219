/*
 * Wraps a Java result object and exposes its two getters as read-only properties: a JSON object
 * and a string. MagnesSDK's Collect and CollectAndSubmit return instances through the internal
 * handle constructor. The public constructor creates a fresh Java instance with its no-argument
 * constructor. Nothing is cached on the managed side, so each property read is a separate JNI
 * call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lib.Android.Paypal.Com.Magnessdk;

// Metadata.xml XPath class reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesResult']"
[global::Android.Runtime.RegisterAttribute ("lib/android/paypal/com/magnessdk/MagnesResult", DoNotGenerateAcw=true)]
public sealed class MagnesResult : global::Java.Lang.Object
{
	internal new static IntPtr class_ref {
		get {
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
			return _members.ManagedPeerType;
		}
	}

	/// <summary>
	/// Used when a Java reference is wrapped, as happens with the results of MagnesSDK's collect
	/// calls.
	/// </summary>
	internal MagnesResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesResult']/constructor[@name='MagnesResult' and count(parameter)=0]"
	[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
	public unsafe MagnesResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Skips creation when the handle is already set, because Java is then activating this
		// managed peer for an object it made itself.
		if (Handle != IntPtr.Zero)
			return;

		// No arguments are needed, so null is passed for the argument buffer to both creation
		// steps. SetHandle sits between them so the wrapper is registered before the Java
		// constructor runs.
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesResult']/method[@name='getDeviceInfo' and count(parameter)=0]"
	public unsafe global::Org.Json.JSONObject? DeviceInfo {
		[Register ("getDeviceInfo", "()Lorg/json/JSONObject;", "")]
		get {
			const string __id = "getDeviceInfo.()Lorg/json/JSONObject;";
			// Each read calls the Java getter again, so the property always reflects the Java
			// object's current value and costs one JNI call.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// A null Java return yields a null property, hence the nullable type; otherwise the
			// wrapper takes over the local reference.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesResult']/method[@name='getPaypalClientMetaDataId' and count(parameter)=0]"
	public unsafe string? PaypalClientMetaDataId {
		[Register ("getPaypalClientMetaDataId", "()Ljava/lang/String;", "")]
		get {
			const string __id = "getPaypalClientMetaDataId.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// GetString converts the Java string to a managed string and frees its local
			// reference; a null Java string stays null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Lookup table for this class; the getter ids above must match methods on the Java class it
	/// names.
	/// </summary>
	private static readonly JniPeerMembers _members = new XAPeerMembers ("lib/android/paypal/com/magnessdk/MagnesResult", typeof (MagnesResult));
}
