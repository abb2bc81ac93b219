/*
 * Exposes a Java metadata builder to .NET code: construct it, chain `Integration`, `SessionId`,
 * `Source` and `Version`, then call `Build` to get a `JSONObject`. Each call passes managed
 * strings to Java as temporary local references, runs the Java method and wraps the returned
 * object in a new managed peer. The nested `Companion` wraps a Kotlin companion class and can be
 * constructed with a marker argument.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	[global::Android.Runtime.Register ("com/braintreepayments/api/MetadataBuilder", DoNotGenerateAcw=true)]
	public sealed class MetadataBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Shared lookup table for the Java class's constructors and methods, used by every call
		/// below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/MetadataBuilder", typeof (MetadataBuilder));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java builder that already exists instead of creating a new
		/// one.
		/// </summary>
		internal MetadataBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MetadataBuilder () : base ((IntPtr) 0, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be attached once the base constructor returns; in that case a
			// second Java object is not created.
			if (Handle != IntPtr.Zero)
				return;

			// `GetType()` identifies the managed type being constructed. The handle is attached
			// between the start and finish steps so the new Java object is bound to this peer
			// before creation completes.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("build", "()Lorg/json/JSONObject;", "")]
		public unsafe global::Org.Json.JSONObject Build ()
		{
			const string __id = "build.()Lorg/json/JSONObject;";
			// A nonvirtual call runs this Java class's own `build` implementation; the class is
			// sealed, so there is no managed override to reach.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("integration", "(Ljava/lang/String;)Lcom/braintreepayments/api/MetadataBuilder;", "")]
		public unsafe global::Com.Braintreepayments.Api.MetadataBuilder Integration (string? integration)
		{
			const string __id = "integration.(Ljava/lang/String;)Lcom/braintreepayments/api/MetadataBuilder;";
			// Converts the managed string into a Java string local reference, which the `finally`
			// block below must release.
			var native_integration = global::Android.Runtime.JNIEnv.NewString (integration);
			try {
				// One-slot argument buffer on the stack, matching the single `String` parameter in
				// the JNI signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_integration);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The Java return value is wrapped in a new managed peer that owns the local
				// reference. That lets calls chain, as in `new
				// MetadataBuilder().Integration(a).SessionId(b)`.
				return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.MetadataBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the Java call throws, so repeated calls do not pile up Java local
				// references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_integration);
			}
		}

		[global::Android.Runtime.Register ("sessionId", "(Ljava/lang/String;)Lcom/braintreepayments/api/MetadataBuilder;", "")]
		public unsafe global::Com.Braintreepayments.Api.MetadataBuilder SessionId (string? sessionId)
		{
			const string __id = "sessionId.(Ljava/lang/String;)Lcom/braintreepayments/api/MetadataBuilder;";
			// Same argument handling as `Integration`, only with a different Java method ID.
			var native_sessionId = global::Android.Runtime.JNIEnv.NewString (sessionId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_sessionId);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.MetadataBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_sessionId);
			}
		}

		[global::Android.Runtime.Register ("source", "(Ljava/lang/String;)Lcom/braintreepayments/api/MetadataBuilder;", "")]
		public unsafe global::Com.Braintreepayments.Api.MetadataBuilder Source (string? source)
		{
			const string __id = "source.(Ljava/lang/String;)Lcom/braintreepayments/api/MetadataBuilder;";
			// Same argument handling as `Integration`; the local string reference is freed in
			// `finally`.
			var native_source = global::Android.Runtime.JNIEnv.NewString (source);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_source);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.MetadataBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_source);
			}
		}

		[global::Android.Runtime.Register ("version", "()Lcom/braintreepayments/api/MetadataBuilder;", "")]
		public unsafe global::Com.Braintreepayments.Api.MetadataBuilder Version ()
		{
			const string __id = "version.()Lcom/braintreepayments/api/MetadataBuilder;";
			// Takes no argument, so a null argument pointer is passed and there is nothing to
			// release afterwards.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.MetadataBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("META_KEY")]
// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='MetadataBuilder']/field[@name='META_KEY']"
		public const string MetaKey = (string) "_meta";

		/// <summary>
		/// Wrapper for the Kotlin companion class nested in the Java builder; it has its own member
		/// table and no methods of its own.
		/// </summary>
		[global::Android.Runtime.Register ("com/braintreepayments/api/MetadataBuilder$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/MetadataBuilder$Companion", typeof (Companion));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base ((IntPtr) 0, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null marker is passed to Java as a zero handle.
					__args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __o = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker's managed wrapper alive until the JNI call has finished, so
					// its handle is not released while Java still uses it.
					GC.KeepAlive (_constructor_marker);
				}
			}
		}
	}
}
