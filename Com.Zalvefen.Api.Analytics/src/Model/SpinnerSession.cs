/*
 * Binds a Java class to .NET, so managed code can create, read, change and copy Java objects of
 * that class through JNI. All members share one static `_members` table, which looks up Java
 * constructors and methods by a "name.signature" key and calls them on the Java object behind
 * `Handle`. The 11 constructor arguments are packed into a JNI argument array in Java signature
 * order: String, long, four Doubles, int, long, int, two Integers. Every property getter and
 * setter forwards straight to a Java method, so no value is cached on the managed side. `Copy`
 * sends the same 11 values the same way.
 */
using Android.Runtime;
using System;
using Java.Interop;
using Java.Lang;

namespace Com.Zalvefen.Api.Analytics.Model
{
    /// <summary>
    /// The registered JNI class name ties this wrapper to the Java type. DoNotGenerateAcw means no
    /// Java-side subclass is produced for it, and the class is sealed, so every method call below
    /// can use non-virtual dispatch.
    /// </summary>
    [Register("com/zalvefen/api/analytics/model/SpinnerSession", DoNotGenerateAcw = true)]
    public sealed class SpinnerSession : Java.Lang.Object
    {
        /// <summary>
        /// Gives the raw JNI class reference for this Java type to other code in the assembly. It
        /// reads the same peer type that `_members` resolved from the registered class name.
        /// </summary>
        internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Hands the base Java.Lang.Object the shared member table, so base-class operations
        /// resolve against this Java class rather than a parent.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        /// <inheritdoc/>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        /// <inheritdoc/>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// This single static table is built once per type from the JNI class name, and every
        /// constructor, getter, setter and method here goes through it. A wrong class string here
        /// would make each member fail its lookup at run time, not at compile time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/zalvefen/api/analytics/model/SpinnerSession", typeof (SpinnerSession));

