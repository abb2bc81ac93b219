/*
 * Wraps four types for use from .NET on Android: a mutable Java record holding a long timestamp,
 * two Double values and two Integer values; a Java enum of event constants; a class with two
 * static Java helpers; and a resource class. Each Java wrapper holds one static JniPeerMembers
 * keyed on its JNI class name. Every member finds its Java method or field through that table by a
 * "name.signature" key, packs its arguments into a stack-allocated JniArgumentValue array, and
 * calls across JNI. Object results come back as local references, which GetObject or GetArray take
 * over and release. Reference arguments are held with GC.KeepAlive, or freed with DeleteLocalRef
 * in finally blocks.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Zalvefen.Api.Analytics.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='TouchCoordinate']"
	[global::Android.Runtime.Register ("com/zalvefen/api/analytics/model/TouchCoordinate", DoNotGenerateAcw=true)]
	public sealed class TouchCoordinate : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table shared by the whole class. Every constructor, property and method below
		/// resolves its JNI method id here by its "name.signature" key, so this class name must
		/// match the one in the Register attribute above.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/zalvefen/api/analytics/model/TouchCoordinate", typeof (TouchCoordinate));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the peer type that _members resolved. The
		/// new modifier hides the member of the same name on Java.Lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's _members, so that members are resolved
		/// against this Java class and not the base one. The attributes hide the property from the
		/// debugger and from editor listings.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming is prescribed")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this exact Java class and managed type, the same
		/// class that class_ref returns. The binding base compares them with an instance's runtime
		/// type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming is prescribed")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming is prescribed")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. transfer says whether
		/// this wrapper takes over the reference it is given. GetObject calls in this class, such
		/// as the one in Copy, can turn a returned reference into a TouchCoordinate this way.
		/// </summary>
		internal TouchCoordinate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='TouchCoordinate']/constructor[@name='TouchCoordinate' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TouchCoordinate () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so Handle is normally still zero here. A nonzero
			// handle means a Java object is already bound to this wrapper, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference reference;

			const string __id = "()V";
			// StartCreateInstance creates the Java object for the no-argument signature "()V",
			// using this wrapper's runtime type. SetHandle then binds this wrapper to the returned
			// local reference and takes ownership of it. Only after that does FinishCreateInstance
			// complete construction, so this order must be kept.
			reference = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='TouchCoordinate']/constructor[@name='TouchCoordinate' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='java.lang.Double'] and parameter[3][@type='java.lang.Double'] and parameter[4][@type='java.lang.Integer'] and parameter[5][@type='java.lang.Integer']]"
		[Register (".ctor", "(JLjava/lang/Double;Ljava/lang/Double;Ljava/lang/Integer;Ljava/lang/Integer;)V", "")]
		public unsafe TouchCoordinate (long timeStamp, global::Java.Lang.Double? x, global::Java.Lang.Double? y, global::Java.Lang.Integer? height, global::Java.Lang.Integer? width) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the parameterless constructor: an already-bound handle ends
			// construction here.
			if (Handle != IntPtr.Zero)
				return;

			try {
			// There are five slots in signature order. The long timestamp goes by value (J) and
			// the four boxed numbers go as object references. A null argument becomes IntPtr.Zero,
			// which JNI passes as a Java null; for example, x = null leaves the second Java
			// constructor argument null.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
			__args [0] = new JniArgumentValue (timeStamp);
			__args [1] = new JniArgumentValue (x == null ? IntPtr.Zero : ((global::Java.Lang.Object) x).Handle);
			__args [2] = new JniArgumentValue (y == null ? IntPtr.Zero : ((global::Java.Lang.Object) y).Handle);
			__args [3] = new JniArgumentValue (height == null ? IntPtr.Zero : ((global::Java.Lang.Object) height).Handle);
			__args [4] = new JniArgumentValue (width == null ? IntPtr.Zero : ((global::Java.Lang.Object) width).Handle);
			const string __id = "(JLjava/lang/Double;Ljava/lang/Double;Ljava/lang/Integer;Ljava/lang/Integer;)V";
			global::Java.Interop.JniObjectReference reference;
			// Same three-step creation as the parameterless constructor, but with the
			// five-argument signature and __args passed to both the start and the finish call.
			reference = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the four managed wrappers reachable until the JNI calls return. __args
				// holds only their raw handles, which the garbage collector does not track, so
				// without this a wrapper could be collected and its Java reference released during
				// the call.
				global::System.GC.KeepAlive (x);
				global::System.GC.KeepAlive (y);
				global::System.GC.KeepAlive (height);
				global::System.GC.KeepAlive (width);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='TouchCoordinate']/method[@name='getHeight' and count(parameter)=0]"
		public unsafe global::Java.Lang.Integer? Height
		{
			[Register ("getHeight", "()Ljava/lang/Integer;", "")]
			get {
				// Calls the Java getter non-virtually on this object. The result is a local
				// reference that GetObject wraps as a Java.Lang.Integer, taking ownership with
				// TransferLocalRef. A null Java value comes back as null.
				const string __id = "getHeight.()Ljava/lang/Integer;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setHeight", "(Ljava/lang/Integer;)V", "")]
			set {
				const string __id = "setHeight.(Ljava/lang/Integer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent as IntPtr.Zero, so setting Height to null passes a Java
				// null to setHeight.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// value must stay reachable while its raw handle is in use by the JNI call.
				global::System.GC.KeepAlive (value);
			}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='TouchCoordinate']/method[@name='getTimeStamp' and count(parameter)=0]"
		public unsafe long TimeStamp
		{
			[Register ("getTimeStamp", "()J", "")]
			get {
				const string __id = "getTimeStamp.()J";
				// The signature is a primitive long (J), so the value comes straight back from
				// InvokeNonvirtualInt64Method with no reference to wrap or release.
				return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
			}
			[Register ("setTimeStamp", "(J)V", "")]
			set {
				const string __id = "setTimeStamp.(J)V";
				// No try/finally or KeepAlive is needed, because the slot holds a copied long and
				// not the handle of a managed wrapper.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='TouchCoordinate']/method[@name='getWidth' and count(parameter)=0]"
		public unsafe global::Java.Lang.Integer? Width
		{
			[Register ("getWidth", "()Ljava/lang/Integer;", "")]
			get {
				const string __id = "getWidth.()Ljava/lang/Integer;";
				// Same path as the Height getter: non-virtual call, then GetObject takes the local
				// reference, and a null Java value becomes null.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setWidth", "(Ljava/lang/Integer;)V", "")]
			set {
				const string __id = "setWidth.(Ljava/lang/Integer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same as the Height setter: null goes to Java as IntPtr.Zero, and value is kept
				// alive in finally.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (value);
			}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='TouchCoordinate']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()J", "")]
		public unsafe long Component1 ()
		{
			const string __id = "component1.()J";
			// Calls Java component1 and returns its long directly through the Int64 path, as the
			// TimeStamp getter does.
			return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='TouchCoordinate']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()Ljava/lang/Double;", "")]
		public unsafe global::Java.Lang.Double? Component2 ()
		{
			const string __id = "component2.()Ljava/lang/Double;";
			// Component2 and Component3 return Double, and Component4 and Component5 return
			// Integer. These match the types of the second to fifth constructor parameters. Each
			// one wraps the returned local reference with GetObject.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return GetObject<global::Java.Lang.Double> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='TouchCoordinate']/method[@name='component3' and count(parameter)=0]"
		[Register ("component3", "()Ljava/lang/Double;", "")]
		public unsafe global::Java.Lang.Double? Component3 ()
		{
			const string __id = "component3.()Ljava/lang/Double;";
			// Same marshalling as Component2: the Double local reference is taken over by
			// GetObject, and a Java null comes back as null.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return GetObject<global::Java.Lang.Double> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='TouchCoordinate']/method[@name='component4' and count(parameter)=0]"
		[Register ("component4", "()Ljava/lang/Integer;", "")]
		public unsafe global::Java.Lang.Integer? Component4 ()
		{
			const string __id = "component4.()Ljava/lang/Integer;";
			// Integer result, wrapped like the Height getter's. A Java null becomes null.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='TouchCoordinate']/method[@name='component5' and count(parameter)=0]"
		[Register ("component5", "()Ljava/lang/Integer;", "")]
		public unsafe global::Java.Lang.Integer? Component5 ()
		{
			const string __id = "component5.()Ljava/lang/Integer;";
			// Same as Component4, through the component5 key.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='TouchCoordinate']/method[@name='copy' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='java.lang.Double'] and parameter[3][@type='java.lang.Double'] and parameter[4][@type='java.lang.Integer'] and parameter[5][@type='java.lang.Integer']]"
		[Register ("copy", "(JLjava/lang/Double;Ljava/lang/Double;Ljava/lang/Integer;Ljava/lang/Integer;)Lcom/zalvefen/api/analytics/model/TouchCoordinate;", "")]
		public unsafe global::Com.Zalvefen.Api.Analytics.Model.TouchCoordinate Copy (long timeStamp, global::Java.Lang.Double? x, global::Java.Lang.Double? y, global::Java.Lang.Integer? height, global::Java.Lang.Integer? width)
		{
			// Calls Java copy on this instance with five values and returns the TouchCoordinate
			// that Java gives back. The arguments are packed exactly as in the five-argument
			// constructor.
			const string __id = "copy.(JLjava/lang/Double;Ljava/lang/Double;Ljava/lang/Integer;Ljava/lang/Integer;)Lcom/zalvefen/api/analytics/model/TouchCoordinate;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (timeStamp);
				__args [1] = new JniArgumentValue (x == null ? IntPtr.Zero : ((global::Java.Lang.Object) x).Handle);
				__args [2] = new JniArgumentValue (y == null ? IntPtr.Zero : ((global::Java.Lang.Object) y).Handle);
				__args [3] = new JniArgumentValue (height == null ? IntPtr.Zero : ((global::Java.Lang.Object) height).Handle);
				__args [4] = new JniArgumentValue (width == null ? IntPtr.Zero : ((global::Java.Lang.Object) width).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// GetObject takes the returned local reference and yields a TouchCoordinate
				// wrapper for it. The trailing ! only tells nullable analysis to treat the result
				// as non-null.
				return GetObject<global::Com.Zalvefen.Api.Analytics.Model.TouchCoordinate> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// All four reference arguments are held until the copy call has returned, for the
				// same reason as in the constructor.
				global::System.GC.KeepAlive (x);
				global::System.GC.KeepAlive (y);
				global::System.GC.KeepAlive (height);
				global::System.GC.KeepAlive (width);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='TouchCoordinate']/method[@name='getX' and count(parameter)=0]"
		[Register ("getX", "()Ljava/lang/Double;", "")]
		public unsafe global::Java.Lang.Double? GetX ()
		{
			const string __id = "getX.()Ljava/lang/Double;";
			// X and Y are reached through Get and Set methods, not properties as Height and Width
			// are. The getter wraps the returned local reference as a nullable Double.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return GetObject<global::Java.Lang.Double> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='TouchCoordinate']/method[@name='getY' and count(parameter)=0]"
		[Register ("getY", "()Ljava/lang/Double;", "")]
		public unsafe global::Java.Lang.Double? GetY ()
		{
			const string __id = "getY.()Ljava/lang/Double;";
			// Same as GetX, through the getY key.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return GetObject<global::Java.Lang.Double> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='TouchCoordinate']/method[@name='setX' and count(parameter)=1 and parameter[1][@type='java.lang.Double']]"
		[Register ("setX", "(Ljava/lang/Double;)V", "")]
		public unsafe void SetX (global::Java.Lang.Double? _set___)
		{
			const string __id = "setX.(Ljava/lang/Double;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null _set___ is sent as IntPtr.Zero. The wrapper is kept alive in finally
				// until setX returns.
				__args [0] = new JniArgumentValue (_set___ == null ? IntPtr.Zero : ((global::Java.Lang.Object) _set___).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (_set___);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='TouchCoordinate']/method[@name='setY' and count(parameter)=1 and parameter[1][@type='java.lang.Double']]"
		[Register ("setY", "(Ljava/lang/Double;)V", "")]
		public unsafe void SetY (global::Java.Lang.Double? _set___)
		{
			const string __id = "setY.(Ljava/lang/Double;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same marshalling as SetX, through the setY key.
				__args [0] = new JniArgumentValue (_set___ == null ? IntPtr.Zero : ((global::Java.Lang.Object) _set___).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (_set___);
			}
		}

	}
}
namespace Com.Zalvefen.Api.Analytics.Enums {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.zalvefen.api.analytics.enums']/class[@name='EventEnums']"
	[global::Android.Runtime.Register ("com/zalvefen/api/analytics/enums/EventEnums", DoNotGenerateAcw = true)]
	public sealed class EventEnums : global::Java.Lang.Enum {
		/// <summary>
		/// Lookup table for the Java enum class. The members below go through its StaticMethods and
		/// StaticFields tables, not the instance tables that TouchCoordinate uses.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/zalvefen/api/analytics/enums/EventEnums", typeof (EventEnums));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.enums']/class[@name='EventEnums']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/zalvefen/api/analytics/enums/EventEnums;", "")]
		public static unsafe global::Com.Zalvefen.Api.Analytics.Enums.EventEnums?[]? Values ()
		{
			// Calls the static values() method. GetArray converts the returned Java array into a
			// managed EventEnums array of wrappers and takes over the array's local reference.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/zalvefen/api/analytics/enums/EventEnums;", null);
			return (global::Com.Zalvefen.Api.Analytics.Enums.EventEnums?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Zalvefen.Api.Analytics.Enums.EventEnums));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.enums']/class[@name='EventEnums']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/zalvefen/api/analytics/enums/EventEnums;", "")]
		public static unsafe global::Com.Zalvefen.Api.Analytics.Enums.EventEnums? ValueOf (string? p0)
		{
			// The name is copied into a new Java string, and its local reference is deleted in
			// finally, even when valueOf throws. A Java enum's valueOf matches the exact declared
			// constant name, such as EVENT_PAUSED, and throws for a name with no constant.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/zalvefen/api/analytics/enums/EventEnums;", __args);
				// GetObject wraps the constant that is returned, taking ownership of its local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Zalvefen.Api.Analytics.Enums.EventEnums> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zalvefen.api.analytics.enums']/class[@name='EventEnums']/field[@name='EVENT_CREATED']"
		[Register ("EVENT_CREATED")]
		public static global::Com.Zalvefen.Api.Analytics.Enums.EventEnums EventCreated {
			get {
				// Each read fetches the static EVENT_CREATED field over JNI and wraps the returned
				// local reference. No value is stored on the managed side, so every access costs a
				// JNI call, and a caller that reads it often can keep the result.
				const string __id = "EVENT_CREATED.Lcom/zalvefen/api/analytics/enums/EventEnums;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Zalvefen.Api.Analytics.Enums.EventEnums> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zalvefen.api.analytics.enums']/class[@name='EventEnums']/field[@name='EVENT_PAUSED']"
		[Register ("EVENT_PAUSED")]
		public static global::Com.Zalvefen.Api.Analytics.Enums.EventEnums EventPaused {
			get {
				// Same per-read JNI fetch as EventCreated, for the EVENT_PAUSED field.
				const string __id = "EVENT_PAUSED.Lcom/zalvefen/api/analytics/enums/EventEnums;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Zalvefen.Api.Analytics.Enums.EventEnums> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zalvefen.api.analytics.enums']/class[@name='EventEnums']/field[@name='EVENT_RESUMED']"
		[Register ("EVENT_RESUMED")]
		public static global::Com.Zalvefen.Api.Analytics.Enums.EventEnums EventResumed {
			get {
				// Same per-read JNI fetch as EventCreated, for the EVENT_RESUMED field.
				const string __id = "EVENT_RESUMED.Lcom/zalvefen/api/analytics/enums/EventEnums;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Zalvefen.Api.Analytics.Enums.EventEnums> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zalvefen.api.analytics.enums']/class[@name='EventEnums']/field[@name='EVENT_STARTED']"
		[Register ("EVENT_STARTED")]
		public static global::Com.Zalvefen.Api.Analytics.Enums.EventEnums EventStarted {
			get {
				// Same per-read JNI fetch as EventCreated, for the EVENT_STARTED field.
				const string __id = "EVENT_STARTED.Lcom/zalvefen/api/analytics/enums/EventEnums;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Zalvefen.Api.Analytics.Enums.EventEnums> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zalvefen.api.analytics.enums']/class[@name='EventEnums']/field[@name='EVENT_STOPPED']"
		[Register ("EVENT_STOPPED")]
		public static global::Com.Zalvefen.Api.Analytics.Enums.EventEnums EventStopped {
			get {
				// Same per-read JNI fetch as EventCreated, for the EVENT_STOPPED field.
				const string __id = "EVENT_STOPPED.Lcom/zalvefen/api/analytics/enums/EventEnums;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Zalvefen.Api.Analytics.Enums.EventEnums> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
		/// <summary>
		/// JNI handle of the enum class, hiding the base member as in TouchCoordinate.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Enum this enum's table, so that inherited members resolve
		/// against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming is prescribed")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// As in TouchCoordinate, ThresholdClass and ThresholdType report this exact class and
		/// type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming is prescribed")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming is prescribed")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// No public constructor is declared, so code outside the assembly gets instances only from
		/// Values, ValueOf or the static field getters.
		/// </summary>
		internal EventEnums (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
namespace Com.Google.Android.Instantapps {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.instantapps']/class[@name='InstantApps']"
	[global::Android.Runtime.Register ("com/google/android/instantapps/InstantApps", DoNotGenerateAcw=true)]
	public sealed class InstantApps : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for the Java class. Only its StaticMethods table is used by the two methods
		/// below.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/google/android/instantapps/InstantApps", typeof (InstantApps));

		/// <summary>
		/// JNI handle of the Java class, hiding the base member.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base type this class's table, as in the other wrappers in this document.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming is prescribed")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this exact class and type for comparison with an instance's runtime type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming is prescribed")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming is prescribed")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// No public constructor is declared, so code outside the assembly uses this class only
		/// through its two static methods.
		/// </summary>
		internal InstantApps (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.instantapps']/class[@name='InstantApps']/method[@name='isInstantApp' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("isInstantApp", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsInstantApp (global::Android.Content.Context? context)
		{
			// Passes the context handle, or IntPtr.Zero for null, to the static Java method and
			// returns its boolean unchanged. KeepAlive holds the context wrapper until the call is
			// done.
			const string __id = "isInstantApp.(Landroid/content/Context;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.instantapps']/class[@name='InstantApps']/method[@name='showInstallPrompt' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("showInstallPrompt", "(Landroid/app/Activity;ILjava/lang/String;)Z", "")]
		public static unsafe bool ShowInstallPrompt (global::Android.App.Activity? activity, int requestCode, string? referrer)
		{
			const string __id = "showInstallPrompt.(Landroid/app/Activity;ILjava/lang/String;)Z";
			// referrer is turned into a Java string before the try block, so the finally block can
			// delete its local reference after the call, even if the call throws.
			IntPtr native_referrer = JNIEnv.NewString (referrer);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The activity goes as an object handle, with null sent as IntPtr.Zero.
				// requestCode goes as a plain int.
				__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue (requestCode);
				__args [2] = new JniArgumentValue (native_referrer);
				// The boolean from Java is returned without change.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_referrer);
				// Keeps the activity wrapper reachable until the static call has returned.
				global::System.GC.KeepAlive (activity);
			}
		}

	}
}
namespace MisaRa.Maui {
	/// <summary>
	/// Derives from the resource class in the _Microsoft.Android.Resource.Designer namespace and
	/// adds only a static constructor.
	/// </summary>
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource {
		static Resource ()
		{
			// The runtime runs this static constructor once, before the type is first used, so
			// ResourceIdManager.UpdateIdValues runs before any member of this class is accessed.
			global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
		}
	}
}
