/*
 * Declares a Java callback interface with one method that receives only an exception, which may be
 * null.
 */
using System;
using Android.Runtime;

namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='VenmoTokenizeAccountCallback']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/VenmoTokenizeAccountCallback", "", "Com.Braintreepayments.Api.IVenmoTokenizeAccountCallbackInvoker")]
	public interface IVenmoTokenizeAccountCallback : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Bound to the Java onResult taking a java.lang.Exception, through the named invoker
		/// handler.
		/// </summary>
		[global::Android.Runtime.Register ("onResult", "(Ljava/lang/Exception;)V", "GetOnResult_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IVenmoTokenizeAccountCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (global::Java.Lang.Exception? p0);

	}
}
