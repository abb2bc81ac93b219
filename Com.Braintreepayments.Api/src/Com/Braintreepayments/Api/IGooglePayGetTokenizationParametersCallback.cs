/*
 * Declares a Java callback interface to .NET, with one method that receives tokenization
 * parameters and a collection of Java integers.
 */
using System;
using Android.Runtime;

namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='GooglePayGetTokenizationParametersCallback']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/GooglePayGetTokenizationParametersCallback", "", "Com.Braintreepayments.Api.IGooglePayGetTokenizationParametersCallbackInvoker")]
	public interface IGooglePayGetTokenizationParametersCallback : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The Register attribute maps this method to the Java onResult with its JNI signature. It
		/// also names the invoker handler used when a call crosses between Java and managed code.
		/// Either argument may be null.
		/// </summary>
		[global::Android.Runtime.Register ("onResult", "(Lcom/google/android/gms/wallet/PaymentMethodTokenizationParameters;Ljava/util/Collection;)V", "GetOnResult_Lcom_google_android_gms_wallet_PaymentMethodTokenizationParameters_Ljava_util_Collection_Handler:Com.Braintreepayments.Api.IGooglePayGetTokenizationParametersCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (global::Android.Gms.Wallet.PaymentMethodTokenizationParameters? p0, global::System.Collections.Generic.ICollection<global::Java.Lang.Integer>? p1);

	}
}
