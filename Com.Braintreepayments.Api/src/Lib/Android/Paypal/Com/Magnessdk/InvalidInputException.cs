/*
 * Gives managed code a Java exception type it can construct with either a message or a cause and
 * can catch when Java code throws it. Both public constructors create the Java object first and
 * then bind this wrapper to it. The protected constructor instead wraps a Java exception the
 * runtime already holds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lib.Android.Paypal.Com.Magnessdk;

// Metadata.xml XPath class reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='InvalidInputException']"
[global::Android.Runtime.RegisterAttribute ("lib/android/paypal/com/magnessdk/InvalidInputException", DoNotGenerateAcw=true)]
public class InvalidInputException : global::Java.Lang.Exception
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
	/// Wraps an existing Java exception, for example one thrown by a Java call and surfaced in
	/// managed code, without creating a new one.
	/// </summary>
	protected InvalidInputException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='InvalidInputException']/constructor[@name='InvalidInputException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;)V", "")]
	public unsafe InvalidInputException (string? message) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A handle is already set when Java created this object and is activating its managed
		// peer; creating a second Java instance here would leave this wrapper pointing at the
		// wrong object.
		if (Handle != IntPtr.Zero)
			return;

		// The message becomes a local Java string, or a null reference when message is null.
		IntPtr native_message = JNIEnv.NewString (message);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_message);
			// StartCreateInstance allocates the Java object for GetType() and SetHandle binds it
			// to this wrapper. Only then does FinishCreateInstance run the Java constructor, so
			// the peer is registered before any Java code sees the object.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
		} finally {
			// Released in finally so the message string does not stay in the local reference table
			// if construction throws.
			JNIEnv.DeleteLocalRef (native_message);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='InvalidInputException']/constructor[@name='InvalidInputException' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
	[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/Throwable;)V", "")]
	public unsafe InvalidInputException (global::Java.Lang.Throwable? cause) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null cause is passed to Java as a null reference; otherwise only the cause's
			// handle goes into the argument buffer.
			__args [0] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : cause.Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Throwable;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Throwable;)V", this, __args);
		} finally {
			// Keeps cause reachable until the Java constructor has returned, since only its raw
			// handle was passed.
			global::System.GC.KeepAlive (cause);
		}
	}

	/// <summary>
	/// Holds the Java class and the constructor signatures used above.
	/// </summary>
	private static readonly JniPeerMembers _members = new XAPeerMembers ("lib/android/paypal/com/magnessdk/InvalidInputException", typeof (InvalidInputException));
}
