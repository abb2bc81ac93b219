/*
 * Wraps the Java payment method nonce base class for C#, giving access to its nonce string, its
 * default flag and Android Parcelable behaviour through JNI. Public constructors create the Java
 * object in order: StartCreateInstance, then SetHandle to bind it to this wrapper, then
 * FinishCreateInstance. A wrapper for an already existing Java object is built through the
 * protected IntPtr constructor instead. Calls go from C# to Java through the _members table, while
 * the cached Get...Handler delegates and n_ methods carry calls from Java back to C# overrides. A
 * nested Companion class wraps the Java class's Kotlin companion object.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api
{
	[Register("com/braintreepayments/api/PaymentMethodNonce", DoNotGenerateAcw = true)]
	public class PaymentMethodNonce : Java.Lang.Object, IParcelable
	{
		/// <summary>
		/// Peer table for the Java base class. Subclasses keep their own tables, so members
		/// declared here resolve against this class's methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/braintreepayments/api/PaymentMethodNonce", typeof(PaymentMethodNonce));

		/// <summary>
		/// Lazily filled delegate caches for the four Java methods that a managed subclass can
		/// override.
		/// </summary>
		static Delegate cb_isDefault;
		static Delegate cb_getString;
		static Delegate cb_describeContents;
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;

		[Register("CREATOR")]
		public static IParcelableCreator Creator
		{
			get
			{
				var __v = _members.StaticFields.GetObjectValue("CREATOR.Landroid/os/Parcelable$Creator;");
				return Java.Lang.Object.GetObject<IParcelableCreator>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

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

		protected PaymentMethodNonce(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Rebuilds a nonce from a Parcel through the Java constructor. The base receives
		/// IntPtr.Zero, and if a handle is already bound when the body runs, the Java object exists
		/// and the method returns rather than create a second one.
		/// </summary>
		[Register(".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe PaymentMethodNonce(Parcel inParcel) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/os/Parcel;)V";

			if (Handle != IntPtr.Zero)
				return;

			try
			{
				// A null parcel is passed as a null JNI reference. GetType() lets a managed
				// subclass create an instance of its own Java type. SetHandle must run between the
				// start and finish steps so that the constructor call has a bound object.
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(inParcel == null ? IntPtr.Zero : inParcel.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(__id, this, __args);
			}
			finally
			{
				// Only the raw handle of inParcel went into the argument array, so the wrapper is
				// kept alive until the JNI call ends. Otherwise the collector could finalize it
				// and release that handle early.
				GC.KeepAlive(inParcel);
			}
		}

		[Register(".ctor", "(Ljava/lang/String;Z)V", "")]
		public unsafe PaymentMethodNonce(string nonce, bool isDefault) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/String;Z)V";

			if (Handle != IntPtr.Zero)
				return;

			// The nonce is copied into a Java string local reference before the try block, and
			// that reference is deleted in finally whether construction succeeds or throws.
			IntPtr native_nonce = JNIEnv.NewString(nonce);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_nonce);
				__args[1] = new JniArgumentValue(isDefault);
				var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(__id, this, __args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_nonce);
			}
		}

		static Delegate GetIsDefaultHandler()
		{
			if (cb_isDefault == null)
				cb_isDefault = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsDefault));
			return cb_isDefault;
		}

		/// <summary>
		/// Bridge for Java calls to isDefault on a managed subclass. The bool is returned directly,
		/// since a JNI boolean carries no reference to manage.
		/// </summary>
		static bool n_IsDefault(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<PaymentMethodNonce>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDefault;
		}

		public virtual unsafe bool IsDefault
		{
			[Register("isDefault", "()Z", "GetIsDefaultHandler")]
			get
			{
				return _members.InstanceMethods.InvokeVirtualBooleanMethod("isDefault.()Z", this, null);
			}
		}

		static Delegate GetGetStringHandler()
		{
			if (cb_getString == null)
				cb_getString = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetString));
			return cb_getString;
		}

		/// <summary>
		/// Reads the managed String property, so any override is used, and hands it back to Java as
		/// a new string local reference.
		/// </summary>
		static IntPtr n_GetString(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<PaymentMethodNonce>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.String);
		}

		public virtual unsafe string String
		{
			[Register("getString", "()Ljava/lang/String;", "GetGetStringHandler")]
			get
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getString.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetDescribeContentsHandler()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_DescribeContents));
			return cb_describeContents;
		}

		static int n_DescribeContents(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<PaymentMethodNonce>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents();
		}

		/// <summary>
		/// Parcelable method forwarded to the Java describeContents; the int result needs no
		/// conversion.
		/// </summary>
		[Register("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents()
		{
			return _members.InstanceMethods.InvokeVirtualInt32Method("describeContents.()I", this, null);
		}

		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_V(n_WriteToParcel_Landroid_os_Parcel_I));
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Wraps the incoming Parcel without taking ownership, since the reference belongs to the
		/// Java caller. It then casts the raw int back to ParcelableWriteFlags before calling the
		/// managed override.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I(IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			var __this = Java.Lang.Object.GetObject<PaymentMethodNonce>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var dest = Java.Lang.Object.GetObject<Parcel>(native_dest, JniHandleOwnership.DoNotTransfer);
			var flags = (ParcelableWriteFlags)native_flags;
			__this.WriteToParcel(dest, flags);
		}

		[Register("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
		{
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(dest == null ? IntPtr.Zero : dest.Handle);
				__args[1] = new JniArgumentValue((int)flags);
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
			}
			finally
			{
				GC.KeepAlive(dest);
			}
		}

		/// <summary>
		/// Wrapper for the nested Companion class of the Java type, with its own peer table and
		/// threshold members.
		/// </summary>
		[Register("com/braintreepayments/api/PaymentMethodNonce$Companion", DoNotGenerateAcw = true)]
		public sealed class Companion : Java.Lang.Object
		{
			static readonly JniPeerMembers _members = new XAPeerMembers("com/braintreepayments/api/PaymentMethodNonce$Companion", typeof(Companion));

			internal static IntPtr class_ref
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers
			{
				get { return _members; }
			}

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

			internal Companion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			/// <summary>
			/// Takes the Kotlin DefaultConstructorMarker that makes this constructor's JNI
			/// signature distinct, and sends a null marker as a null reference. Creation follows
			/// the same start, bind and finish order as the PaymentMethodNonce constructors.
			/// </summary>
			[Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion(Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";

				if (Handle != IntPtr.Zero)
					return;

				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : _constructor_marker.Handle);
					var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
					SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance(__id, this, __args);
				}
				finally
				{
					GC.KeepAlive(_constructor_marker);
				}
			}
		}
	}
}
