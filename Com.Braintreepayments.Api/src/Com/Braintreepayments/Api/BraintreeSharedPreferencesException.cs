/*
 * Binds a Java exception class to a managed exception type, so an instance raised on the Java side
 * can be handled in C# as this type, with every lookup below served by one shared member table.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
namespace Com.Braintreepayments.Api;
/// <summary>
/// An <see cref="!:Java.Lang.Exception" /> that is thrown by <see cref="T:Com.Braintreepayments.Api.BraintreeSharedPreferences" />.
/// </summary>
[Register("com/braintreepayments/api/BraintreeSharedPreferencesException", DoNotGenerateAcw = true)]
[Obsolete("This class is obsoleted in this android platform")]
public class BraintreeSharedPreferencesException : Java.Lang.Exception
{
	/// <summary>
	/// Built once per type from the JNI class name and the managed type; the class handle and
	/// threshold properties below all read from it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers("com/braintreepayments/api/BraintreeSharedPreferencesException", typeof(BraintreeSharedPreferencesException));

	/// <summary>
	/// Wraps an existing Java object handle; transfer tells the base how to treat ownership of that
	/// reference.
	/// </summary>
	protected BraintreeSharedPreferencesException(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public override JniPeerMembers JniPeerMembers {
		get {
			return _members;
		}
	}

	/// <summary>
	/// Reports the same Java class as class_ref, so the base binding resolves against this class.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected override Type ThresholdType {
		get {
			return _members.ManagedPeerType;
		}
	}
}
