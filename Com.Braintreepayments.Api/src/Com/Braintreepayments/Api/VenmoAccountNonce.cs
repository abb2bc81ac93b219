/*
 * Exposes a Java Venmo account nonce to C# over JNI, adding billing and shipping addresses, email,
 * external id, names, phone number and username to the inherited payment method nonce. Each
 * property getter looks up the matching Java getter in the shared _members table by a
 * "name.signature" key, calls it on this object, and wraps the returned local reference as a
 * managed string or PostalAddress. The Register attributes also name handler factories for the
 * opposite direction: when Java calls a getter, a cached delegate finds the managed wrapper for
 * the Java object and turns its property value into a JNI handle. All members depend on _members,
 * which is built once per type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='VenmoAccountNonce']"
	[Register ("com/braintreepayments/api/VenmoAccountNonce", DoNotGenerateAcw=true)]
	public class VenmoAccountNonce : global::Com.Braintreepayments.Api.PaymentMethodNonce {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='VenmoAccountNonce']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static new global::Android.OS.IParcelableCreator Creator {
			get {
				// Reads the Java static CREATOR field through its JNI type signature.
				// TransferLocalRef hands the local reference to GetObject, so no separate release
				// is needed here.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator>(_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Hides the base class_ref so callers get this Java class handle rather than
		/// PaymentMethodNonce's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Links the Java class path to this managed type; every id string in this class is
		/// resolved against this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/VenmoAccountNonce", typeof (VenmoAccountNonce));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this type's table makes calls made through base-class members dispatch
			// with this class's JNI handles.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// This property and ThresholdType give the binding runtime this class and its managed
			// type to compare against the object's actual runtime type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base class whether it takes ownership
		/// of javaReference or only borrows it.
		/// </summary>
		protected VenmoAccountNonce (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Stays null until Java first asks for the getBillingAddress handler, then holds that
		/// delegate for reuse.
		/// </summary>
		static Delegate? cb_getBillingAddress;
#pragma warning disable 0169
		/// <summary>
		/// The null check has no lock, so two first calls at once may each build a delegate and the
		/// last write wins; both wrap the same n_GetBillingAddress.
		/// </summary>
		static Delegate GetGetBillingAddressHandler ()
		{
			if (cb_getBillingAddress == null)
				cb_getBillingAddress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBillingAddress);
			return cb_getBillingAddress;
		}

		static IntPtr n_GetBillingAddress (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the Java caller still owns native__this; the null-forgiving
			// operator assumes a managed wrapper can be found for it.
			global::Com.Braintreepayments.Api.VenmoAccountNonce __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.VenmoAccountNonce> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a fresh local reference for Java to own; a null address becomes IntPtr.Zero.
			return JNIEnv.ToLocalJniHandle (__this.BillingAddress);
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual, so a managed override is what Java reaches through n_GetBillingAddress.
		/// </summary>
		public unsafe virtual global::Com.Braintreepayments.Api.PostalAddress? BillingAddress {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='VenmoAccountNonce']/method[@name='getBillingAddress' and count(parameter)=0]"
			[Register ("getBillingAddress", "()Lcom/braintreepayments/api/PostalAddress;", "GetGetBillingAddressHandler")]
			get {
				// The key joins the Java method name and JNI signature with a dot, matching the
				// Register attribute above.
				const string __id = "getBillingAddress.()Lcom/braintreepayments/api/PostalAddress;";
				// Passes null as the argument list because the Java getter takes none; a null Java
				// result gives a zero handle and GetObject then returns null.
				return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PostalAddress> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy cache as cb_getBillingAddress, for getEmail.
		/// </summary>
		static Delegate? cb_getEmail;
#pragma warning disable 0169
		static Delegate GetGetEmailHandler ()
		{
			if (cb_getEmail == null)
				cb_getEmail = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEmail);
			return cb_getEmail;
		}

		static IntPtr n_GetEmail (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.VenmoAccountNonce __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.VenmoAccountNonce> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString copies the managed string into a new Java string; a null Email gives a
			// null handle.
			return JNIEnv.NewString (__this.Email);
		}
#pragma warning restore 0169

		public unsafe virtual string? Email {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='VenmoAccountNonce']/method[@name='getEmail' and count(parameter)=0]"
			[Register ("getEmail", "()Ljava/lang/String;", "GetGetEmailHandler")]
			get {
				const string __id = "getEmail.()Ljava/lang/String;";
				// GetString converts the Java string and, via TransferLocalRef, releases the local
				// reference it was given.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getExternalId.
		/// </summary>
		static Delegate? cb_getExternalId;
#pragma warning disable 0169
		static Delegate GetGetExternalIdHandler ()
		{
			if (cb_getExternalId == null)
				cb_getExternalId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExternalId);
			return cb_getExternalId;
		}

		static IntPtr n_GetExternalId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.VenmoAccountNonce __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.VenmoAccountNonce> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The value comes from the managed property, so any override in a subclass is what
			// Java receives.
			return JNIEnv.NewString (__this.ExternalId);
		}
#pragma warning restore 0169

		public unsafe virtual string? ExternalId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='VenmoAccountNonce']/method[@name='getExternalId' and count(parameter)=0]"
			[Register ("getExternalId", "()Ljava/lang/String;", "GetGetExternalIdHandler")]
			get {
				const string __id = "getExternalId.()Ljava/lang/String;";
				// A null Java string comes back as a null C# string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getFirstName.
		/// </summary>
		static Delegate? cb_getFirstName;
#pragma warning disable 0169
		static Delegate GetGetFirstNameHandler ()
		{
			if (cb_getFirstName == null)
				cb_getFirstName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFirstName);
			return cb_getFirstName;
		}

		static IntPtr n_GetFirstName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.VenmoAccountNonce __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.VenmoAccountNonce> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.FirstName);
		}
#pragma warning restore 0169

		public unsafe virtual string? FirstName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='VenmoAccountNonce']/method[@name='getFirstName' and count(parameter)=0]"
			[Register ("getFirstName", "()Ljava/lang/String;", "GetGetFirstNameHandler")]
			get {
				const string __id = "getFirstName.()Ljava/lang/String;";
				// Same call pattern as Email, under the getFirstName key.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getLastName.
		/// </summary>
		static Delegate? cb_getLastName;
#pragma warning disable 0169
		static Delegate GetGetLastNameHandler ()
		{
			if (cb_getLastName == null)
				cb_getLastName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastName);
			return cb_getLastName;
		}

		static IntPtr n_GetLastName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.VenmoAccountNonce __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.VenmoAccountNonce> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.LastName);
		}
#pragma warning restore 0169

		public unsafe virtual string? LastName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='VenmoAccountNonce']/method[@name='getLastName' and count(parameter)=0]"
			[Register ("getLastName", "()Ljava/lang/String;", "GetGetLastNameHandler")]
			get {
				const string __id = "getLastName.()Ljava/lang/String;";
				// Same call pattern as Email, under the getLastName key.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getPhoneNumber.
		/// </summary>
		static Delegate? cb_getPhoneNumber;
#pragma warning disable 0169
		static Delegate GetGetPhoneNumberHandler ()
		{
			if (cb_getPhoneNumber == null)
				cb_getPhoneNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPhoneNumber);
			return cb_getPhoneNumber;
		}

		static IntPtr n_GetPhoneNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.VenmoAccountNonce __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.VenmoAccountNonce> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.PhoneNumber);
		}
#pragma warning restore 0169

		public unsafe virtual string? PhoneNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='VenmoAccountNonce']/method[@name='getPhoneNumber' and count(parameter)=0]"
			[Register ("getPhoneNumber", "()Ljava/lang/String;", "GetGetPhoneNumberHandler")]
			get {
				const string __id = "getPhoneNumber.()Ljava/lang/String;";
				// Returns whatever text Java holds; no format is checked here.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getShippingAddress.
		/// </summary>
		static Delegate? cb_getShippingAddress;
#pragma warning disable 0169
		static Delegate GetGetShippingAddressHandler ()
		{
			if (cb_getShippingAddress == null)
				cb_getShippingAddress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetShippingAddress);
			return cb_getShippingAddress;
		}

		static IntPtr n_GetShippingAddress (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.VenmoAccountNonce __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.VenmoAccountNonce> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Like the billing handler, yields a new local reference or IntPtr.Zero for a null
			// address.
			return JNIEnv.ToLocalJniHandle (__this.ShippingAddress);
		}
#pragma warning restore 0169

		public unsafe virtual global::Com.Braintreepayments.Api.PostalAddress? ShippingAddress {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='VenmoAccountNonce']/method[@name='getShippingAddress' and count(parameter)=0]"
			[Register ("getShippingAddress", "()Lcom/braintreepayments/api/PostalAddress;", "GetGetShippingAddressHandler")]
			get {
				const string __id = "getShippingAddress.()Lcom/braintreepayments/api/PostalAddress;";
				// Same path as BillingAddress under a different key, so the two addresses come
				// from separate Java getters.
				return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PostalAddress> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getUsername.
		/// </summary>
		static Delegate? cb_getUsername;
#pragma warning disable 0169
		static Delegate GetGetUsernameHandler ()
		{
			if (cb_getUsername == null)
				cb_getUsername = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUsername);
			return cb_getUsername;
		}

		static IntPtr n_GetUsername (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.VenmoAccountNonce __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.VenmoAccountNonce> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads Username through the virtual property, so a managed override is what Java
			// receives.
			return JNIEnv.NewString (__this.Username);
		}
#pragma warning restore 0169

		public unsafe virtual string? Username {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='VenmoAccountNonce']/method[@name='getUsername' and count(parameter)=0]"
			[Register ("getUsername", "()Ljava/lang/String;", "GetGetUsernameHandler")]
			get {
				const string __id = "getUsername.()Ljava/lang/String;";
				// Same call pattern as Email, under the getUsername key.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
