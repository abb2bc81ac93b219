/*
 * Wraps a Java class whose only constructor in this binding takes no arguments, so .NET code can
 * create the Java object and hold it as a Java.Lang.Object. The static _members table resolves the
 * Java class by name. The public constructor uses that table's instance-creation calls to build a
 * new Java object, while the internal constructor only wraps a Java reference that already exists.
 */
using System;
using Android.Runtime;

namespace Lib.Android.Paypal.Com.Magnessdk.Network.Base {
	// Metadata.xml XPath class reference: path="/api/package[@name='lib.android.paypal.com.magnessdk.network.base']/class[@name='MagnesNetworkingFactoryImpl']"
	[global::Android.Runtime.Register ("lib/android/paypal/com/magnessdk/network/base/MagnesNetworkingFactoryImpl", DoNotGenerateAcw=true)]
	public sealed class MagnesNetworkingFactoryImpl : global::Java.Lang.Object {

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("lib/android/paypal/com/magnessdk/network/base/MagnesNetworkingFactoryImpl", typeof (MagnesNetworkingFactoryImpl));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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

		internal MagnesNetworkingFactoryImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lib.android.paypal.com.magnessdk.network.base']/class[@name='MagnesNetworkingFactoryImpl']/constructor[@name='MagnesNetworkingFactoryImpl' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MagnesNetworkingFactoryImpl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is given a zero handle. If a handle is nonetheless attached by
			// now, a Java object already backs this wrapper, and a second one must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Creation happens in three steps in a fixed order. First the object is allocated for
			// the runtime type with the ()V signature, then its local reference is attached as
			// this wrapper's handle. Finishing last lets the Java constructor run against a peer
			// that already has its handle.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
