/*
 * Exposes the Java class com/braintreepayments/api/GooglePayCardNonce to C# in both directions
 * over JNI. Each managed property getter looks up the matching Java getter by name and signature
 * in the shared _members table, calls it, and turns the returned local reference into a managed
 * string or wrapper object. In the other direction, each Get…Handler method named in a Register
 * attribute lazily builds a delegate around a static n_ callback. That callback lets Java invoke
 * the managed property on the wrapper for the native this pointer and hands the value back as a
 * JNI handle. Creator reads the static CREATOR field the same way.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayCardNonce']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/GooglePayCardNonce", DoNotGenerateAcw=true)]
	public class GooglePayCardNonce : global::Com.Braintreepayments.Api.PaymentMethodNonce {
		/// <summary>
		/// Keyed by the JNI class name and this managed type; every property, callback and static
		/// field below resolves its JNI member IDs through this one table using "name.signature"
		/// strings.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/GooglePayCardNonce", typeof (GooglePayCardNonce));

		/// <summary>
		/// Returns the same JNI class handle as ThresholdClass, for use by other types in this
		/// assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Overriding this makes calls from PaymentMethodNonce's members resolve against this
			// class's table instead of the base class's.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Hands the Java.Lang.Object base this class's JNI handle in place of the one
			// inherited from PaymentMethodNonce.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Pairs with ThresholdClass: the managed type that corresponds to that JNI class.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor, so a wrapper is created only around an existing Java object;
		/// transfer tells the base how to treat javaReference, for example whether a local
		/// reference passed in is taken over.
		/// </summary>
		protected GooglePayCardNonce (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached callback delegate; it stays null until GetGetBillingAddressHandler first runs and
		/// is reused afterwards.
		/// </summary>
		static Delegate cb_getBillingAddress;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once and returns the cached one on later calls. The
		/// _JniMarshal_PP_L shape takes the JNI environment and this pointer and returns an object
		/// reference.
		/// </summary>
		static Delegate GetGetBillingAddressHandler ()
		{
			if (cb_getBillingAddress == null)
				cb_getBillingAddress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBillingAddress);
			return cb_getBillingAddress;
		}

		/// <summary>
		/// DoNotTransfer is used because native__this belongs to the Java caller; the wrapper must
		/// not delete it. The property value is returned as a new local handle, so a null address
		/// comes back to Java as a null reference.
		/// </summary>
		static IntPtr n_GetBillingAddress (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.GooglePayCardNonce __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayCardNonce> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.BillingAddress);
		}
#pragma warning restore 0169

		static Delegate cb_getBin;
#pragma warning disable 0169
		static Delegate GetGetBinHandler ()
		{
			if (cb_getBin == null)
				cb_getBin = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBin);
			return cb_getBin;
		}

		/// <summary>
		/// String results cross back by building a new Java string from the managed value, unlike
		/// the object-valued callbacks, which hand back the existing object's handle.
		/// </summary>
		static IntPtr n_GetBin (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.GooglePayCardNonce __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayCardNonce> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Bin);
		}
#pragma warning restore 0169

		static Delegate cb_getBinData;
#pragma warning disable 0169
		static Delegate GetGetBinDataHandler ()
		{
			if (cb_getBinData == null)
				cb_getBinData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBinData);
			return cb_getBinData;
		}

		/// <summary>
		/// Same pattern as n_GetBillingAddress, but for the BinData wrapper object.
		/// </summary>
		static IntPtr n_GetBinData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.GooglePayCardNonce __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayCardNonce> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.BinData);
		}
#pragma warning restore 0169

		static Delegate cb_getCardNetwork;
#pragma warning disable 0169
		static Delegate GetGetCardNetworkHandler ()
		{
			if (cb_getCardNetwork == null)
				cb_getCardNetwork = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardNetwork);
			return cb_getCardNetwork;
		}

		/// <summary>
		/// Returns CardNetwork as a fresh Java string, as n_GetBin does.
		/// </summary>
		static IntPtr n_GetCardNetwork (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.GooglePayCardNonce __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayCardNonce> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.CardNetwork);
		}
#pragma warning restore 0169

		static Delegate cb_getCardType;
#pragma warning disable 0169
		static Delegate GetGetCardTypeHandler ()
		{
			if (cb_getCardType == null)
				cb_getCardType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardType);
			return cb_getCardType;
		}

		/// <summary>
		/// Returns CardType as a fresh Java string, as n_GetBin does.
		/// </summary>
		static IntPtr n_GetCardType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.GooglePayCardNonce __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayCardNonce> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.CardType);
		}
#pragma warning restore 0169

		static Delegate cb_getEmail;
#pragma warning disable 0169
		static Delegate GetGetEmailHandler ()
		{
			if (cb_getEmail == null)
				cb_getEmail = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEmail);
			return cb_getEmail;
		}

		/// <summary>
		/// Returns Email as a fresh Java string, as n_GetBin does.
		/// </summary>
		static IntPtr n_GetEmail (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.GooglePayCardNonce __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayCardNonce> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Email);
		}
#pragma warning restore 0169

		static Delegate cb_isNetworkTokenized;
#pragma warning disable 0169
		/// <summary>
		/// Uses the _JniMarshal_PP_Z shape, whose return is a JNI boolean rather than an object
		/// reference.
		/// </summary>
		static Delegate GetIsNetworkTokenizedHandler ()
		{
			if (cb_isNetworkTokenized == null)
				cb_isNetworkTokenized = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsNetworkTokenized);
			return cb_isNetworkTokenized;
		}

		/// <summary>
		/// A primitive boolean needs no handle conversion, so the property value is returned
		/// directly.
		/// </summary>
		static bool n_IsNetworkTokenized (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.GooglePayCardNonce __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayCardNonce> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsNetworkTokenized;
		}
#pragma warning restore 0169

		static Delegate cb_getLastFour;
#pragma warning disable 0169
		static Delegate GetGetLastFourHandler ()
		{
			if (cb_getLastFour == null)
				cb_getLastFour = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastFour);
			return cb_getLastFour;
		}

		/// <summary>
		/// Returns LastFour as a fresh Java string, as n_GetBin does.
		/// </summary>
		static IntPtr n_GetLastFour (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.GooglePayCardNonce __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayCardNonce> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.LastFour);
		}
#pragma warning restore 0169

		static Delegate cb_getLastTwo;
#pragma warning disable 0169
		static Delegate GetGetLastTwoHandler ()
		{
			if (cb_getLastTwo == null)
				cb_getLastTwo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastTwo);
			return cb_getLastTwo;
		}

		/// <summary>
		/// Returns LastTwo as a fresh Java string, as n_GetBin does.
		/// </summary>
		static IntPtr n_GetLastTwo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.GooglePayCardNonce __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayCardNonce> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.LastTwo);
		}
#pragma warning restore 0169

		static Delegate cb_getShippingAddress;
#pragma warning disable 0169
		static Delegate GetGetShippingAddressHandler ()
		{
			if (cb_getShippingAddress == null)
				cb_getShippingAddress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetShippingAddress);
			return cb_getShippingAddress;
		}

		/// <summary>
		/// Same as n_GetBillingAddress but reads ShippingAddress; both use the PostalAddress type.
		/// </summary>
		static IntPtr n_GetShippingAddress (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.GooglePayCardNonce __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayCardNonce> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ShippingAddress);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Braintreepayments.Api.PostalAddress? BillingAddress {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayCardNonce']/method[@name='getBillingAddress' and count(parameter)=0]"
			[Register ("getBillingAddress", "()Lcom/braintreepayments/api/PostalAddress;", "GetGetBillingAddressHandler")]
			get {
				// The ID joins the Java method name to its JNI signature: "()" means no parameters
				// and "Lcom/braintreepayments/api/PostalAddress;" is the return type.
				const string __id = "getBillingAddress.()Lcom/braintreepayments/api/PostalAddress;";
					// Dispatches as a virtual Java call, so a Java subclass's override of
					// getBillingAddress is the one that runs; null means no arguments.
					var __ret = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the wrapper take over the local reference from the
					// call; a null Java result gives a null PostalAddress.
					return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PostalAddress> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string? Bin {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayCardNonce']/method[@name='getBin' and count(parameter)=0]"
			[Register ("getBin", "()Ljava/lang/String;", "GetGetBinHandler")]
			get {
				// "()Ljava/lang/String;" means no parameters, returning java.lang.String.
				const string __id = "getBin.()Ljava/lang/String;";
					var __ret = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Copies the Java string into a managed string and releases the local
					// reference; a null Java string gives null.
					return JNIEnv.GetString (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe global::Com.Braintreepayments.Api.BinData? BinData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayCardNonce']/method[@name='getBinData' and count(parameter)=0]"
			[Register ("getBinData", "()Lcom/braintreepayments/api/BinData;", "GetGetBinDataHandler")]
			get {
				// Returns a BinData object; the signature follows the same form as
				// getBillingAddress.
				const string __id = "getBinData.()Lcom/braintreepayments/api/BinData;";
					var __ret = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The same ownership rule as BillingAddress applies: the wrapper takes over
					// the returned local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BinData> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string? CardNetwork {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayCardNonce']/method[@name='getCardNetwork' and count(parameter)=0]"
			[Register ("getCardNetwork", "()Ljava/lang/String;", "GetGetCardNetworkHandler")]
			get {
				const string __id = "getCardNetwork.()Ljava/lang/String;";
					var __ret = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Converted with GetString, like Bin, so the local reference is released after
					// copying.
					return JNIEnv.GetString (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string? CardType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayCardNonce']/method[@name='getCardType' and count(parameter)=0]"
			[Register ("getCardType", "()Ljava/lang/String;", "GetGetCardTypeHandler")]
			get {
				const string __id = "getCardType.()Ljava/lang/String;";
					var __ret = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Converted with GetString, like Bin, so the local reference is released after
					// copying.
					return JNIEnv.GetString (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string? Email {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayCardNonce']/method[@name='getEmail' and count(parameter)=0]"
			[Register ("getEmail", "()Ljava/lang/String;", "GetGetEmailHandler")]
			get {
				const string __id = "getEmail.()Ljava/lang/String;";
					var __ret = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Converted with GetString, like Bin, so the local reference is released after
					// copying.
					return JNIEnv.GetString (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe bool IsNetworkTokenized {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayCardNonce']/method[@name='isNetworkTokenized' and count(parameter)=0]"
			[Register ("isNetworkTokenized", "()Z", "GetIsNetworkTokenizedHandler")]
			get {
				// "()Z" is the JNI signature for a no-argument method returning boolean.
				const string __id = "isNetworkTokenized.()Z";
					// The boolean call returns the primitive directly, so there is no handle to
					// convert or release.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		public virtual unsafe string? LastFour {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayCardNonce']/method[@name='getLastFour' and count(parameter)=0]"
			[Register ("getLastFour", "()Ljava/lang/String;", "GetGetLastFourHandler")]
			get {
				const string __id = "getLastFour.()Ljava/lang/String;";
					var __ret = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Converted with GetString, like Bin, so the local reference is released after
					// copying.
					return JNIEnv.GetString (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string? LastTwo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayCardNonce']/method[@name='getLastTwo' and count(parameter)=0]"
			[Register ("getLastTwo", "()Ljava/lang/String;", "GetGetLastTwoHandler")]
			get {
				const string __id = "getLastTwo.()Ljava/lang/String;";
					var __ret = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Converted with GetString, like Bin, so the local reference is released after
					// copying.
					return JNIEnv.GetString (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe global::Com.Braintreepayments.Api.PostalAddress? ShippingAddress {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayCardNonce']/method[@name='getShippingAddress' and count(parameter)=0]"
			[Register ("getShippingAddress", "()Lcom/braintreepayments/api/PostalAddress;", "GetGetShippingAddressHandler")]
			get {
				const string __id = "getShippingAddress.()Lcom/braintreepayments/api/PostalAddress;";
					var __ret = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Same conversion as BillingAddress, reading the Java shipping address
					// instead.
					return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PostalAddress> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayCardNonce']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator? Creator {
			// Static with no backing field, so every read goes back to the Java class for the
			// current CREATOR value.
			get {
				// Field IDs pair the field name with its type signature; "Parcelable$Creator" is
				// the JNI form of the nested interface Parcelable.Creator.
				const string __id = "CREATOR.Landroid/os/Parcelable$Creator;";
				var __ret = _members.StaticFields.GetObjectValue (__id);
				// Wraps the returned local reference as an IParcelableCreator, taking it over the
				// same way the object-valued getters do.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
