/*
 * Declares the managed shape of the Java interface MagnesNetworking. Each Register attribute maps
 * a member to its Java method name and JNI signature. It also names a connector on
 * IMagnesNetworkingInvoker, the type the interface's own Register gives for wrapping Java
 * implementations.
 */
using System;
using Android.Runtime;

namespace Lib.Android.Paypal.Com.Magnessdk.Network.Base {
	// Metadata.xml XPath interface reference: path="/api/package[@name='lib.android.paypal.com.magnessdk.network.base']/interface[@name='MagnesNetworking']"
	[global::Android.Runtime.Register ("lib/android/paypal/com/magnessdk/network/base/MagnesNetworking", "", "Lib.Android.Paypal.Com.Magnessdk.Network.Base.IMagnesNetworkingInvoker")]
	public interface IMagnesNetworking : global::Android.Runtime.IJavaObject {

		string PayPalDebugId {
			[global::Android.Runtime.Register ("getPayPalDebugId", "()Ljava/lang/String;", "GetGetPayPalDebugIdHandler:Lib.Android.Paypal.Com.Magnessdk.Network.Base.IMagnesNetworkingInvoker, BraintreeAndroid.Maui")] get;
		}

		[global::Android.Runtime.Register ("execute", "([B)I", "GetExecute_arrayBHandler:Lib.Android.Paypal.Com.Magnessdk.Network.Base.IMagnesNetworkingInvoker, BraintreeAndroid.Maui")]
		int Execute (byte[] p0);

		[global::Android.Runtime.Register ("getResponseContent", "()[B", "GetGetResponseContentHandler:Lib.Android.Paypal.Com.Magnessdk.Network.Base.IMagnesNetworkingInvoker, BraintreeAndroid.Maui")]
		byte[] GetResponseContent ();

		/// <summary>
		/// Takes a java.util.Map, which appears here as a string dictionary that may be null.
		/// </summary>
		[global::Android.Runtime.Register ("setHeader", "(Ljava/util/Map;)V", "GetSetHeader_Ljava_util_Map_Handler:Lib.Android.Paypal.Com.Magnessdk.Network.Base.IMagnesNetworkingInvoker, BraintreeAndroid.Maui")]
		void SetHeader (global::System.Collections.Generic.IDictionary<string, string>? p0);

		[global::Android.Runtime.Register ("setUri", "(Landroid/net/Uri;)V", "GetSetUri_Landroid_net_Uri_Handler:Lib.Android.Paypal.Com.Magnessdk.Network.Base.IMagnesNetworkingInvoker, BraintreeAndroid.Maui")]
		void SetUri (global::Android.Net.Uri p0);

	}
}
