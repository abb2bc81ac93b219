/*
 * Lets managed code call a Java object that implements the MagnesNetworking interface, and lets
 * Java call a managed implementation of that interface. For outgoing calls, the constructor checks
 * the handle's type and keeps a global reference to the object's class. Each method's ID is
 * fetched from that class on first use and cached per instance. For incoming calls, each static
 * handler getter returns a cached delegate to an n_ method, which turns JNI handles into managed
 * values and calls the interface member. Dispose releases the class reference.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Java.Interop;
using Android.Runtime;

namespace Lib.Android.Paypal.Com.Magnessdk.Network.Base {
	[global::Android.Runtime.Register ("lib/android/paypal/com/magnessdk/network/base/MagnesNetworking", DoNotGenerateAcw=true)]
	internal class IMagnesNetworkingInvoker : global::Java.Lang.Object, IMagnesNetworking {

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not of the interface, so
		/// method IDs resolve against the concrete class. This instance owns it and releases it in
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IMagnesNetworking GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IMagnesNetworking> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor takes the handle. An object that does not implement
			// the interface is rejected, with its Java class name in the message, and is never
			// wrapped.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "lib.android.paypal.com.magnessdk.network.base.MagnesNetworking"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after deletion means a second Dispose call does not delete the same global
			// reference again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMagnesNetworkingInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only during this call, so it
			// is promoted to a global one and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getPayPalDebugId;
#pragma warning disable 0169
		static Delegate GetGetPayPalDebugIdHandler ()
		{
			if (cb_getPayPalDebugId == null)
				cb_getPayPalDebugId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPayPalDebugId);
			return cb_getPayPalDebugId;
		}

		/// <summary>
		/// Returns a new Java string for the managed property, and the local reference is handed to
		/// Java as the return value.
		/// </summary>
		static IntPtr n_GetPayPalDebugId (IntPtr jnienv, IntPtr native__this)
		{
			global::Lib.Android.Paypal.Com.Magnessdk.Network.Base.IMagnesNetworking __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.Network.Base.IMagnesNetworking> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PayPalDebugId);
		}
#pragma warning restore 0169

		IntPtr id_getPayPalDebugId;
		public unsafe string PayPalDebugId {
			get {
				// Method IDs are looked up once per wrapper, and the lookup needs class_ref, which
				// Dispose clears.
				if (id_getPayPalDebugId == IntPtr.Zero)
					id_getPayPalDebugId = JNIEnv.GetMethodID (class_ref, "getPayPalDebugId", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString free the returned local reference once it has
				// copied the characters.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getPayPalDebugId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_execute_arrayB;
#pragma warning disable 0169
		static Delegate GetExecute_arrayBHandler ()
		{
			if (cb_execute_arrayB == null)
				cb_execute_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_Execute_arrayB);
			return cb_execute_arrayB;
		}

		/// <summary>
		/// The bytes of the Java array are copied into a managed array for the call and copied back
		/// afterward. This way, writes made by the managed Execute reach the Java caller. For
		/// example, if Execute fills its first 4 bytes, the Java array holds those 4 bytes on
		/// return.
		/// </summary>
		static int n_Execute_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lib.Android.Paypal.Com.Magnessdk.Network.Base.IMagnesNetworking __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.Network.Base.IMagnesNetworking> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.Execute (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_execute_arrayB;
		public unsafe int Execute (byte[] p0)
		{
			if (id_execute_arrayB == IntPtr.Zero)
				id_execute_arrayB = JNIEnv.GetMethodID (class_ref, "execute", "([B)I");
			// NewArray copies the managed bytes into a new Java array. After the call, CopyArray
			// copies that array back, so bytes Java wrote into the buffer appear in p0.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			int __ret = JNIEnv.CallIntMethod (Handle, id_execute_arrayB, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate cb_getResponseContent;
#pragma warning disable 0169
		static Delegate GetGetResponseContentHandler ()
		{
			if (cb_getResponseContent == null)
				cb_getResponseContent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResponseContent);
			return cb_getResponseContent;
		}

		static IntPtr n_GetResponseContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Lib.Android.Paypal.Com.Magnessdk.Network.Base.IMagnesNetworking __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.Network.Base.IMagnesNetworking> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed byte array is copied into a new Java array, which is returned to Java.
			return JNIEnv.NewArray (__this.GetResponseContent ());
		}
#pragma warning restore 0169

		IntPtr id_getResponseContent;
		public unsafe byte[] GetResponseContent ()
		{
			if (id_getResponseContent == IntPtr.Zero)
				id_getResponseContent = JNIEnv.GetMethodID (class_ref, "getResponseContent", "()[B");
			// The returned Java array is copied into a new managed byte[] and its local reference
			// is freed.
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getResponseContent), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate cb_setHeader_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetHeader_Ljava_util_Map_Handler ()
		{
			if (cb_setHeader_Ljava_util_Map_ == null)
				cb_setHeader_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetHeader_Ljava_util_Map_);
			return cb_setHeader_Ljava_util_Map_;
		}

		static void n_SetHeader_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lib.Android.Paypal.Com.Magnessdk.Network.Base.IMagnesNetworking __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.Network.Base.IMagnesNetworking> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java Map is exposed as a string dictionary, and DoNotTransfer leaves its
			// reference with the caller.
			global::System.Collections.Generic.IDictionary<string, string>? p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetHeader (p0);
		}
#pragma warning restore 0169

		IntPtr id_setHeader_Ljava_util_Map_;
		public unsafe void SetHeader (global::System.Collections.Generic.IDictionary<string, string>? p0)
		{
			if (id_setHeader_Ljava_util_Map_ == IntPtr.Zero)
				id_setHeader_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setHeader", "(Ljava/util/Map;)V");
			// Gets a local Java Map reference for the dictionary, which is deleted once setHeader
			// returns.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_setHeader_Ljava_util_Map_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_setUri_Landroid_net_Uri_;
#pragma warning disable 0169
		static Delegate GetSetUri_Landroid_net_Uri_Handler ()
		{
			if (cb_setUri_Landroid_net_Uri_ == null)
				cb_setUri_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUri_Landroid_net_Uri_);
			return cb_setUri_Landroid_net_Uri_;
		}

		static void n_SetUri_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lib.Android.Paypal.Com.Magnessdk.Network.Base.IMagnesNetworking __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.Network.Base.IMagnesNetworking> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Net.Uri p0 = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetUri (p0);
		}
#pragma warning restore 0169

		IntPtr id_setUri_Landroid_net_Uri_;
		public unsafe void SetUri (global::Android.Net.Uri p0)
		{
			if (id_setUri_Landroid_net_Uri_ == IntPtr.Zero)
				id_setUri_Landroid_net_Uri_ = JNIEnv.GetMethodID (class_ref, "setUri", "(Landroid/net/Uri;)V");
			JValue* __args = stackalloc JValue [1];
			// The Uri already has a Java handle, so no new reference is made and nothing needs
			// deleting. A null Uri is passed as a null reference.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_setUri_Landroid_net_Uri_, __args);
		}

		/// <summary>
		/// Binds the interface's Java name to this invoker type. Its class handle is what Validate
		/// tests against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lib/android/paypal/com/magnessdk/network/base/MagnesNetworking", typeof (IMagnesNetworkingInvoker));
	}

}
