/*
 * Wraps Java classes under the io/radar/sdk packages as managed types, so C# code can create them,
 * call their methods and read their values over JNI. Each wrapper holds one static JniPeerMembers
 * table keyed by the Java class name, and every member goes through that table. Arguments are
 * packed into a stack-allocated JniArgumentValue array, the Java method is looked up by its
 * name-and-descriptor string, and the returned local reference becomes a managed object, string or
 * array under TransferLocalRef. Public constructors create the Java instance in two steps and bind
 * the handle between them, while the internal (IntPtr, JniHandleOwnership) constructors wrap Java
 * objects that already exist. RadarGeofenceGeometry is abstract, so it is paired with an invoker
 * type registered under the same Java name.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace VelteLix.AndroidBinding
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk']/class[@name='RadarForegroundService']"
	[global::Android.Runtime.Register ("io/radar/sdk/RadarForegroundService", DoNotGenerateAcw=true)]
	public sealed class RadarForegroundService : global::Android.App.Service {
		/// <summary>
		/// RadarForegroundService extends Android.App.Service and binds only its constructor and
		/// onBind. class_ref is the raw JNI class handle, read from the shared _members table,
		/// which resolved it from the Java class name given at construction.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "TypeManager.Activate has been annotated with RequiresUnreferencedCode")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		internal static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle; 
			}
		}

		/// <summary>
		/// Hands the shared member table to code that reaches this object through its base type, so
		/// member lookups made that way use this Java class rather than the base Service class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "JniPeerMembers.ManagedPeerType accesses Type members which are not preserved")]
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("AOT", "IL3050:RequiresDynamicCode", Justification = "JniPeerMembers.ManagedPeerType accesses Type members which are dynamic")]
			get { return _members; }
		}

		/// <summary>
		/// The Java class handle that pairs with ThresholdType. Both read the same _members table,
		/// so they always describe the same class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type recorded in _members. The justification says it is used in a type
		/// comparison, so it must remain the type passed to the XAPeerMembers constructor below.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2070:RequiresUnreferencedCode", Justification = "_members.ManagedPeerType used in type comparison")]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. transfer says whether
		/// this wrapper takes over the reference it is handed.
		/// </summary>
		internal RadarForegroundService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// A single table shared by every instance, pairing the JNI class name with the managed
		/// type. Each method below is found here by its name-and-descriptor string, so a typo in
		/// any of those strings only fails when that member is first called, not at build time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/RadarForegroundService", typeof (RadarForegroundService));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.radar.sdk']/class[@name='RadarForegroundService']/constructor[@name='RadarForegroundService' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe RadarForegroundService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor ran with a zero handle. A non-zero handle at this point means
			// the wrapper is already bound to a Java instance, and carrying on would create a
			// second Java object for the same wrapper, so the constructor returns early.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// First half of creation for the no-argument descriptor "()V". It passes this
			// wrapper's runtime type and no arguments, and returns a reference to the new Java
			// object.
			global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Binds the new reference to this wrapper. TransferLocalRef means the wrapper now owns
			// the local reference, so this code must not delete it.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			// Second half of creation with the same descriptor. It receives this, so it has to run
			// after SetHandle has bound the handle, never before.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);

		}


		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='RadarForegroundService']/method[@name='onBind' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[global::Android.Runtime.Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "")]
		public override unsafe global::Android.OS.IBinder? OnBind (global::Android.Content.Intent? intent)
		{
			// Passes the intent as the single JNI argument, calls onBind with virtual dispatch on
			// the Java side, and wraps the returned IBinder. A null intent is sent as a zero
			// handle, which Java sees as null.
			try {
				// A one-slot argument buffer on the stack. It lives only for this call, which is
				// why the method is marked unsafe.
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				// The key joins the Java method name with its descriptor: one
				// android.content.Intent in, an android.os.IBinder out.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod ("onBind.(Landroid/content/Intent;)Landroid/os/IBinder;", this, __args);
				// GetObject turns the returned handle into a managed IBinder. With
				// TransferLocalRef the local reference from the call is taken over rather than
				// left in the JNI frame.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps intent reachable until the Java call has returned. Without this, a caller
				// holding no other reference could let the wrapper be collected while Java is
				// still reading its handle.
				global::System.GC.KeepAlive (intent);
			}
		}

	}
	/// <summary>
	/// Managed view of a Java object that carries nine booleans. Values are read through the named
	/// getters or Component1 to Component9. No setters are bound, so a changed value has to go
	/// through Copy, which returns whatever RadarFraud the Java copy method produces.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "construction of all current types should be preserved")]
	[global::Android.Runtime.Register ("io/radar/sdk/model/RadarFraud", DoNotGenerateAcw=true)]
	public sealed class RadarFraud : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle for the Java RadarFraud class, taken from _members.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		internal static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle; 
			}
		}

		/// <summary>
		/// Exposes the shared member table, so lookups made through the base Java.Lang.Object type
		/// resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle paired with ThresholdType. Both come from _members and therefore name the
		/// same Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type stored in _members, used in the type comparison that the justification
		/// mentions.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2070:RequiresUnreferencedCode", Justification = "_members.ManagedPeerType used in type comparison")]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java RadarFraud handle without creating a new Java object. Ownership
		/// of the reference follows transfer.
		/// </summary>
		internal RadarFraud (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static table shared by all RadarFraud wrappers. Every descriptor string below must match
		/// a member of the Java class exactly, or the lookup fails at the first call.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarFraud", typeof (RadarFraud));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/constructor[@name='RadarFraud' and count(parameter)=9 and parameter[1][@type='boolean'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean'] and parameter[6][@type='boolean'] and parameter[7][@type='boolean'] and parameter[8][@type='boolean'] and parameter[9][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(ZZZZZZZZZ)V", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe RadarFraud (bool passed, bool bypassed, bool verified, bool proxy, bool mocked, bool compromised, bool jumped, bool sharing, bool inaccurate) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java instance is already bound, so no second Java object is
			// created for this wrapper.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Nine slots in the same order as the descriptor "(ZZZZZZZZZ)V", one Z per boolean.
			// All nine share a type, so swapping two lines still runs but silently sets the wrong
			// flag. For example, exchanging the proxy and mocked lines would create an object with
			// those two values reversed.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [9];
			__args [0] = new JniArgumentValue (passed);
			__args [1] = new JniArgumentValue (bypassed);
			__args [2] = new JniArgumentValue (verified);
			__args [3] = new JniArgumentValue (proxy);
			__args [4] = new JniArgumentValue (mocked);
			__args [5] = new JniArgumentValue (compromised);
			__args [6] = new JniArgumentValue (jumped);
			__args [7] = new JniArgumentValue (sharing);
			__args [8] = new JniArgumentValue (inaccurate);
			// Starts creating the Java object with the nine-boolean descriptor and the packed
			// arguments.
			var __r = _members.InstanceMethods.StartCreateInstance ("(ZZZZZZZZZ)V", GetType (), __args);
			// The wrapper takes ownership of the new reference before creation is finished.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes creation with the same descriptor and the same argument buffer. It needs
			// the handle that SetHandle just bound.
			_members.InstanceMethods.FinishCreateInstance ("(ZZZZZZZZZ)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()Z", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe bool Component1 ()
		{
			// Calls the Java component1 method non-virtually, meaning the implementation declared
			// on RadarFraud itself, with no arguments, and returns its boolean. Which of the nine
			// values it yields is decided by the Java class. Every call is a fresh JNI call.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component1.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/method[@name='component2' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component2", "()Z", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe bool Component2 ()
		{
			// Same non-virtual pattern as Component1, for the Java method component2 with
			// descriptor ()Z.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component2.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/method[@name='component3' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component3", "()Z", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe bool Component3 ()
		{
			// Non-virtual call to component3. Like every ComponentN, it takes no arguments and
			// passes null for the argument buffer.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component3.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/method[@name='component4' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component4", "()Z", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe bool Component4 ()
		{
			// Non-virtual call to component4, returning the boolean Java gives back.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component4.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/method[@name='component5' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component5", "()Z", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe bool Component5 ()
		{
			// Non-virtual call to component5.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component5.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/method[@name='component6' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component6", "()Z", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe bool Component6 ()
		{
			// Non-virtual call to component6.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component6.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/method[@name='component7' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component7", "()Z", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe bool Component7 ()
		{
			// Non-virtual call to component7.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component7.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/method[@name='component8' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component8", "()Z", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe bool Component8 ()
		{
			// Non-virtual call to component8.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component8.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/method[@name='component9' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component9", "()Z", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe bool Component9 ()
		{
			// Non-virtual call to component9, the last of the nine accessors, matching the nine
			// constructor arguments in count.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component9.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/method[@name='copy' and count(parameter)=9 and parameter[1][@type='boolean'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean'] and parameter[6][@type='boolean'] and parameter[7][@type='boolean'] and parameter[8][@type='boolean'] and parameter[9][@type='boolean']]"
		[global::Android.Runtime.Register ("copy", "(ZZZZZZZZZ)Lio/radar/sdk/model/RadarFraud;", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe global::VelteLix.AndroidBinding.RadarFraud? Copy (bool passed, bool bypassed, bool verified, bool proxy, bool mocked, bool compromised, bool jumped, bool sharing, bool inaccurate)
		{
			// The arguments are packed in the same order as the constructor's. As there, all nine
			// are booleans, so the order is the only thing tying each value to its slot.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [9];
			__args [0] = new JniArgumentValue (passed);
			__args [1] = new JniArgumentValue (bypassed);
			__args [2] = new JniArgumentValue (verified);
			__args [3] = new JniArgumentValue (proxy);
			__args [4] = new JniArgumentValue (mocked);
			__args [5] = new JniArgumentValue (compromised);
			__args [6] = new JniArgumentValue (jumped);
			__args [7] = new JniArgumentValue (sharing);
			__args [8] = new JniArgumentValue (inaccurate);
			// Calls copy non-virtually on this instance with the nine values and gets back a
			// reference to a Java RadarFraud.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(ZZZZZZZZZ)Lio/radar/sdk/model/RadarFraud;", this, __args);
			// Wraps the returned reference as a RadarFraud, taking over the local reference. The
			// result is nullable because Java may return null.
			return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarFraud> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register ("fromJson", "(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarFraud;", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public static unsafe global::VelteLix.AndroidBinding.RadarFraud? FromJson (global::Org.Json.JSONObject? json)
		{
			// Calls the static Java fromJson on the RadarFraud class itself, not on an instance. A
			// null json is sent as a zero handle, and what comes back for it is up to the Java
			// method.
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
				// Static call through StaticMethods, which needs no receiver. This is the
				// difference from the Companion.FromJson overload below.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarFraud;", __args);
				// Wraps the returned RadarFraud and takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarFraud> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps json alive until the Java call has finished with its handle.
				global::System.GC.KeepAlive (json);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/method[@name='getBypassed' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe bool Bypassed {
			// Reads getBypassed through a non-virtual JNI call. A property read is not cached, so
			// each access crosses into Java again. Store the value once when it is needed
			// repeatedly.
			[global::Android.Runtime.Register ("getBypassed", "()Z", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getBypassed.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/method[@name='getCompromised' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe bool Compromised {
			// Reads getCompromised the same way. Each access is a separate JNI call.
			[global::Android.Runtime.Register ("getCompromised", "()Z", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getCompromised.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/method[@name='getInaccurate' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe bool Inaccurate {
			// Reads getInaccurate through a non-virtual call returning Z, the JNI code for
			// boolean.
			[global::Android.Runtime.Register ("getInaccurate", "()Z", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getInaccurate.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/method[@name='getJumped' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe bool Jumped {
			// Reads getJumped. Each access is a separate JNI call.
			[global::Android.Runtime.Register ("getJumped", "()Z", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getJumped.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/method[@name='getMocked' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe bool Mocked {
			// Reads getMocked. Each access is a separate JNI call.
			[global::Android.Runtime.Register ("getMocked", "()Z", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getMocked.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/method[@name='getPassed' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe bool Passed {
			// Reads getPassed. Each access is a separate JNI call.
			[global::Android.Runtime.Register ("getPassed", "()Z", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getPassed.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/method[@name='getProxy' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe bool Proxy {
			// Reads getProxy. Each access is a separate JNI call.
			[global::Android.Runtime.Register ("getProxy", "()Z", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getProxy.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/method[@name='getSharing' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe bool Sharing {
			// Reads getSharing. Each access is a separate JNI call.
			[global::Android.Runtime.Register ("getSharing", "()Z", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getSharing.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/method[@name='getVerified' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe bool Verified {
			// Reads getVerified. Each access is a separate JNI call.
			[global::Android.Runtime.Register ("getVerified", "()Z", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getVerified.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/method[@name='toJson' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toJson", "()Lorg/json/JSONObject;", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe global::Org.Json.JSONObject? ToJson ()
		{
			// Calls toJson non-virtually and wraps the returned org.json JSONObject, taking over
			// its local reference. Each call asks Java again rather than returning a stored
			// object.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("toJson.()Lorg/json/JSONObject;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Wraps the nested Java class RadarFraud$Companion. Its fromJson is bound as an instance
		/// method, alongside the static RadarFraud.FromJson. Only the internal handle constructor
		/// is bound, so instances come from existing Java handles.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "construction of all current types should be preserved")]
		[global::Android.Runtime.Register ("io/radar/sdk/model/RadarFraud$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// JNI class handle for the nested companion class, read from its own _members table.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			internal static nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle; 
				}
			}

			/// <summary>
			/// Exposes the companion's member table, which is separate from RadarFraud's.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Class handle paired with ThresholdType below. Both come from the companion's table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type recorded in the companion's table, RadarFraud.Companion.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2070:RequiresUnreferencedCode", Justification = "_members.ManagedPeerType used in type comparison")]
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing companion object handle. This is the only constructor bound for
			/// Companion.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Keyed by the JNI name with '$', the binary name of a nested Java class. Using '.'
			/// instead would name no Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarFraud$Companion", typeof (RadarFraud.Companion));
			// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarFraud']/class[@name='RadarFraud.Companion']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
			[global::Android.Runtime.Register ("fromJson", "(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarFraud;", "")]
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
			public unsafe global::VelteLix.AndroidBinding.RadarFraud? FromJson (global::Org.Json.JSONObject? json)
			{
				// Same argument packing and null handling as RadarFraud.FromJson, but the call is
				// made on this companion instance.
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
					// A non-virtual instance call, so a Companion wrapper with a bound handle is
					// required, unlike the static overload on RadarFraud.
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarFraud;", this, __args);
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarFraud> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps json alive until the Java call has used its handle.
					global::System.GC.KeepAlive (json);
				}
			}
		}
	}
	/// <summary>
	/// Managed view of a Java geofence with four strings, a JSON metadata object and a geometry. It
	/// converts single objects and arrays to and from org.json types, and exposes the fields
	/// through read-only properties plus Get_id.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "construction of all current types should be preserved")]
	[global::Android.Runtime.Register ("io/radar/sdk/model/RadarGeofence", DoNotGenerateAcw=true)]
	public sealed class RadarGeofence : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for the Java RadarGeofence class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		internal static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle; 
			}
		}

		/// <summary>
		/// Exposes the shared member table for lookups made through the base type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle matching ThresholdType. Both are taken from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type stored in _members, used in the type comparison named in the
		/// justification.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2070:RequiresUnreferencedCode", Justification = "_members.ManagedPeerType used in type comparison")]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java geofence handle. This is the path used when FromJson or GetArray
		/// produces RadarGeofence wrappers.
		/// </summary>
		internal RadarGeofence (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static table for RadarGeofence. The constructor and methods below look up their
		/// descriptors here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarGeofence", typeof (RadarGeofence));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarGeofence']/constructor[@name='RadarGeofence' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='org.json.JSONObject'] and parameter[6][@type='io.radar.sdk.model.RadarGeofenceGeometry']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;Lio/radar/sdk/model/RadarGeofenceGeometry;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe RadarGeofence (string? _id, string? description, string? tag, string? externalId, global::Org.Json.JSONObject? metadata, global::VelteLix.AndroidBinding.RadarGeofenceGeometry? geometry) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early if a Java instance is already bound, so no duplicate Java object is
			// created.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Each managed string becomes a new Java string local reference. This code owns these
			// four references, which is why the finally block deletes them.
			IntPtr native__id = global::Android.Runtime.JNIEnv.NewString (_id);
			IntPtr native_description = global::Android.Runtime.JNIEnv.NewString (description);
			IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			IntPtr native_externalId = global::Android.Runtime.JNIEnv.NewString (externalId);
			// The try starts only after the four strings exist, so the finally block always has
			// their handles to release.
			try {
				// Six slots following the descriptor: four java.lang.String, then JSONObject, then
				// RadarGeofenceGeometry.
				var __args = stackalloc global::Java.Interop.JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native__id);
				__args [1] = new JniArgumentValue (native_description);
				__args [2] = new JniArgumentValue (native_tag);
				__args [3] = new JniArgumentValue (native_externalId);
				// The metadata and geometry wrappers are passed by their existing handles, and
				// null becomes a zero handle. These handles belong to the wrappers, so they are
				// kept alive below rather than deleted.
				__args [4] = new JniArgumentValue ((metadata == null) ? IntPtr.Zero : ((global::Java.Lang.Object) metadata).Handle);
				__args [5] = new JniArgumentValue ((geometry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) geometry).Handle);
				// Starts creating the Java object with the six-argument descriptor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;Lio/radar/sdk/model/RadarGeofenceGeometry;)V", GetType (), __args);
				// The wrapper takes ownership of the new reference before creation is finished.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes creation with the same descriptor and arguments, after SetHandle has
				// bound the handle.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;Lio/radar/sdk/model/RadarGeofenceGeometry;)V", this, __args);
			} finally {
				// Deletes the four string local references whether or not creation threw. If left
				// in place, they would pile up in the thread's JNI local reference table when many
				// geofences are built in one native frame.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native__id);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_description);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_externalId);
				// Keeps metadata and geometry reachable until the Java constructor has used their
				// handles.
				global::System.GC.KeepAlive (metadata);
				global::System.GC.KeepAlive (geometry);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarGeofence']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONArray']]"
		[global::Android.Runtime.Register ("fromJson", "(Lorg/json/JSONArray;)[Lio/radar/sdk/model/RadarGeofence;", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public static unsafe global::VelteLix.AndroidBinding.RadarGeofence?[]? FromJson (global::Org.Json.JSONArray? arr)
		{
			// Overload that takes a JSONArray and returns an array. C# picks between the two
			// FromJson overloads by the argument's static type, so a bare FromJson(null) is
			// ambiguous and needs a cast.
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((arr == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arr).Handle);
				// Static call whose descriptor returns a Java array of RadarGeofence, written with
				// a leading '['.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONArray;)[Lio/radar/sdk/model/RadarGeofence;", __args);
				// GetArray builds a managed array with one RadarGeofence wrapper per Java element
				// and takes over the array's local reference. Both the array and its elements are
				// nullable.
				return (global::VelteLix.AndroidBinding.RadarGeofence?[]?) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::VelteLix.AndroidBinding.RadarGeofence));
			} finally {
				// Keeps arr alive until Java has finished reading it.
				global::System.GC.KeepAlive (arr);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarGeofence']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register ("fromJson", "(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarGeofence;", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public static unsafe global::VelteLix.AndroidBinding.RadarGeofence? FromJson (global::Org.Json.JSONObject? obj)
		{
			// Single-object overload: the argument is a JSONObject and the result is one nullable
			// RadarGeofence.
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				// Static fromJson call with the JSONObject descriptor. Only the descriptor
				// distinguishes it from the array overload, since both share the Java name.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarGeofence;", __args);
				// Wraps the returned geofence and takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarGeofence> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps obj alive until the Java call has used its handle.
				global::System.GC.KeepAlive (obj);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarGeofence']/method[@name='get_id' and count(parameter)=0]"
		[global::Android.Runtime.Register ("get_id", "()Ljava/lang/String;", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe string? Get_id ()
		{
			// Bound as a method rather than a property. GetString converts the returned Java
			// string into a managed string and takes over the local reference, and the result is
			// nullable.
			return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("get_id.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarGeofence']/method[@name='getDescription' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe string? Description {
			[global::Android.Runtime.Register ("getDescription", "()Ljava/lang/String;", "")]
			get {
				// Reads getDescription and converts the Java string. Each access is a separate JNI
				// call.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getDescription.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarGeofence']/method[@name='getExternalId' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe string? ExternalId {
			[global::Android.Runtime.Register ("getExternalId", "()Ljava/lang/String;", "")]
			get {
				// Reads getExternalId and converts the Java string in the same way.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getExternalId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarGeofence']/method[@name='getGeometry' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe global::VelteLix.AndroidBinding.RadarGeofenceGeometry? Geometry {
			[global::Android.Runtime.Register ("getGeometry", "()Lio/radar/sdk/model/RadarGeofenceGeometry;", "")]
			get {
				// Wraps the returned geometry. RadarGeofenceGeometry is abstract and cannot be
				// instantiated itself, so RadarGeofenceGeometryInvoker at the end of this file
				// gives the runtime a concrete type to wrap the handle in.
				return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarGeofenceGeometry> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getGeometry.()Lio/radar/sdk/model/RadarGeofenceGeometry;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarGeofence']/method[@name='getMetadata' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe global::Org.Json.JSONObject? Metadata {
			[global::Android.Runtime.Register ("getMetadata", "()Lorg/json/JSONObject;", "")]
			get {
				// Wraps whatever JSONObject the Java getter returns. Each read makes a new JNI
				// call and a wrapper for that reference.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getMetadata.()Lorg/json/JSONObject;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarGeofence']/method[@name='getTag' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe string? Tag {
			[global::Android.Runtime.Register ("getTag", "()Ljava/lang/String;", "")]
			get {
				// Reads getTag and converts the Java string. Each access is a separate JNI call.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTag.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarGeofence']/method[@name='toJson' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toJson", "()Lorg/json/JSONObject;", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public unsafe global::Org.Json.JSONObject? ToJson ()
		{
			// Instance toJson: a non-virtual call that wraps the returned JSONObject.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("toJson.()Lorg/json/JSONObject;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarGeofence']/method[@name='toJson' and count(parameter)=1 and parameter[1][@type='io.radar.sdk.model.RadarGeofence[]']]"
		[global::Android.Runtime.Register ("toJson", "([Lio/radar/sdk/model/RadarGeofence;)Lorg/json/JSONArray;", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled for this assembly")]
		public static unsafe global::Org.Json.JSONArray? ToJson (global::VelteLix.AndroidBinding.RadarGeofence?[]? geofences)
		{
			// NewArray builds a Java array that holds the handles of the managed elements. The !
			// only silences the nullable warning; it does not stop a null array from being passed.
			IntPtr native_geofences = global::Android.Runtime.JNIEnv.NewArray<global::VelteLix.AndroidBinding.RadarGeofence> (geofences!);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_geofences);
				// Static call that takes the Java geofence array and returns a JSONArray.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("toJson.([Lio/radar/sdk/model/RadarGeofence;)Lorg/json/JSONArray;", __args);
				// Wraps the returned JSONArray and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// After the call, the Java array's contents are copied back into geofences, so any
				// element Java replaced shows up in the caller's array. This copy-back and the
				// release of the array's local reference only happen when the managed array is not
				// null.
				if (geofences is not null) {
					if (native_geofences != IntPtr.Zero)
						global::Android.Runtime.JNIEnv.CopyArray<global::VelteLix.AndroidBinding.RadarGeofence> (native_geofences, geofences!);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_geofences);
				}
				// Keeps geofences and its element wrappers alive until after the copy-back, since
				// the Java array held their handles.
				global::System.GC.KeepAlive (geofences);
			}
		}

	}
	/// <summary>
	/// Abstract wrapper for the Java geometry type, with no members of its own bound here. Java
	/// instances are wrapped through its subclass, RadarGeofenceGeometryInvoker.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "construction of all current implementors should be preserved")]
	[global::Android.Runtime.Register ("io/radar/sdk/model/RadarGeofenceGeometry", DoNotGenerateAcw=true)]
	public abstract class RadarGeofenceGeometry : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for the Java geometry class, read from this type's _members.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		internal static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle; 
			}
		}

		/// <summary>
		/// Exposes this type's member table. The invoker overrides it with its own.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle from the base table. The invoker does not override this, so invoker
		/// instances also report this handle.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type recorded in this table, RadarGeofenceGeometry. The invoker replaces it
		/// with its own type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2070:RequiresUnreferencedCode", Justification = "_members.ManagedPeerType used in type comparison")]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected, so only subclasses can call it. It wraps an existing handle and creates no
		/// Java object.
		/// </summary>
		protected RadarGeofenceGeometry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Private static table for the abstract type. Derived wrappers cannot see it and must
		/// declare their own.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarGeofenceGeometry", typeof (RadarGeofenceGeometry));
	}

	/// <summary>
	/// Concrete subclass registered under the same Java class name as RadarGeofenceGeometry. It
	/// lets a Java geometry object be wrapped even though the abstract type cannot be instantiated.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "construction of all current types should be preserved")]
	[global::Android.Runtime.Register ("io/radar/sdk/model/RadarGeofenceGeometry", DoNotGenerateAcw=true)]
	internal class RadarGeofenceGeometryInvoker : global::VelteLix.AndroidBinding.RadarGeofenceGeometry {

		/// <summary>
		/// Public handle constructor that passes the handle and ownership straight to the base. It
		/// never creates a Java object.
		/// </summary>
		public RadarGeofenceGeometryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returns the invoker's own table, so lookups through this wrapper use the table keyed to
		/// RadarGeofenceGeometryInvoker, which names the same Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdType is the invoker type here, while ThresholdClass is inherited and still
		/// reads the class handle from the base table. Both tables name the same Java class, so the
		/// handle and the type agree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2070:RequiresUnreferencedCode", Justification = "_members.ManagedPeerType used in type comparison")]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A separate static from the base class's _members. It pairs the same JNI class name with
		/// the invoker type instead of the abstract one.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarGeofenceGeometry", typeof (RadarGeofenceGeometryInvoker));
	}
}
