/*
 * Wraps a Java-side file storage object so managed code can delete, read, list and write files
 * through JNI. Each method turns its managed strings into JNI local string references and packs
 * them into a stack-allocated argument array. It then invokes the Java method non-virtually
 * through the shared _members table and releases the local references in a finally block. Results
 * come back as a bool, as a managed string converted from the returned Java string, or as a
 * managed array of Java.IO.File wrappers. The wrapper needs a Java handle, set by the Context
 * constructor or by the internal handle constructor, before any method is called.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Java.Interop;
using Android.Runtime;

namespace IO.Radar.Sdk.Util {
	[global::Android.Runtime.Register ("io/radar/sdk/util/RadarFileStorage", DoNotGenerateAcw=true)]
	public sealed class RadarFileStorage : global::Java.Lang.Object {

		/// <summary>
		/// Static, so the Java class handle can be read without an instance; it comes from the same
		/// _members table that every call below uses.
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
			// Hands the base Java.Lang.Object machinery the same _members table, so base-class JNI
			// calls resolve against this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Both threshold values come from _members, so the base class compares against the
			// Java class and the managed type recorded there.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "The only way to get here is through the Registration.NativeMembers.Activator dynamic constructor delegate.")]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts an existing Java reference; transfer decides whether this wrapper takes over that
		/// JNI reference, as TransferLocalRef does in the constructor below.
		/// </summary>
		internal RadarFileStorage (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Ties the Java class name to this managed type; every method below finds its Java method
		/// by a name-and-signature string through this table, so a string that does not match the
		/// Java method fails only when it is called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/util/RadarFileStorage", typeof (RadarFileStorage));



		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.radar.sdk.util']/class[@name='RadarFileStorage']/constructor[@name='RadarFileStorage' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2091: 'TThis' generic argument does not satisfy 'DynamicallyAccessedMemberTypes.PublicParameterlessConstructor' in 'TypeMapping.GetOrCreateProxyType(Type, DynamicallyAccessedMemberTypes)'. The generic parameter 'TThis' of 'JavaObjectExtensions.JavaCast<TResult>(IJavaObject)' does not have matching annotations.", Justification = "Generated binding constructors pass this to native code.")]
		public unsafe RadarFileStorage (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is given IntPtr.Zero, so a nonzero handle here means a Java
			// object is already attached and creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed as a null JNI reference (IntPtr.Zero) instead of
				// throwing in managed code.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);

				// The runtime type is passed, so a managed subclass is created as its own Java
				// type; these three steps must stay in this order: create, let this wrapper take
				// over the returned local reference, then finish creation with the same signature
				// and arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the managed Context wrapper reachable until the JNI call has returned, so
				// its handle is not released while Java is still using it.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.util']/class[@name='RadarFileStorage']/method[@name='deleteFileAtPath' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("deleteFileAtPath", "(Ljava/lang/String;Ljava/lang/String;)Z", "")]
		public unsafe bool DeleteFileAtPath (string? subDir, string? filePath)
		{
			// Each string becomes a JNI local reference that the finally block frees; without
			// those deletes, repeated calls would pile up local references.
			var native_subDir = JNIEnv.NewString (subDir);
			var native_filePath = JNIEnv.NewString (filePath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_subDir);
				__args [1] = new JniArgumentValue (native_filePath);
				// The Java boolean is returned unchanged; what true or false means is decided on
				// the Java side.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("deleteFileAtPath.(Ljava/lang/String;Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_subDir);
				JNIEnv.DeleteLocalRef (native_filePath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.util']/class[@name='RadarFileStorage']/method[@name='readFileAtPath' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("readFileAtPath", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string? ReadFileAtPath (string? subDir, string? filePath)
		{
			var native_subDir = JNIEnv.NewString (subDir);
			var native_filePath = JNIEnv.NewString (filePath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_subDir);
				__args [1] = new JniArgumentValue (native_filePath);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("readFileAtPath.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// GetString copies the returned Java string into a managed string and, with
				// TransferLocalRef, releases the returned local reference as well.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_subDir);
				JNIEnv.DeleteLocalRef (native_filePath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.util']/class[@name='RadarFileStorage']/method[@name='sortedFilesInDirectory' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Comparator<java.io.File>']]"
		[Register ("sortedFilesInDirectory", "(Ljava/lang/String;Ljava/util/Comparator;)[Ljava/io/File;", "")]
		public unsafe global::Java.IO.File[]? SortedFilesInDirectory (string? directoryPath, global::Java.Util.IComparator? comparator)
		{
			var native_directoryPath = JNIEnv.NewString (directoryPath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_directoryPath);
				// A null comparator is passed as a null JNI reference; how the Java side orders
				// files in that case is decided there.
				__args [1] = new JniArgumentValue ((comparator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) comparator).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("sortedFilesInDirectory.(Ljava/lang/String;Ljava/util/Comparator;)[Ljava/io/File;", this, __args);
				// GetArray copies the Java File array into managed Java.IO.File wrappers and takes
				// over the returned local reference.
				return (global::Java.IO.File[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.IO.File));
			} finally {
				JNIEnv.DeleteLocalRef (native_directoryPath);
				// Keeps the comparator wrapper reachable until the Java call has finished using
				// its handle.
				global::System.GC.KeepAlive (comparator);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.util']/class[@name='RadarFileStorage']/method[@name='writeData' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("writeData", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void WriteData (string? subDir, string? filename, string? content)
		{
			var native_subDir = JNIEnv.NewString (subDir);
			var native_filename = JNIEnv.NewString (filename);
			// Three separate local references are created here, and each is deleted in the finally
			// block even if the Java call throws.
			var native_content = JNIEnv.NewString (content);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_subDir);
				__args [1] = new JniArgumentValue (native_filename);
				__args [2] = new JniArgumentValue (native_content);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("writeData.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_subDir);
				JNIEnv.DeleteLocalRef (native_filename);
				JNIEnv.DeleteLocalRef (native_content);
			}
		}

	}
}
