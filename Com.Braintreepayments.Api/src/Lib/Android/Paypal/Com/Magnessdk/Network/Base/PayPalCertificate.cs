/*
 * Gives .NET code a Stream over the input stream returned by a Java class's static
 * getCertInputStream method. The class has no public constructor, so callers use only the static
 * CertInputStream property, and the internal constructor merely wraps an existing Java reference.
 * Every call resolves through the static _members table bound to the Java class name.
 */
using System;
using System.IO;
using Android.Runtime;

namespace Lib.Android.Paypal.Com.Magnessdk.Network.Base {
	// Metadata.xml XPath class reference: path="/api/package[@name='lib.android.paypal.com.magnessdk.network.base']/class[@name='PayPalCertificate']"
	[global::Android.Runtime.Register ("lib/android/paypal/com/magnessdk/network/base/PayPalCertificate", DoNotGenerateAcw=true)]
	public sealed class PayPalCertificate : global::Java.Lang.Object {

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("lib/android/paypal/com/magnessdk/network/base/PayPalCertificate", typeof (PayPalCertificate));

		public static unsafe global::System.IO.Stream CertInputStream {
			// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk.network.base']/class[@name='PayPalCertificate']/method[@name='getCertInputStream' and count(parameter)=0]"
			[Register ("getCertInputStream", "()Ljava/io/InputStream;", "")]
			get {
				// Each read calls the Java method again and wraps the InputStream it returns,
				// passing the local reference to the wrapper through TransferLocalRef. The Stream
				// is not kept here, so disposing it is left to the caller.
				return global::Android.Runtime.InputStreamInvoker.FromJniHandle (_members.StaticMethods.InvokeObjectMethod ("getCertInputStream.()Ljava/io/InputStream;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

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

		/// <summary>
		/// ThresholdClass and ThresholdType both read _members, so the Java class and managed type
		/// that the base class sees always belong to this binding.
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

		internal PayPalCertificate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
