/*
 * Exposes a Java address-parsing class to .NET through JNI. Each managed call finds the matching
 * Java member by name and signature through the shared _members table. It passes object arguments
 * as raw JNI handles and wraps the returned Java object as a managed PostalAddress. The constants
 * copy the Java class's JSON key strings and, as C# const values, are compiled into callers. Two
 * pairs share a value: CountryCodeKey and UserAddressCountryCodeKey are both "countryCode", and
 * PostalCodeKey and UserAddressPostalCodeKey are both "postalCode". FromJson is static, while
 * FromUserAddressJson needs an instance, such as the one Instance reads from the Java singleton
 * field.
 */
using System;
using System.Runtime.CompilerServices;
using Com.Braintreepayments.Api;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/PostalAddressParser", DoNotGenerateAcw=true)]
	public sealed partial class PostalAddressParser : global::Java.Lang.Object {
		/// <summary>
		/// Each read fetches the Java static INSTANCE field through _members and wraps the
		/// reference it returns. The descriptor string holds the field name plus its JNI type, and
		/// it must match the Java field exactly or the lookup fails at runtime.
		/// </summary>
		[Register ("INSTANCE")]
		public static global::Com.Braintreepayments.Api.PostalAddressParser Instance {
			get {
				// TransferLocalRef hands the local JNI reference from the field read to the
				// wrapper, so this getter does not free it itself. A null field gives a zero
				// handle and therefore a null result.
				return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PostalAddressParser> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/braintreepayments/api/PostalAddressParser;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='COUNTRY_CODE_ALPHA_2_KEY']"
		[Register ("COUNTRY_CODE_ALPHA_2_KEY")]
		public const string CountryCodeAlpha2Key = (string) "country";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='COUNTRY_CODE_KEY']"
		[Register ("COUNTRY_CODE_KEY")]
		public const string CountryCodeKey = (string) "countryCode";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='COUNTRY_CODE_UNDERSCORE_KEY']"
		[Register ("COUNTRY_CODE_UNDERSCORE_KEY")]
		public const string CountryCodeUnderscoreKey = (string) "country_code";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='EXTENDED_ADDRESS_KEY']"
		[Register ("EXTENDED_ADDRESS_KEY")]
		public const string ExtendedAddressKey = (string) "street2";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='LINE_1_KEY']"
		[Register ("LINE_1_KEY")]
		public const string Line1Key = (string) "line1";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='LINE_2_KEY']"
		[Register ("LINE_2_KEY")]
		public const string Line2Key = (string) "line2";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='LOCALITY_KEY']"
		[Register ("LOCALITY_KEY")]
		public const string LocalityKey = (string) "city";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='POSTAL_CODE_KEY']"
		[Register ("POSTAL_CODE_KEY")]
		public const string PostalCodeKey = (string) "postalCode";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='POSTAL_CODE_UNDERSCORE_KEY']"
		[Register ("POSTAL_CODE_UNDERSCORE_KEY")]
		public const string PostalCodeUnderscoreKey = (string) "postal_code";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='RECIPIENT_NAME_KEY']"
		[Register ("RECIPIENT_NAME_KEY")]
		public const string RecipientNameKey = (string) "recipientName";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='RECIPIENT_NAME_UNDERSCORE_KEY']"
		[Register ("RECIPIENT_NAME_UNDERSCORE_KEY")]
		public const string RecipientNameUnderscoreKey = (string) "recipient_name";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='REGION_KEY']"
		[Register ("REGION_KEY")]
		public const string RegionKey = (string) "state";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='STREET_ADDRESS_KEY']"
		[Register ("STREET_ADDRESS_KEY")]
		public const string StreetAddressKey = (string) "street1";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='USER_ADDRESS_ADDRESS_1_KEY']"
		[Register ("USER_ADDRESS_ADDRESS_1_KEY")]
		public const string UserAddressAddress1Key = (string) "address1";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='USER_ADDRESS_ADDRESS_2_KEY']"
		[Register ("USER_ADDRESS_ADDRESS_2_KEY")]
		public const string UserAddressAddress2Key = (string) "address2";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='USER_ADDRESS_ADDRESS_3_KEY']"
		[Register ("USER_ADDRESS_ADDRESS_3_KEY")]
		public const string UserAddressAddress3Key = (string) "address3";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='USER_ADDRESS_ADDRESS_4_KEY']"
		[Register ("USER_ADDRESS_ADDRESS_4_KEY")]
		public const string UserAddressAddress4Key = (string) "address4";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='USER_ADDRESS_ADDRESS_5_KEY']"
		[Register ("USER_ADDRESS_ADDRESS_5_KEY")]
		public const string UserAddressAddress5Key = (string) "address5";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='USER_ADDRESS_ADMINISTRATIVE_AREA_KEY']"
		[Register ("USER_ADDRESS_ADMINISTRATIVE_AREA_KEY")]
		public const string UserAddressAdministrativeAreaKey = (string) "administrativeArea";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='USER_ADDRESS_COUNTRY_CODE_KEY']"
		[Register ("USER_ADDRESS_COUNTRY_CODE_KEY")]
		public const string UserAddressCountryCodeKey = (string) "countryCode";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='USER_ADDRESS_LOCALITY_KEY']"
		[Register ("USER_ADDRESS_LOCALITY_KEY")]
		public const string UserAddressLocalityKey = (string) "locality";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='USER_ADDRESS_NAME_KEY']"
		[Register ("USER_ADDRESS_NAME_KEY")]
		public const string UserAddressNameKey = (string) "name";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='USER_ADDRESS_PHONE_NUMBER_KEY']"
		[Register ("USER_ADDRESS_PHONE_NUMBER_KEY")]
		public const string UserAddressPhoneNumberKey = (string) "phoneNumber";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='USER_ADDRESS_POSTAL_CODE_KEY']"
		[Register ("USER_ADDRESS_POSTAL_CODE_KEY")]
		public const string UserAddressPostalCodeKey = (string) "postalCode";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='USER_ADDRESS_SORTING_CODE_KEY']"
		[Register ("USER_ADDRESS_SORTING_CODE_KEY")]
		public const string UserAddressSortingCodeKey = (string) "sortingCode";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='VENMO_GQL_ADDRESS1_KEY']"
		[Register ("VENMO_GQL_ADDRESS1_KEY")]
		public const string VenmoGqlAddress1Key = (string) "addressLine1";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='VENMO_GQL_ADDRESS2_KEY']"
		[Register ("VENMO_GQL_ADDRESS2_KEY")]
		public const string VenmoGqlAddress2Key = (string) "addressLine2";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='VENMO_GQL_LOCALITY_KEY']"
		[Register ("VENMO_GQL_LOCALITY_KEY")]
		public const string VenmoGqlLocalityKey = (string) "adminArea2";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='VENMO_GQL_RECIPIENT_KEY']"
		[Register ("VENMO_GQL_RECIPIENT_KEY")]
		public const string VenmoGqlRecipientKey = (string) "fullName";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/field[@name='VENMO_GQL_REGION_KEY']"
		[Register ("VENMO_GQL_REGION_KEY")]
		public const string VenmoGqlRegionKey = (string) "adminArea1";

		/// <summary>
		/// Raw JNI class reference of the Java peer type, taken from the same _members table that
		/// every other lookup in this class uses.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hook for the binding runtime that returns the shared member table, so member lookups
		/// made through this wrapper resolve against the Java class named in _members.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1041:ObsoleteBecauseJniPeerMembers", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Java class handle that the binding runtime pairs with this wrapper. It comes from
		/// _members, like ThresholdType below, so both stay consistent with the JNI class name
		/// given there.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1041:ObsoleteBecauseJniPeerMembers", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1041:ObsoleteBecauseJniPeerMembers", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether the wrapper
		/// takes over the given reference or leaves it with the caller. Because the class is sealed
		/// and this constructor is internal, outside code can neither construct nor subclass it.
		/// </summary>
		internal PostalAddressParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once for the type from the slash-separated JNI class name. Every field and method
		/// lookup in this class goes through it, so the name must match the Java class path
		/// exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/PostalAddressParser", typeof (PostalAddressParser));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("fromJson", "(Lorg/json/JSONObject;)Lcom/braintreepayments/api/PostalAddress;", "")]
		public static unsafe global::Com.Braintreepayments.Api.PostalAddress? FromJson (global::Org.Json.JSONObject? accountAddress)
		{
			// Method name followed by the JNI signature: one JSONObject argument and a
			// PostalAddress result. It must match the Java method exactly for the static method
			// lookup to succeed.
			const string __id = "fromJson.(Lorg/json/JSONObject;)Lcom/braintreepayments/api/PostalAddress;";
			try {
				// One-slot argument array on the stack, enough for the single parameter and
				// released when the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null JSONObject is sent as a zero handle, which Java receives as null. What
				// the parser then returns or throws for null is decided on the Java side.
				__args [0] = new JniArgumentValue ((accountAddress == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accountAddress).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The new wrapper owns the returned local reference, and a null Java result yields
				// a null PostalAddress.
				return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PostalAddress> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument's managed wrapper reachable until the JNI call has finished.
				// Otherwise collection could release its Java reference while the native call
				// still uses the raw handle passed above.
				global::System.GC.KeepAlive (accountAddress);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PostalAddressParser']/method[@name='fromUserAddressJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("fromUserAddressJson", "(Lorg/json/JSONObject;)Lcom/braintreepayments/api/PostalAddress;", "")]
		public unsafe global::Com.Braintreepayments.Api.PostalAddress? FromUserAddressJson (global::Org.Json.JSONObject? json)
		{
			// Same name-plus-signature form as in FromJson, but this key is looked up among
			// instance methods rather than static ones.
			const string __id = "fromUserAddressJson.(Lorg/json/JSONObject;)Lcom/braintreepayments/api/PostalAddress;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
				// Nonvirtual call on this wrapper's own Java object, so it needs a live instance
				// such as the one Instance returns. The static path used by FromJson would not
				// find this method.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PostalAddress> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// As in FromJson, the argument must stay reachable until the native call is done
				// with its handle.
				global::System.GC.KeepAlive (json);
			}
		}

	}
}
