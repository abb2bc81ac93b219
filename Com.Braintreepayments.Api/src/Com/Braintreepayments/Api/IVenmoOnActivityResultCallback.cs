/*
 * Declares a Java callback interface whose single method receives a Venmo account nonce and an
 * exception.
 */
using System;
using Android.Runtime;

namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='VenmoOnActivityResultCallback']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/VenmoOnActivityResultCallback", "", "Com.Braintreepayments.Api.IVenmoOnActivityResultCallbackInvoker")]
	public interface IVenmoOnActivityResultCallback : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Both arguments are nullable, and the Register entry ties the method to the Java onResult
		/// and its invoker handler.
		/// </summary>
		[global::Android.Runtime.Register ("onResult", "(Lcom/braintreepayments/api/VenmoAccountNonce;Ljava/lang/Exception;)V", "GetOnResult_Lcom_braintreepayments_api_VenmoAccountNonce_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IVenmoOnActivityResultCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (global::Com.Braintreepayments.Api.VenmoAccountNonce? p0, global::Java.Lang.Exception? p1);

	}
}
