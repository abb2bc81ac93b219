/*
 * Exposes the Java library's build constants as C# constants and provides a wrapper that can
 * create a new Java object or adopt an existing one. Because these are C# const values, they are
 * copied into calling assemblies at compile time and stay as compiled even if the Java library
 * changes. The _members table ties this managed type to the Java class, and the constructors and
 * threshold properties all read from it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Java.Interop;
using Android.Runtime;

namespace VelteLix.AndroidBinding {
	[global::Android.Runtime.Register ("io/radar/sdk/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		/// <summary>
		/// Each Register attribute links the constant to the Java field of the given name.
		/// </summary>
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";

		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = (bool) false;

		[global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "io.radar.sdk";

		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = (string) "3.9.8";

		/// <summary>
		/// Static, so the Java class handle is available without an instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2091:'TThis' generic argument does not satisfy 'DynamicallyAccessedMemberTypes.PublicParameterlessConstructor' in 'TypeMapping.GetOrCreateProxyType(Type, DynamicallyAccessedMemberTypes)'. The generic parameter 'TThis' of 'JavaObjectExtensions.JavaCast<TResult>(IJavaObject)' does not have matching annotations.", Justification="ACW subclasses ensure there is a default constructor, not accessible from base type.")]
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
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "The only way to get here is through the Registration.NativeMembers.Activator dynamic constructor delegate.")]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts an existing Java reference; transfer decides whether this wrapper takes ownership
		/// of it.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The single lookup table that the create calls and threshold properties use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/BuildConfig", typeof (BuildConfig));



		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.radar.sdk']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2091: 'TThis' generic argument does not satisfy 'DynamicallyAccessedMemberTypes.PublicParameterlessConstructor' in 'TypeMapping.GetOrCreateProxyType(Type, DynamicallyAccessedMemberTypes)'. The generic parameter 'TThis' of 'JavaObjectExtensions.JavaCast<TResult>(IJavaObject)' does not have matching annotations.", Justification = "Generated binding constructors pass this to native code.")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached, so a second one is not
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// A null argument pointer is passed because the Java constructor takes no parameters;
			// the create, SetHandle and finish steps must run in this order.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
