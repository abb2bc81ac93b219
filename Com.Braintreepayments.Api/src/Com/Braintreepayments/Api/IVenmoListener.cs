/*
 * Declares a Java listener interface to .NET with one method for failure and one for success.
 */
using System;
using Android.Runtime;

namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='VenmoListener']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/VenmoListener", "", "Com.Braintreepayments.Api.IVenmoListenerInvoker")]
	public interface IVenmoListener : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Each Register entry binds the method to its Java name and JNI signature and names the
		/// invoker handler that routes calls between Java and managed code.
		/// </summary>
		[global::Android.Runtime.Register ("onVenmoFailure", "(Ljava/lang/Exception;)V", "GetOnVenmoFailure_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IVenmoListenerInvoker, BraintreeAndroid.Maui")]
		void OnVenmoFailure (global::Java.Lang.Exception? p0);

		[global::Android.Runtime.Register ("onVenmoSuccess", "(Lcom/braintreepayments/api/VenmoAccountNonce;)V", "GetOnVenmoSuccess_Lcom_braintreepayments_api_VenmoAccountNonce_Handler:Com.Braintreepayments.Api.IVenmoListenerInvoker, BraintreeAndroid.Maui")]
		void OnVenmoSuccess (global::Com.Braintreepayments.Api.VenmoAccountNonce? p0);

	}
}