        /// <summary>
        /// Wraps a Java object that already exists. `transfer` says whether this wrapper takes over
        /// the passed reference (for example a local ref that it converts and releases) or leaves
        /// ownership with the caller.
        /// </summary>
        internal SpinnerSession(nint javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object through its no-argument constructor ("()V" means no parameters
        /// and a void return).
        /// </summary>
        [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public unsafe SpinnerSession () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means the peer is already bound to a Java object, so creating
            // another one here would leave a Java instance that nothing refers to.
            if (Handle != IntPtr.Zero)
                return;

            // Creation happens in two steps: StartCreateInstance allocates the Java object for the
            // runtime type from GetType(), and FinishCreateInstance then runs the Java constructor
            // on it.
            var __ret = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // The handle has to be bound before FinishCreateInstance runs, because that call needs
            // `this` to resolve to the new Java object. TransferLocalRef lets the wrapper take
            // over and replace the local reference that creation returned.
            SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Each letter group in the signature maps, in order, to one parameter: "J" is long, "I" is
        /// int, and "Ljava/lang/...;" is an object type. Reordering the C# parameters without
        /// changing this string would pass values to the wrong Java parameters.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;JLjava/lang/Double;Ljava/lang/Double;Ljava/lang/Double;Ljava/lang/Double;IJILjava/lang/Integer;Ljava/lang/Integer;)V", "")]
        public unsafe SpinnerSession (string? spinner_session_id, long spinner_tap_timestamp, global::Java.Lang.Double? x_coordinate, global::Java.Lang.Double? y_coordinate, global::Java.Lang.Double? screen_x_coordinate, global::Java.Lang.Double? screen_y_coordinate, int selected_item_index, long selected_item_timestamp, int element_id, global::Java.Lang.Integer? height, global::Java.Lang.Integer? width) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The same check as in the no-argument constructor. It skips creation when a Java
            // object is already bound.
            if (Handle != IntPtr.Zero)
                return;

            // Turns the .NET string into a JNI local reference to a Java String. It must be
            // released later, which the finally block does even if construction throws.
            var native_spinner_session_id = JNIEnv.NewString (spinner_session_id);
            try {
                // The argument buffer lives on the stack, so it is only valid for this call. Its
                // 11 slots match the 11 parameters in the signature one for one.
                JniArgumentValue* __args = stackalloc JniArgumentValue [11];
                __args [0] = new JniArgumentValue (native_spinner_session_id);
                // A primitive long goes by value. Unlike the boxed Double and Integer arguments,
                // it cannot be null.
                __args [1] = new JniArgumentValue (spinner_tap_timestamp);
                // A null boxed Double becomes IntPtr.Zero, which Java receives as null. A non-null
                // one passes its existing Java handle, so the Java side gets the same object, not
                // a new boxed value.
                __args [2] = new JniArgumentValue (x_coordinate == null ? IntPtr.Zero : ((global::Java.Lang.Object) x_coordinate).Handle);
                __args [3] = new JniArgumentValue (y_coordinate == null ? IntPtr.Zero : ((global::Java.Lang.Object) y_coordinate).Handle);
                __args [4] = new JniArgumentValue (screen_x_coordinate == null ? IntPtr.Zero : ((global::Java.Lang.Object) screen_x_coordinate).Handle);
                __args [5] = new JniArgumentValue (screen_y_coordinate == null ? IntPtr.Zero : ((global::Java.Lang.Object) screen_y_coordinate).Handle);
                // Slots 6 to 8 are int, long and int primitives, matching "IJI" in the signature.
                // Passing a different numeric type would change the JniArgumentValue overload
                // chosen.
                __args [6] = new JniArgumentValue (selected_item_index);
                __args [7] = new JniArgumentValue (selected_item_timestamp);
                __args [8] = new JniArgumentValue (element_id);
                // Height and width go in as nullable Integer objects in slots 9 and 10. As with
                // the coordinates, null becomes a Java null.
                __args [9] = new JniArgumentValue (height == null ? IntPtr.Zero : ((global::Java.Lang.Object) height).Handle);
                __args [10] = new JniArgumentValue (width == null ? IntPtr.Zero : ((global::Java.Lang.Object) width).Handle);
                // The managed type from GetType() is passed so the created instance is bound to
                // this wrapper type. The signature string must match the one in the Register
                // attribute.
                var __ret = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;JLjava/lang/Double;Ljava/lang/Double;Ljava/lang/Double;Ljava/lang/Double;IJILjava/lang/Integer;Ljava/lang/Integer;)V", GetType (), __args);
                SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
                // The same argument buffer is passed again because this call is the one that runs
                // the Java constructor with these values.
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;JLjava/lang/Double;Ljava/lang/Double;Ljava/lang/Double;Ljava/lang/Double;IJILjava/lang/Integer;Ljava/lang/Integer;)V", this, __args);
            } finally {
                // Releases the local reference made for the session id string. Without this, each
                // construction would leave a local reference that is never released.
                JNIEnv.DeleteLocalRef (native_spinner_session_id);
                // The KeepAlive calls keep each boxed argument's managed wrapper reachable until
                // the JNI calls above have returned. Otherwise the garbage collector could
                // finalize a wrapper and release its handle while Java still reads it.
                GC.KeepAlive (x_coordinate);
                GC.KeepAlive (y_coordinate);
                GC.KeepAlive (screen_x_coordinate);
                GC.KeepAlive (screen_y_coordinate);
                GC.KeepAlive (height);
                GC.KeepAlive (width);
            }
        }

