/*
 * Wraps a Java request class so managed code can create instances and read or write its
 * credit-offer flag and its authentication email through JNI. Each managed accessor looks up a
 * Java method in the shared static _members table by a "name.signature" key and invokes it
 * virtually on the Java peer. The Register attributes on the accessors name handler methods that
 * lazily build and cache delegates to the n_* methods, which let calls coming from Java reach the
 * managed property. Constructors must set the Java handle before any property is used, because
 * every accessor passes this object to the JNI invoke.
 */
using System;
using System.ComponentModel;
using Android.OS;
using Android.Runtime;
using Com.Braintreepayments.Api;
using Java.Interop;

namespace Com.Braintreepayments.Api
{
	/// <summary>
	/// Binds this type to the named Java class; DoNotGenerateAcw=true means no Android callable
	/// wrapper is produced for the type itself.
	/// </summary>
	[global::Android.Runtime.Register ("com/braintreepayments/api/PayPalVaultRequest", DoNotGenerateAcw=true)]
	public class PayPalVaultRequest : global::Com.Braintreepayments.Api.PayPalRequest, global::Android.OS.IParcelable {

		[global::Android.Runtime.Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator? Creator {
			get {
				const string __id = "CREATOR.Landroid/os/Parcelable$Creator;";

				// Reads the static CREATOR field anew on every access; TransferLocalRef hands the
				// returned local reference to the wrapper, so no separate delete is needed.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Hides the base class_ref so this level reports its own Java class handle, taken from the
		/// same _members table as every other lookup.
		/// </summary>
		new internal static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support adding Android runtime registrations. " +
			"See: https://github.com/xamarin/xamarin-android/issues/6962, or " +
			"specifically: https://github.com/xamarin/java.interop/issues/970")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Single lookup table shared by all members; its Java class name must match the Register
		/// attribute, or method and field lookups resolve against the wrong class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support adding Android runtime registrations. " +
			"See: https://github.com/xamarin/xamarin-android/issues/6962, or " +
			"specifically: https://github.com/xamarin/java.interop/issues/970")]
		static readonly JniPeerMembers _members = new XAPeerMembers (
			"com/braintreepayments/api/PayPalVaultRequest",
			typeof (PayPalVaultRequest)
		);

		/// <summary>
		/// Reports the Java class bound at this level, so the base runtime can tell an instance of
		/// exactly this type from one of a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; both come from _members, so they always describe
		/// the same binding.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support adding Android runtime registrations. " +
				"See: https://github.com/xamarin/xamarin-android/issues/6962, or " +
				"specifically: https://github.com/xamarin/java.interop/issues/970")]
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer says whether this wrapper
		/// takes over the reference it is given.
		/// </summary>
		protected PayPalVaultRequest (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support adding Android runtime registrations. " +
			"See: https://github.com/xamarin/xamarin-android/issues/6962, or " +
			"specifically: https://github.com/xamarin/java.interop/issues/970")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		[global::System.Obsolete ("deprecated")]
		public unsafe PayPalVaultRequest () : base (System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer already exists for this object, so creating
			// another would leave two Java objects for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates a Java object for the class of GetType(), so a managed subclass gets
				// its own Java class rather than the base one.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must be set before FinishCreateInstance runs the "()V" constructor,
				// so that callbacks made during Java construction can find this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support adding Android runtime registrations. " +
			"See: https://github.com/xamarin/xamarin-android/issues/6962, or " +
			"specifically: https://github.com/xamarin/java.interop/issues/970")]
		[global::Android.Runtime.Register (".ctor", "(Z)V", "")]
		public unsafe PayPalVaultRequest (bool hasUserLocationConsent) : base (System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One stack slot holds the boolean argument; it only has to live until the JNI
				// call returns, which happens before this block ends.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (hasUserLocationConsent);
				// Same three-step sequence as the parameterless constructor, but with the "(Z)V"
				// signature, meaning one boolean argument and no return value.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Z)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Z)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate, built on the first request in the handler below and reused for every
		/// later registration.
		/// </summary>
		static Delegate? cb_getShouldOfferCredit;
#pragma warning disable 0169
		static Delegate GetGetShouldOfferCreditHandler ()
		{
			if (cb_getShouldOfferCredit is null)
				cb_getShouldOfferCredit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetShouldOfferCredit);
			return cb_getShouldOfferCredit;
		}

		/// <summary>
		/// Called from Java: finds the existing wrapper without taking ownership of native__this,
		/// then reads the virtual property, so a managed override supplies the answer.
		/// </summary>
		static bool n_GetShouldOfferCredit (nint jnienv, nint native__this)
		{
			global::Com.Braintreepayments.Api.PayPalVaultRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalVaultRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ShouldOfferCredit;
		}
#pragma warning restore 0169

		static Delegate? cb_setShouldOfferCredit_Z;
