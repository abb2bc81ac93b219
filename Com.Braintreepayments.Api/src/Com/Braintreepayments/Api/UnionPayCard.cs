/*
 * Binds the Java class UnionPayCard in the same way as the other Braintree types: static JNI
 * members, three overrides reading them, and a constructor that wraps a handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='UnionPayCard']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/UnionPayCard", DoNotGenerateAcw=true)]
	public class UnionPayCard : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/UnionPayCard", typeof (UnionPayCard));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected, so only derived types or the runtime can wrap a Java reference as this type.
		/// </summary>
		protected UnionPayCard (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
