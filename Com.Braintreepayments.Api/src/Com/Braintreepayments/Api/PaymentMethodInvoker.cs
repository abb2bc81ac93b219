/*
 * Gives a concrete managed type to Java `PaymentMethod` objects whose real class has no managed
 * wrapper of its own. `ApiPath` forwards to Java `getApiPath` through the member table registered
 * for `PaymentMethod`.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	[global::Android.Runtime.Register ("com/braintreepayments/api/PaymentMethod", DoNotGenerateAcw=true)]
	internal class PaymentMethodInvoker : PaymentMethod {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/PaymentMethod", typeof (PaymentMethodInvoker));

		public PaymentMethodInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PaymentMethod']/method[@name='getApiPath' and count(parameter)=0]"
		public override unsafe string ApiPath {
			[global::Android.Runtime.Register ("getApiPath", "()Ljava/lang/String;", "GetGetApiPathHandler")]
			get {
				const string __id = "getApiPath.()Ljava/lang/String;";
				// An abstract-method call dispatches virtually, so the Java subclass's
				// `getApiPath` implementation runs.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Copies the Java string into a managed string and releases the local reference
				// taken from the call.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
