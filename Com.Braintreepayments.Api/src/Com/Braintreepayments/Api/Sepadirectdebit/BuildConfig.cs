/*
 * Exposes the SEPA direct debit Java module's build constants to .NET as compile-time constants
 * and wraps that Java class as a managed peer. A single static JniPeerMembers table, keyed by the
 * JNI class name, serves all instances and backs the class-handle, peer-members and threshold
 * properties. Construction either adopts an existing Java reference through the internal
 * constructor or, in the public one, creates a Java object via JNI when no handle is attached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api.Sepadirectdebit {
	/// <summary>
	/// <para>Automatically generated file. DO NOT MODIFY</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/braintreepayments/api/sepadirectdebit/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		/// <java-name>
		/// BUILD_TYPE
		/// </java-name>
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";
		/// <java-name>
		/// DEBUG
		/// </java-name>
		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = (bool) false;
		/// <java-name>
		/// LIBRARY_PACKAGE_NAME
		/// </java-name>
		[global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "com.braintreepayments.api.sepadirectdebit";

		/// <summary>
		/// Returns the JNI class handle held by the shared _members table, so every caller gets the
		/// same value.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026", Justification="This is the default constructor on the managed object.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the runtime this type's static member table, through which Java members of the
			// class are looked up.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026", Justification="This is the default constructor on the managed object.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the same Java class as class_ref to the Java.Lang.Object base type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026", Justification="This is the default constructor on the managed object.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed counterpart of the JNI class in _members, here BuildConfig.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists, and transfer decides ownership of that
		/// handle.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026", Justification="This is the default constructor on the managed object.")]
		internal BuildConfig (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Built once per type, under the JNI name also given in the class's Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/sepadirectdebit/BuildConfig", typeof (BuildConfig));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.braintreepayments.api.sepadirectdebit']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026", Justification="This is the default constructor on the managed object.")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, so no second Java instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Binds the returned local reference to this peer and transfers its ownership to the
			// wrapper.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes creation for the "()V" signature after the handle is set, so the order of
			// these three calls matters.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
