/*
 * Wraps a Java object of class com/zalvefen/api/analytics/model/AutofillItemCoordinate that holds
 * two boxed java.lang.Double values. It offers constructors, getters, setters, copy and the
 * component1 and component2 methods, all called through JNI by way of the shared static _members
 * lookup. Unlike string arguments, Double arguments are already Java objects, so each call passes
 * their existing handles rather than making new local references. GC.KeepAlive then keeps the
 * managed wrappers alive until the call returns. A null argument is sent as IntPtr.Zero, which
 * Java receives as null.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Zalvefen.Api.Analytics.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='AutofillItemCoordinate']"
	[global::Android.Runtime.Register ("com/zalvefen/api/analytics/model/AutofillItemCoordinate", DoNotGenerateAcw=true)]
	public sealed class AutofillItemCoordinate : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for this type, read from the shared _members lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the lookup for this class, so base calls resolve against
		/// AutofillItemCoordinate.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle reported to the base class; same source as class_ref.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type that _members was built for.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists, such as one returned by Copy. The transfer
		/// value decides who owns the handle.
		/// </summary>
		internal AutofillItemCoordinate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='AutofillItemCoordinate']/constructor[@name='AutofillItemCoordinate']"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AutofillItemCoordinate () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// Start, SetHandle and Finish must run in this order with the same "()V" signature:
			// the Java object is made, its local reference is taken over, and then setup is
			// completed.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='AutofillItemCoordinate']/constructor[@name='AutofillItemCoordinate' and count(parameter)=2 and parameter[1][@type='java.lang.Double'] and parameter[2][@type='java.lang.Double']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Double;Ljava/lang/Double;)V", "")]
		public unsafe AutofillItemCoordinate (global::Java.Lang.Double? x, global::Java.Lang.Double? y) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return when a peer is already attached.
			if (Handle != IntPtr.Zero)
				return;

			// No local references are created in this constructor, so the finally block only needs
			// to keep the arguments alive, not free anything.
			try {
				var __args = stackalloc JniArgumentValue [2];
				// Each Double is passed by its existing handle. For example, new
				// AutofillItemCoordinate (new Java.Lang.Double (1.5), null) sends the handle of
				// the boxed 1.5 in slot 0 and IntPtr.Zero in slot 1.
				__args [0] = new JniArgumentValue ((x == null) ? IntPtr.Zero : ((global::Java.Lang.Object) x).Handle);
				__args [1] = new JniArgumentValue ((y == null) ? IntPtr.Zero : ((global::Java.Lang.Object) y).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Double;Ljava/lang/Double;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Double;Ljava/lang/Double;)V", this, __args);
			} finally {
				// Without KeepAlive, x and y could be collected once their handles are read, and
				// their Java references could then be released while the constructor call still
				// uses them.
				global::System.GC.KeepAlive (x);
				global::System.GC.KeepAlive (y);
			}
		}

		/// <summary>
		/// The class name must match the Register attribute, because every method here is looked up
		/// through this object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zalvefen/api/analytics/model/AutofillItemCoordinate", typeof (AutofillItemCoordinate));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='AutofillItemCoordinate']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()Ljava/lang/Double;", "")]
		public unsafe global::Java.Lang.Double? Component1 ()
		{
			// Wraps the returned reference as a managed Java.Lang.Double and takes ownership of
			// the local reference. The result is null when Java returns null.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Ljava/lang/Double;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='AutofillItemCoordinate']/method[@name='component2' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component2", "()Ljava/lang/Double;", "")]
		public unsafe global::Java.Lang.Double? Component2 ()
		{
			// Same as Component1, but calls component2.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component2.()Ljava/lang/Double;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='AutofillItemCoordinate']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='java.lang.Double'] and parameter[2][@type='java.lang.Double']]"
		[global::Android.Runtime.Register ("copy", "(Ljava/lang/Double;Ljava/lang/Double;)Lcom/zalvefen/api/analytics/model/AutofillItemCoordinate;", "")]
		public unsafe global::Com.Zalvefen.Api.Analytics.Model.AutofillItemCoordinate? Copy (global::Java.Lang.Double? x, global::Java.Lang.Double? y)
		{
			// Copy follows the constructor's pattern: it passes the existing handles and keeps
			// both arguments alive until the call ends.
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((x == null) ? IntPtr.Zero : ((global::Java.Lang.Object) x).Handle);
				__args [1] = new JniArgumentValue ((y == null) ? IntPtr.Zero : ((global::Java.Lang.Object) y).Handle);
				// Java's copy returns a separate AutofillItemCoordinate; GetObject wraps it in a
				// managed object distinct from this one.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Ljava/lang/Double;Ljava/lang/Double;)Lcom/zalvefen/api/analytics/model/AutofillItemCoordinate;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Zalvefen.Api.Analytics.Model.AutofillItemCoordinate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (x);
				global::System.GC.KeepAlive (y);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='AutofillItemCoordinate']/method[@name='getX' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getX", "()Ljava/lang/Double;", "")]
		public unsafe global::Java.Lang.Double? GetX ()
		{
			// Calls getX without virtual dispatch and wraps the result as with Component1.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getX.()Ljava/lang/Double;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='AutofillItemCoordinate']/method[@name='getY' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getY", "()Ljava/lang/Double;", "")]
		public unsafe global::Java.Lang.Double? GetY ()
		{
			// Calls getY and wraps the result the same way.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getY.()Ljava/lang/Double;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='AutofillItemCoordinate']/method[@name='setX' and count(parameter)=1 and parameter[1][@type='java.lang.Double']]"
		[global::Android.Runtime.Register ("setX", "(Ljava/lang/Double;)V", "")]
		public unsafe void SetX (global::Java.Lang.Double? p0)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null p0 is sent as IntPtr.Zero, so SetX (null) sets the Java value to null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setX.(Ljava/lang/Double;)V", this, __args);
			} finally {
				// Keeps p0's Java reference valid until setX has returned.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='AutofillItemCoordinate']/method[@name='setY' and count(parameter)=1 and parameter[1][@type='java.lang.Double']]"
		[global::Android.Runtime.Register ("setY", "(Ljava/lang/Double;)V", "")]
		public unsafe void SetY (global::Java.Lang.Double? p0)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Same null handling as SetX: a null p0 becomes IntPtr.Zero.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setY.(Ljava/lang/Double;)V", this, __args);
			} finally {
				// Keeps p0 alive through the setY call.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
