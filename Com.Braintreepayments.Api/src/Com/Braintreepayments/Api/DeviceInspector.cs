/*
 * Wraps a Java class through JNI so managed code can create it and call three boolean queries,
 * each of which takes an Android Context. One static JniPeerMembers table per class binds the Java
 * class name to the managed type and supplies the class handle and method IDs that every member
 * uses. Each query puts the context handle into a one-slot stack array, invokes the Java method
 * nonvirtually, and keeps the context alive until the call returns. The nested Companion wraps the
 * Java companion class in the same way, with a constructor that passes a Kotlin marker object.
 */
using System;

#pragma warning disable 1591

namespace Com.Braintreepayments.Api {
	[global::Android.Runtime.Register ("com/braintreepayments/api/DeviceInspector", DoNotGenerateAcw=true)]
	public sealed partial class DeviceInspector : global::Java.Lang.Object {

		/// <summary>
		/// Returns the same JNI class handle as ThresholdClass, resolved through _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base Java.Lang.Object the per-class table, so that calls on it resolve
			// against this Java class and not against a base class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Pairs with ThresholdType below: the Java class handle and the managed type, both
			// taken from the same _members table.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether this wrapper takes
		/// over the given reference.
		/// </summary>
		internal DeviceInspector (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DeviceInspector ()
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java instance already exists, so creating another one
			// here would leave the first one without a wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// GetType() is passed so that a managed subclass is matched to its own Java peer and
			// not to this class.
			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be set before FinishCreateInstance runs, because that call receives
			// this object; TransferLocalRef lets the wrapper take over the local reference.
			SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}


		[global::Android.Runtime.Register ("VENMO_BASE_64_ENCODED_SIGNATURE")]
		public const string VenmoBase64EncodedSignature = (string) "x34mMawEUcCG8l95riWCOK+kAJYejVmdt44l6tzcyUc=\n";

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='DeviceInspector']/method[@name='isPayPalInstalled' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("isPayPalInstalled", "(Landroid/content/Context;)Z", "")]
		public unsafe bool IsPayPalInstalled (global::Android.Content.Context? context)
		{
			// The key joins the Java method name with its JNI signature, one Context argument
			// returning boolean (Z); _members looks up the method ID by this key.
			const string __id = "isPayPalInstalled.(Landroid/content/Context;)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null context reaches Java as a null reference, so the Java method, not this
				// wrapper, decides what happens.
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The nonvirtual call goes straight to this Java class's implementation; the class
				// is sealed, so no managed override can exist.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			} finally {
				// Keeps context, and so its handle, from being collected while Java still uses it.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='DeviceInspector']/method[@name='isVenmoAppSwitchAvailable' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("isVenmoAppSwitchAvailable", "(Landroid/content/Context;)Z", "")]
		public unsafe bool IsVenmoAppSwitchAvailable (global::Android.Content.Context? context)
		{
			// Uses the same marshalling as IsPayPalInstalled; only the Java method key differs.
			const string __id = "isVenmoAppSwitchAvailable.(Landroid/content/Context;)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='DeviceInspector']/method[@name='isVenmoInstalled' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("isVenmoInstalled", "(Landroid/content/Context;)Z", "")]
		public unsafe bool IsVenmoInstalled (global::Android.Content.Context? context)
		{
			// Uses the same marshalling again, with its own method key, and the same null handling
			// for context.
			const string __id = "isVenmoInstalled.(Landroid/content/Context;)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Shared by every instance of the class and by all of the members above.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/braintreepayments/api/DeviceInspector", typeof (DeviceInspector));

		[global::Android.Runtime.Register ("com/braintreepayments/api/DeviceInspector$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Holds the handle of the separate $Companion Java class, not the outer class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The marker only picks the JNI constructor overload; a null marker is sent to Java as
			/// IntPtr.Zero.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
				: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// Unlike the outer constructor, the same argument array goes to both
					// StartCreateInstance and FinishCreateInstance, so the Java constructor
					// receives the marker.
					global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker alive until the Java constructor has finished with its
					// handle.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			/// Has its own table, so the Companion's method IDs and class handle never mix with
			/// those of the outer class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =
				new global::Android.Runtime.XAPeerMembers ("com/braintreepayments/api/DeviceInspector$Companion", typeof (DeviceInspector.Companion));

		}
	}
}
#pragma warning restore 1591
