/*
 * Exposes the Java logging helper to .NET code as a wrapper class. It carries two string constants
 * and a static `Instance` property that reads the Java class's `INSTANCE` field on every access. A
 * new wrapper around that field's value is returned each time. The internal constructor lets the
 * runtime wrap an existing Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	[global::Android.Runtime.Register ("com/braintreepayments/api/LoggingUtils", DoNotGenerateAcw=true)]
	public sealed class LoggingUtils : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for the Java class's members, shared by every instance of this wrapper.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/LoggingUtils", typeof (LoggingUtils));

		[global::Android.Runtime.Register ("LISTENER_WARNING")]
		public const string ListenerWarning = (string) "Unable to deliver result to null listener";

		[global::Android.Runtime.Register ("TAG")]
		public const string Tag = (string) "Braintree SDK";

		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Braintreepayments.Api.LoggingUtils? Instance {
			get {
				const string __id = "INSTANCE.Lcom/braintreepayments/api/LoggingUtils;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef makes the returned wrapper own the local reference from the
				// field read, so no separate release is needed here.
				return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.LoggingUtils> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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
		/// Runtime path for wrapping an existing Java object; `transfer` says whether the wrapper
		/// takes over that reference.
		/// </summary>
		internal LoggingUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