#pragma warning disable 0169
		static Delegate GetSetShouldOfferCredit_ZHandler ()
		{
			if (cb_setShouldOfferCredit_Z is null)
				cb_setShouldOfferCredit_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetShouldOfferCredit_Z);
			return cb_setShouldOfferCredit_Z;
		}

		/// <summary>
		/// Called from Java with the new flag; it goes through the virtual setter, so managed
		/// overrides see writes made on the Java side.
		/// </summary>
		static void n_SetShouldOfferCredit_Z (nint jnienv, nint native__this, bool shouldOfferCredit)
		{
			global::Com.Braintreepayments.Api.PayPalVaultRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalVaultRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ShouldOfferCredit = shouldOfferCredit;
		}
#pragma warning restore 0169

		public virtual unsafe bool ShouldOfferCredit {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support adding Android runtime registrations. " +
				"See: https://github.com/xamarin/xamarin-android/issues/6962, or " +
				"specifically: https://github.com/xamarin/java.interop/issues/970")]
			[global::Android.Runtime.Register ("getShouldOfferCredit", "()Z", "GetGetShouldOfferCreditHandler")]
			get {
				// Key is method name plus JNI signature; "()Z" means no arguments and a boolean
				// result.
				const string __id = "getShouldOfferCredit.()Z";
				
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support adding Android runtime registrations. " +
				"See: https://github.com/xamarin/xamarin-android/issues/6962, or " +
				"specifically: https://github.com/xamarin/java.interop/issues/970")]
			[global::Android.Runtime.Register ("setShouldOfferCredit", "(Z)V", "GetSetShouldOfferCredit_ZHandler")]
			set {
				const string __id = "setShouldOfferCredit.(Z)V";
				
				// For example, setting true passes one boolean slot to "setShouldOfferCredit" with
				// the "(Z)V" signature.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the email getter, built lazily like the other handlers.
		/// </summary>
		static Delegate? cb_getUserAuthenticationEmail;
#pragma warning disable 0169
		static Delegate GetGetUserAuthenticationEmailHandler ()
		{
			if (cb_getUserAuthenticationEmail is null)
				cb_getUserAuthenticationEmail = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserAuthenticationEmail);
			return cb_getUserAuthenticationEmail;
		}

		static IntPtr n_GetUserAuthenticationEmail (nint jnienv, nint native__this)
		{
			global::Com.Braintreepayments.Api.PayPalVaultRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalVaultRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed string into a new Java string reference that is handed back to
			// the Java caller.
			return JNIEnv.NewString (__this.UserAuthenticationEmail);
		}
#pragma warning restore 0169

		static Delegate? cb_setUserAuthenticationEmail_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetUserAuthenticationEmail_Ljava_lang_String_Handler ()
		{
			if (cb_setUserAuthenticationEmail_Ljava_lang_String_ is null)
				cb_setUserAuthenticationEmail_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserAuthenticationEmail_Ljava_lang_String_);
			return cb_setUserAuthenticationEmail_Ljava_lang_String_;
		}

		static void n_SetUserAuthenticationEmail_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_userAuthenticationEmail)
		{
			global::Com.Braintreepayments.Api.PayPalVaultRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalVaultRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves the incoming string reference owned by the Java caller; only a
			// managed copy is kept.
			string? userAuthenticationEmail = JNIEnv.GetString (native_userAuthenticationEmail, JniHandleOwnership.DoNotTransfer);
			__this.UserAuthenticationEmail = userAuthenticationEmail;
		}
#pragma warning restore 0169

		public virtual unsafe string? UserAuthenticationEmail {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support adding Android runtime registrations. " +
				"See: https://github.com/xamarin/xamarin-android/issues/6962, or " +
				"specifically: https://github.com/xamarin/java.interop/issues/970")]
			[global::Android.Runtime.Register ("getUserAuthenticationEmail", "()Ljava/lang/String;", "GetGetUserAuthenticationEmailHandler")]
			get {
				const string __id = "getUserAuthenticationEmail.()Ljava/lang/String;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef converts the returned Java string into a managed string and
				// releases the local reference in the same step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support adding Android runtime registrations. " +
				"See: https://github.com/xamarin/xamarin-android/issues/6962, or " +
				"specifically: https://github.com/xamarin/java.interop/issues/970")]
			[global::Android.Runtime.Register ("setUserAuthenticationEmail", "(Ljava/lang/String;)V", "GetSetUserAuthenticationEmail_Ljava_lang_String_Handler")]
			set {
				const string __id = "setUserAuthenticationEmail.(Ljava/lang/String;)V";
				// Creates a Java string local reference from the managed value before the call,
				// because JNI methods accept only Java references.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleting in finally releases the local reference even if the invoke throws,
					// so repeated sets do not pile up local reference slots.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
