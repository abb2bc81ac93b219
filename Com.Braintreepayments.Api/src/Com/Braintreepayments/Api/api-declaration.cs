using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Com.Braintreepayments.Api;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='BrowserSwitchStatus']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/BrowserSwitchStatus", "", "Com.Braintreepayments.Api.IBrowserSwitchStatusInvoker")]
	public partial interface IBrowserSwitchStatus : global::Java.Lang.Annotation.IAnnotation {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='BrowserSwitchStatus']/field[@name='CANCELED']"
		[Register ("CANCELED")]
		public const int Canceled = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='BrowserSwitchStatus']/field[@name='SUCCESS']"
		[Register ("SUCCESS")]
		public const int Success = 1;
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='ThreeDSecureShippingMethod']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/ThreeDSecureShippingMethod", "", "Com.Braintreepayments.Api.IThreeDSecureShippingMethodInvoker")]
	public partial interface IThreeDSecureShippingMethod : global::Java.Lang.Annotation.IAnnotation {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='ThreeDSecureShippingMethod']/field[@name='ELECTRONIC_DELIVERY']"
		[Register ("ELECTRONIC_DELIVERY")]
		public const int ElectronicDelivery = 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='ThreeDSecureShippingMethod']/field[@name='EXPEDITED']"
		[Register ("EXPEDITED")]
		public const int Expedited = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='ThreeDSecureShippingMethod']/field[@name='GROUND']"
		[Register ("GROUND")]
		public const int Ground = 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='ThreeDSecureShippingMethod']/field[@name='PRIORITY']"
		[Register ("PRIORITY")]
		public const int Priority = 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='ThreeDSecureShippingMethod']/field[@name='SAME_DAY']"
		[Register ("SAME_DAY")]
		public const int SameDay = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='ThreeDSecureShippingMethod']/field[@name='SHIP_TO_STORE']"
		[Register ("SHIP_TO_STORE")]
		public const int ShipToStore = 6;
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='ThreeDSecureResultCallback']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/ThreeDSecureResultCallback", "", "Com.Braintreepayments.Api.IThreeDSecureResultCallbackInvoker")]
	public partial interface IThreeDSecureResultCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='ThreeDSecureResultCallback']/method[@name='onResult' and count(parameter)=2 and parameter[1][@type='com.braintreepayments.api.ThreeDSecureResult'] and parameter[2][@type='java.lang.Exception']]"
		[Register ("onResult", "(Lcom/braintreepayments/api/ThreeDSecureResult;Ljava/lang/Exception;)V", "GetOnResult_Lcom_braintreepayments_api_ThreeDSecureResult_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IThreeDSecureResultCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (global::Com.Braintreepayments.Api.ThreeDSecureResult? p0, global::Java.Lang.Exception? p1);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='TokenizeCallback']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/TokenizeCallback", "", "Com.Braintreepayments.Api.ITokenizeCallbackInvoker")]
	public partial interface ITokenizeCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='TokenizeCallback']/method[@name='onResult' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.Exception']]"
		[Register ("onResult", "(Lorg/json/JSONObject;Ljava/lang/Exception;)V", "GetOnResult_Lorg_json_JSONObject_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.ITokenizeCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (global::Org.Json.JSONObject? tokenizationResponse, global::Java.Lang.Exception? exception);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='UnionPayEnrollCallback']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/UnionPayEnrollCallback", "", "Com.Braintreepayments.Api.IUnionPayEnrollCallbackInvoker")]
	public partial interface IUnionPayEnrollCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='UnionPayEnrollCallback']/method[@name='onResult' and count(parameter)=2 and parameter[1][@type='com.braintreepayments.api.UnionPayEnrollment'] and parameter[2][@type='java.lang.Exception']]"
		[Register ("onResult", "(Lcom/braintreepayments/api/UnionPayEnrollment;Ljava/lang/Exception;)V", "GetOnResult_Lcom_braintreepayments_api_UnionPayEnrollment_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IUnionPayEnrollCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (global::Com.Braintreepayments.Api.UnionPayEnrollment? p0, global::Java.Lang.Exception? p1);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='UnionPayFetchCapabilitiesCallback']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/UnionPayFetchCapabilitiesCallback", "", "Com.Braintreepayments.Api.IUnionPayFetchCapabilitiesCallbackInvoker")]
	public partial interface IUnionPayFetchCapabilitiesCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='UnionPayFetchCapabilitiesCallback']/method[@name='onResult' and count(parameter)=2 and parameter[1][@type='com.braintreepayments.api.UnionPayCapabilities'] and parameter[2][@type='java.lang.Exception']]"
		[Register ("onResult", "(Lcom/braintreepayments/api/UnionPayCapabilities;Ljava/lang/Exception;)V", "GetOnResult_Lcom_braintreepayments_api_UnionPayCapabilities_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IUnionPayFetchCapabilitiesCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (global::Com.Braintreepayments.Api.UnionPayCapabilities? p0, global::Java.Lang.Exception? p1);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='UnionPayTokenizeCallback']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/UnionPayTokenizeCallback", "", "Com.Braintreepayments.Api.IUnionPayTokenizeCallbackInvoker")]
	public partial interface IUnionPayTokenizeCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='UnionPayTokenizeCallback']/method[@name='onResult' and count(parameter)=2 and parameter[1][@type='com.braintreepayments.api.CardNonce'] and parameter[2][@type='java.lang.Exception']]"
		[Register ("onResult", "(Lcom/braintreepayments/api/CardNonce;Ljava/lang/Exception;)V", "GetOnResult_Lcom_braintreepayments_api_CardNonce_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.IUnionPayTokenizeCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (global::Com.Braintreepayments.Api.CardNonce? p0, global::Java.Lang.Exception? p1);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='VenmoIsReadyToPayCallback']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/VenmoIsReadyToPayCallback", "", "Com.Braintreepayments.Api.IVenmoIsReadyToPayCallbackInvoker")]
	public partial interface IVenmoIsReadyToPayCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/interface[@name='VenmoIsReadyToPayCallback']/method[@name='onResult' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.Exception']]"
		[Register ("onResult", "(ZLjava/lang/Exception;)V", "GetOnResult_ZLjava_lang_Exception_Handler:Com.Braintreepayments.Api.IVenmoIsReadyToPayCallbackInvoker, BraintreeAndroid.Maui")]
		void OnResult (bool p0, global::Java.Lang.Exception? p1);
	}
}
