/*
 * Exposes a Java PayPal account nonce object to C# as a subclass of PaymentMethodNonce, forwarding
 * each property read to the matching Java getter through JNI. Each property getter invokes a Java
 * method by its name and signature through the shared _members table. It converts the returned
 * local reference into a managed string or wrapper, and the local reference is released. In the
 * other direction, each Get...Handler lazily builds and caches a delegate around an n_ method.
 * When Java calls that getter on a managed subclass, the call is routed to the C# property
 * override, and its result is turned back into a JNI handle.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api
{
	[Register("com/braintreepayments/api/PayPalAccountNonce", DoNotGenerateAcw = true)]
	public class PayPalAccountNonce : PaymentMethodNonce
	{
		/// <summary>
		/// Binds this wrapper to the Java class name. Every field read and method call below
		/// resolves through this table, so the name must match the Java class exactly or lookups
		/// fail at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/braintreepayments/api/PayPalAccountNonce", typeof(PayPalAccountNonce));

		/// <summary>
		/// Cached delegates, one per Java getter, each filled on first use by the matching
		/// Get...Handler method and reused afterwards. They stay null until Java needs to call back
		/// into managed code.
		/// </summary>
		static Delegate cb_getAuthenticateUrl;
		static Delegate cb_getBillingAddress;
		static Delegate cb_getClientMetadataId;
		static Delegate cb_getCreditFinancing;
		static Delegate cb_getEmail;
		static Delegate cb_getFirstName;
		static Delegate cb_getLastName;
		static Delegate cb_getPayerId;
		static Delegate cb_getPhone;
		static Delegate cb_getShippingAddress;

		/// <summary>
		/// Reads the static CREATOR field through this class's peer table on every access instead
		/// of caching it. The new modifier hides the base class's Creator, which reads through the
		/// base table.
		/// </summary>
		[Register("CREATOR")]
		public static new IParcelableCreator Creator
		{
			get
			{
				var __v = _members.StaticFields.GetObjectValue("CREATOR.Landroid/os/Parcelable$Creator;");
				return Java.Lang.Object.GetObject<IParcelableCreator>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI class handle for the Java class, hidden with new so that
		/// PayPalAccountNonce.class_ref names this class and not the base one.
		/// </summary>
		internal static new IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class to the Java.Lang.Object base, which
		/// uses them to tell whether the runtime type is exactly this wrapper or a managed subclass
		/// of it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped rather than created. The transfer value
		/// says whether this wrapper takes over the given reference, and the base constructor
		/// applies it.
		/// </summary>
		protected PayPalAccountNonce(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Named in the Register attribute on AuthenticateUrl, so the runtime calls it when a
		/// managed override must be reachable from Java. The first call creates the delegate, and
		/// later calls return the cached one.
		/// </summary>
		static Delegate GetGetAuthenticateUrlHandler()
		{
			if (cb_getAuthenticateUrl == null)
				cb_getAuthenticateUrl = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetAuthenticateUrl));
			return cb_getAuthenticateUrl;
		}

		/// <summary>
		/// Runs when Java invokes getAuthenticateUrl on a managed object. It finds the existing C#
		/// peer for native__this without taking ownership of that reference, and reads the virtual
		/// property so any override is honoured. The string is then returned as a new JNI local
		/// reference.
		/// </summary>
		static IntPtr n_GetAuthenticateUrl(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<PayPalAccountNonce>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.AuthenticateUrl);
		}

		public virtual unsafe string AuthenticateUrl
		{
			[Register("getAuthenticateUrl", "()Ljava/lang/String;", "GetGetAuthenticateUrlHandler")]
			get
			{
				// The lookup key is the method name plus its JNI signature, here a no-argument
				// method returning java.lang.String. TransferLocalRef releases the local reference
				// once the text is copied into a managed string.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getAuthenticateUrl.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetBillingAddressHandler()
		{
			if (cb_getBillingAddress == null)
				cb_getBillingAddress = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetBillingAddress));
			return cb_getBillingAddress;
		}

		/// <summary>
		/// Same bridge as n_GetAuthenticateUrl, but for an object result. ToLocalJniHandle turns
		/// the managed PostalAddress wrapper back into a JNI local reference that Java can use.
		/// </summary>
		static IntPtr n_GetBillingAddress(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<PayPalAccountNonce>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.BillingAddress);
		}

		public virtual unsafe PostalAddress BillingAddress
		{
			[Register("getBillingAddress", "()Lcom/braintreepayments/api/PostalAddress;", "GetGetBillingAddressHandler")]
			get
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getBillingAddress.()Lcom/braintreepayments/api/PostalAddress;", this, null);
				// GetObject gives the managed wrapper for the returned Java PostalAddress and
				// takes over the local reference.
				return Java.Lang.Object.GetObject<PostalAddress>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetClientMetadataIdHandler()
		{
			if (cb_getClientMetadataId == null)
				cb_getClientMetadataId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetClientMetadataId));
			return cb_getClientMetadataId;
		}

		static IntPtr n_GetClientMetadataId(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<PayPalAccountNonce>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.ClientMetadataId);
		}

		public virtual unsafe string ClientMetadataId
		{
			[Register("getClientMetadataId", "()Ljava/lang/String;", "GetGetClientMetadataIdHandler")]
			get
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getClientMetadataId.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetCreditFinancingHandler()
		{
			if (cb_getCreditFinancing == null)
				cb_getCreditFinancing = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCreditFinancing));
			return cb_getCreditFinancing;
		}

		static IntPtr n_GetCreditFinancing(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<PayPalAccountNonce>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.CreditFinancing);
		}

		/// <summary>
		/// Follows the BillingAddress pattern and differs only in the Java return type inside the
		/// signature. That string and the one in the Register attribute must stay identical, or the
		/// lookup fails at run time.
		/// </summary>
		public virtual unsafe PayPalCreditFinancing CreditFinancing
		{
			[Register("getCreditFinancing", "()Lcom/braintreepayments/api/PayPalCreditFinancing;", "GetGetCreditFinancingHandler")]
			get
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getCreditFinancing.()Lcom/braintreepayments/api/PayPalCreditFinancing;", this, null);
				return Java.Lang.Object.GetObject<PayPalCreditFinancing>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetEmailHandler()
		{
			if (cb_getEmail == null)
				cb_getEmail = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetEmail));
			return cb_getEmail;
		}

		static IntPtr n_GetEmail(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<PayPalAccountNonce>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.Email);
		}

		/// <summary>
		/// Email, FirstName, LastName, PayerId and Phone all repeat the AuthenticateUrl pattern: a
		/// no-argument Java getter returning a string, bridged back by an n_ method through
		/// NewString.
		/// </summary>
		public virtual unsafe string Email
		{
			[Register("getEmail", "()Ljava/lang/String;", "GetGetEmailHandler")]
			get
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getEmail.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetFirstNameHandler()
		{
			if (cb_getFirstName == null)
				cb_getFirstName = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetFirstName));
			return cb_getFirstName;
		}

		static IntPtr n_GetFirstName(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<PayPalAccountNonce>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.FirstName);
		}

		public virtual unsafe string FirstName
		{
			[Register("getFirstName", "()Ljava/lang/String;", "GetGetFirstNameHandler")]
			get
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getFirstName.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetLastNameHandler()
		{
			if (cb_getLastName == null)
				cb_getLastName = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetLastName));
			return cb_getLastName;
		}

		static IntPtr n_GetLastName(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<PayPalAccountNonce>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.LastName);
		}

		public virtual unsafe string LastName
		{
			[Register("getLastName", "()Ljava/lang/String;", "GetGetLastNameHandler")]
			get
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getLastName.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPayerIdHandler()
		{
			if (cb_getPayerId == null)
				cb_getPayerId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPayerId));
			return cb_getPayerId;
		}

		static IntPtr n_GetPayerId(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<PayPalAccountNonce>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.PayerId);
		}

		public virtual unsafe string PayerId
		{
			[Register("getPayerId", "()Ljava/lang/String;", "GetGetPayerIdHandler")]
			get
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getPayerId.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPhoneHandler()
		{
			if (cb_getPhone == null)
				cb_getPhone = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPhone));
			return cb_getPhone;
		}

		static IntPtr n_GetPhone(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<PayPalAccountNonce>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.Phone);
		}

		public virtual unsafe string Phone
		{
			[Register("getPhone", "()Ljava/lang/String;", "GetGetPhoneHandler")]
			get
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getPhone.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetShippingAddressHandler()
		{
			if (cb_getShippingAddress == null)
				cb_getShippingAddress = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetShippingAddress));
			return cb_getShippingAddress;
		}

		static IntPtr n_GetShippingAddress(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<PayPalAccountNonce>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.ShippingAddress);
		}

		/// <summary>
		/// Shares the PostalAddress signature with BillingAddress; only the Java method name
		/// differs. Copying one to make another therefore needs the name changed in the Register
		/// attribute, the handler name and the lookup key.
		/// </summary>
		public virtual unsafe PostalAddress ShippingAddress
		{
			[Register("getShippingAddress", "()Lcom/braintreepayments/api/PostalAddress;", "GetGetShippingAddressHandler")]
			get
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getShippingAddress.()Lcom/braintreepayments/api/PostalAddress;", this, null);
				return Java.Lang.Object.GetObject<PostalAddress>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