        /// <summary>
        /// Reading or writing this property calls a Java getter or setter each time, with no cached
        /// copy. It uses non-virtual dispatch, which fits a sealed class.
        /// </summary>
        public unsafe int Element_id {
            [global::Android.Runtime.RegisterAttribute ("getElement_id", "()I", "")]
            get {
                // The lookup key is the Java method name, a dot, then its JNI signature. Here
                // "()I" means no arguments and an int result.
                const string __id = "getElement_id.()I";
                // The null argument pointer means the getter takes no parameters. The int comes
                // back directly, with no reference to release.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
            }
            [global::Android.Runtime.RegisterAttribute ("setElement_id", "(I)V", "")]
            set {
                // "(I)V" means one int parameter and no return value, so one stack slot is enough.
                const string __id = "setElement_id.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Java may return null here. The nullable Integer type carries that through to managed
        /// code.
        /// </summary>
        public unsafe global::Java.Lang.Integer? Height {
            [global::Android.Runtime.RegisterAttribute ("getHeight", "()Ljava/lang/Integer;", "")]
            get {
                const string __id = "getHeight.()Ljava/lang/Integer;";
                // GetObject wraps the returned local reference and takes ownership of it through
                // TransferLocalRef. A Java null gives a null handle, which GetObject turns into a
                // null result.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.RegisterAttribute ("setHeight", "(Ljava/lang/Integer;)V", "")]
            set {
                // Assigning null clears the Java field's value, because the setter sends
                // IntPtr.Zero as a Java null.
                const string __id = "setHeight.(Ljava/lang/Integer;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the Integer wrapper alive until the Java setter has read its handle.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Works like Height, but for a nullable Double: the getter wraps the returned reference,
        /// and the setter passes the wrapper's handle or null.
        /// </summary>
        public unsafe global::Java.Lang.Double? Screen_x_coordinate {
            [global::Android.Runtime.RegisterAttribute ("getScreen_x_coordinate", "()Ljava/lang/Double;", "")]
            get {
                const string __id = "getScreen_x_coordinate.()Ljava/lang/Double;";
                // Ownership of the returned local reference moves into the new or reused managed
                // wrapper, so there is nothing to delete here.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.RegisterAttribute ("setScreen_x_coordinate", "(Ljava/lang/Double;)V", "")]
            set {
                const string __id = "setScreen_x_coordinate.(Ljava/lang/Double;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
                } finally {
                    // Without KeepAlive, `value` could be collected after its handle is read but
                    // before the JNI call ends.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Matches Screen_x_coordinate, only with a different Java getter and setter.
        /// </summary>
        public unsafe global::Java.Lang.Double? Screen_y_coordinate {
            [global::Android.Runtime.RegisterAttribute ("getScreen_y_coordinate", "()Ljava/lang/Double;", "")]
            get {
                const string __id = "getScreen_y_coordinate.()Ljava/lang/Double;";
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.RegisterAttribute ("setScreen_y_coordinate", "(Ljava/lang/Double;)V", "")]
            set {
                const string __id = "setScreen_y_coordinate.(Ljava/lang/Double;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the Double wrapper reachable for the length of the JNI call.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Getting and setting this int goes through the same non-virtual JNI calls as Element_id.
        /// Any int value is passed on unchanged, with no range check here.
        /// </summary>
        public unsafe int Selected_item_index {
            [global::Android.Runtime.RegisterAttribute ("getSelected_item_index", "()I", "")]
            get {
                const string __id = "getSelected_item_index.()I";
                return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
            }
            [global::Android.Runtime.RegisterAttribute ("setSelected_item_index", "(I)V", "")]
            set {
                const string __id = "setSelected_item_index.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// A long property. "J" in the signatures is the JNI code for a 64-bit long.
        /// </summary>
        public unsafe long Selected_item_timestamp {
            [global::Android.Runtime.RegisterAttribute ("getSelected_item_timestamp", "()J", "")]
            get {
                const string __id = "getSelected_item_timestamp.()J";
                // Int64 invocation matches the "()J" return type. Using the Int32 variant would
                // not match the method signature.
                return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
            }
            [global::Android.Runtime.RegisterAttribute ("setSelected_item_timestamp", "(J)V", "")]
            set {
                const string __id = "setSelected_item_timestamp.(J)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Strings cross the boundary as copies in both directions, so changing the returned .NET
        /// string does not change the Java object.
        /// </summary>
        public unsafe string? Spinner_session_id {
            [global::Android.Runtime.RegisterAttribute ("getSpinner_session_id", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getSpinner_session_id.()Ljava/lang/String;";
                // GetString copies the Java String into a .NET string and, through
                // TransferLocalRef, releases the local reference. A Java null gives a null .NET
                // string.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.RegisterAttribute ("setSpinner_session_id", "(Ljava/lang/String;)V", "")]
            set {
                const string __id = "setSpinner_session_id.(Ljava/lang/String;)V";
                // The .NET value is turned into a new Java String. A null value is expected to
                // come through as a Java null.
                var native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
                } finally {
                    // The local reference is released whether or not the Java setter throws.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// A long property read and written through the "()J" and "(J)V" Java methods. Like the
        /// other primitive properties, it has no null state.
        /// </summary>
        public unsafe long Spinner_tap_timestamp {
            [global::Android.Runtime.RegisterAttribute ("getSpinner_tap_timestamp", "()J", "")]
            get {
                const string __id = "getSpinner_tap_timestamp.()J";
                return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
            }
            [global::Android.Runtime.RegisterAttribute ("setSpinner_tap_timestamp", "(J)V", "")]
            set {
                const string __id = "setSpinner_tap_timestamp.(J)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Like Height, this is a nullable Integer sent to or read from Java by object handle.
        /// </summary>
        public unsafe global::Java.Lang.Integer? Width {
            [global::Android.Runtime.RegisterAttribute ("getWidth", "()Ljava/lang/Integer;", "")]
            get {
                const string __id = "getWidth.()Ljava/lang/Integer;";
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.RegisterAttribute ("setWidth", "(Ljava/lang/Integer;)V", "")]
            set {
                // "(Ljava/lang/Integer;)V" means one Integer object parameter and no return value.
                const string __id = "setWidth.(Ljava/lang/Integer;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
                } finally {
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Nullable Double read and written through the Java getX_coordinate and setX_coordinate
        /// methods.
        /// </summary>
        public unsafe global::Java.Lang.Double? X_coordinate {
            [global::Android.Runtime.RegisterAttribute ("getX_coordinate", "()Ljava/lang/Double;", "")]
            get {
                const string __id = "getX_coordinate.()Ljava/lang/Double;";
                // Each read makes a fresh JNI call, so two reads in a row can differ if Java code
                // changed the value in between.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.RegisterAttribute ("setX_coordinate", "(Ljava/lang/Double;)V", "")]
            set {
                const string __id = "setX_coordinate.(Ljava/lang/Double;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
                } finally {
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Same pattern as X_coordinate, for the Y value.
        /// </summary>
        public unsafe global::Java.Lang.Double? Y_coordinate {
            [global::Android.Runtime.RegisterAttribute ("getY_coordinate", "()Ljava/lang/Double;", "")]
            get {
                const string __id = "getY_coordinate.()Ljava/lang/Double;";
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.RegisterAttribute ("setY_coordinate", "(Ljava/lang/Double;)V", "")]
            set {
                const string __id = "setY_coordinate.(Ljava/lang/Double;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the wrapper alive until the Java setter has taken the value.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// The return types of Component1 to Component11 follow the constructor's parameter order:
        /// String, long, four Doubles, int, long, int, two Integers.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("component1", "()Ljava/lang/String;", "")]
        public unsafe string? Component1 ()
        {
            const string __id = "component1.()Ljava/lang/String;";
            // Converts the returned Java String to a .NET string and releases the local reference,
            // as the Spinner_session_id getter does.
            return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Returns an Integer, the same type as the constructor's tenth parameter.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("component10", "()Ljava/lang/Integer;", "")]
        public unsafe global::Java.Lang.Integer? Component10 ()
        {
            const string __id = "component10.()Ljava/lang/Integer;";
            // Wraps the returned reference. A Java null becomes a managed null.
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.RegisterAttribute ("component11", "()Ljava/lang/Integer;", "")]
        public unsafe global::Java.Lang.Integer? Component11 ()
        {
            const string __id = "component11.()Ljava/lang/Integer;";
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Returns a long, matching the constructor's second parameter type.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("component2", "()J", "")]
        public unsafe long Component2 ()
        {
            const string __id = "component2.()J";
            return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
        }

        /// <summary>
        /// Component3 to Component6 each return a nullable Double, matching constructor parameters
        /// three to six.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("component3", "()Ljava/lang/Double;", "")]
        public unsafe global::Java.Lang.Double? Component3 ()
        {
            const string __id = "component3.()Ljava/lang/Double;";
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.RegisterAttribute ("component4", "()Ljava/lang/Double;", "")]
        public unsafe global::Java.Lang.Double? Component4 ()
        {
            const string __id = "component4.()Ljava/lang/Double;";
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.RegisterAttribute ("component5", "()Ljava/lang/Double;", "")]
        public unsafe global::Java.Lang.Double? Component5 ()
        {
            const string __id = "component5.()Ljava/lang/Double;";
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.RegisterAttribute ("component6", "()Ljava/lang/Double;", "")]
        public unsafe global::Java.Lang.Double? Component6 ()
        {
            const string __id = "component6.()Ljava/lang/Double;";
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Returns an int, matching the seventh constructor parameter.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("component7", "()I", "")]
        public unsafe int Component7 ()
        {
            const string __id = "component7.()I";
            return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
        }

        /// <summary>
        /// Returns a long, matching the eighth constructor parameter.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("component8", "()J", "")]
        public unsafe long Component8 ()
        {
            const string __id = "component8.()J";
            return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
        }

        /// <summary>
        /// Returns an int, matching the ninth constructor parameter.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("component9", "()I", "")]
        public unsafe int Component9 ()
        {
            const string __id = "component9.()I";
            return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
        }

        /// <summary>
        /// Calls the Java copy method with 11 explicit arguments, in the same order and with the
        /// same signature as the full constructor. Every value must be supplied, because this
        /// method has no optional parameters.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("copy", "(Ljava/lang/String;JLjava/lang/Double;Ljava/lang/Double;Ljava/lang/Double;Ljava/lang/Double;IJILjava/lang/Integer;Ljava/lang/Integer;)Lcom/zalvefen/api/analytics/model/SpinnerSession;", "")]
        public unsafe global::Com.Zalvefen.Api.Analytics.Model.SpinnerSession? Copy (string? spinner_session_id, long spinner_tap_timestamp, global::Java.Lang.Double? x_coordinate, global::Java.Lang.Double? y_coordinate, global::Java.Lang.Double? screen_x_coordinate, global::Java.Lang.Double? screen_y_coordinate, int selected_item_index, long selected_item_timestamp, int element_id, global::Java.Lang.Integer? height, global::Java.Lang.Integer? width)
        {
            // The lookup key ends with the return type
            // "Lcom/zalvefen/api/analytics/model/SpinnerSession;", so the Java method must return
            // this class.
            const string __id = "copy.(Ljava/lang/String;JLjava/lang/Double;Ljava/lang/Double;Ljava/lang/Double;Ljava/lang/Double;IJILjava/lang/Integer;Ljava/lang/Integer;)Lcom/zalvefen/api/analytics/model/SpinnerSession;";
            // The string argument becomes a local reference here and is released in the finally
            // block, after the Java call and the wrapping of its result.
            var native_spinner_session_id = JNIEnv.NewString (spinner_session_id);
            try {
                // This stack buffer has the same 11-slot layout as in the constructor. The two
                // must be kept in step if the Java parameters change.
                JniArgumentValue* __args = stackalloc JniArgumentValue [11];
                __args [0] = new JniArgumentValue (native_spinner_session_id);
                __args [1] = new JniArgumentValue (spinner_tap_timestamp);
                __args [2] = new JniArgumentValue (x_coordinate == null ? IntPtr.Zero : ((global::Java.Lang.Object) x_coordinate).Handle);
                __args [3] = new JniArgumentValue (y_coordinate == null ? IntPtr.Zero : ((global::Java.Lang.Object) y_coordinate).Handle);
                __args [4] = new JniArgumentValue (screen_x_coordinate == null ? IntPtr.Zero : ((global::Java.Lang.Object) screen_x_coordinate).Handle);
                __args [5] = new JniArgumentValue (screen_y_coordinate == null ? IntPtr.Zero : ((global::Java.Lang.Object) screen_y_coordinate).Handle);
                __args [6] = new JniArgumentValue (selected_item_index);
                __args [7] = new JniArgumentValue (selected_item_timestamp);
                __args [8] = new JniArgumentValue (element_id);
                __args [9] = new JniArgumentValue (height == null ? IntPtr.Zero : ((global::Java.Lang.Object) height).Handle);
                __args [10] = new JniArgumentValue (width == null ? IntPtr.Zero : ((global::Java.Lang.Object) width).Handle);
                // Unlike the constructor, this calls a method on the existing Java object.
                // Whatever object it returns comes back as a local reference.
                var __ret = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                // Wraps the returned reference as a SpinnerSession and takes ownership of it. A
                // Java null result gives null, so the return type is nullable.
                return global::Java.Lang.Object.GetObject<global::Com.Zalvefen.Api.Analytics.Model.SpinnerSession> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Release and KeepAlive run after the return value is wrapped, so the string
                // reference and the argument wrappers stay valid for the whole Java call.
                JNIEnv.DeleteLocalRef (native_spinner_session_id);
                GC.KeepAlive (x_coordinate);
                GC.KeepAlive (y_coordinate);
                GC.KeepAlive (screen_x_coordinate);
                GC.KeepAlive (screen_y_coordinate);
                GC.KeepAlive (height);
                GC.KeepAlive (width);
            }
        }
   }
}
