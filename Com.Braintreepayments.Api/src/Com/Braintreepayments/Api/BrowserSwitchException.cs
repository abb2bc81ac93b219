/*
 * Wraps a Java exception class so managed code can catch and inspect it as a Java.Lang.Exception.
 * It has no public constructor, so managed instances come only from wrapping an existing Java
 * exception reference.
 */
using System;
using Android.Runtime;

namespace Com.Braintreepayments.Api;

// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchException']"
[global::Android.Runtime.Register ("com/braintreepayments/api/BrowserSwitchException", DoNotGenerateAcw=true)]
public class BrowserSwitchException : global::Java.Lang.Exception {
	/// <summary>
	/// Member table tied to this exception's Java class, used for the class handle and threshold
	/// values.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/BrowserSwitchException", typeof (BrowserSwitchException));

	internal static IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Threshold values mark this wrapper's own class and type for the base exception's dispatch
	/// checks.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Adopts an existing Java exception reference under the given ownership rule.
	/// </summary>
	protected BrowserSwitchException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}
}
