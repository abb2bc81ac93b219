/*
 * Exposes the Java class io/radar/sdk/RadarTrackingOptions and its nested types to C# as managed
 * peers, so tracking options can be built, read, changed, copied and turned to and from JSON from
 * managed code. Each member forwards to a Java member over JNI through a per-type JniPeerMembers
 * table, looked up by a "name.signature" string, and wraps any returned Java reference with
 * GetObject, JNIEnv.GetString or JNIEnv.GetArray. Constructors and the Copy methods pack their
 * arguments into a stackalloc'd JniArgumentValue array whose order must match the JNI signature
 * string exactly. Object arguments travel as raw handles and are held by GC.KeepAlive until the
 * call returns. Strings become Java local references that are deleted in finally blocks. The three
 * nested enum wrappers supply the accuracy, replay and sync values that the outer constructor and
 * properties take.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace VelteLix.AndroidBinding;

/// <summary>
/// Binds this C# type to the existing Java class of the same path. DoNotGenerateAcw stops a Java
/// callable wrapper from being produced, because the Java class already exists and this type only
/// forwards to it. The class is sealed, so every call below can use nonvirtual invocation without
/// missing an override.
/// </summary>
[Register("io/radar/sdk/RadarTrackingOptions", DoNotGenerateAcw = true)]
public sealed class RadarTrackingOptions : Java.Lang.Object
{
    /// <summary>
    /// Shared parameter list for the 20-argument constructor and for copy, kept in one place so the
    /// two cannot drift apart. The positions read as follows: I×5 are indexes 0–4; the
    /// DesiredAccuracy object is 5; I×2 are 6–7; Date×2 are 8–9; Replay is 10; Sync is 11; Z I Z I
    /// Z I Z Z are 12–19. That gives 20 slots, which matches the two stackalloc arrays. Adding or
    /// reordering a parameter means editing this string and both argument-filling blocks together.
    /// </summary>
    private const string ArgumentsSignature = "(IIIIILio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy;IILjava/util/Date;Ljava/util/Date;Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsReplay;Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsSync;ZIZIZIZZ)";
    /// <summary>
    /// JNI constructors return void, so the descriptor closes with V. For example, "(I…ZZ)" becomes
    /// "(I…ZZ)V", and that full string is what StartCreateInstance and FinishCreateInstance look
    /// up.
    /// </summary>
    private const string ConstructorSignature = ArgumentsSignature + "V";
    /// <summary>
    /// copy hands back a new options object, so its return descriptor is this class's own type
    /// instead of V. Copy below prefixes "copy." to build its lookup key.
    /// </summary>
    private const string CopySignature = ArgumentsSignature + "Lio/radar/sdk/RadarTrackingOptions;";

    /// <summary>
    /// These key constants are C# consts. Their literal values are compiled into any caller that
    /// uses them, rather than read from the Java static field named in Register at run time. If the
    /// Java value ever differs, managed callers keep the literal here until they are rebuilt.
    /// </summary>
    [Register("KEY_BEACONS")]
    public const string KeyBeacons = "beacons";
    [Register("KEY_DESIRED_ACCURACY")]
    public const string KeyDesiredAccuracy = "desiredAccuracy";
    [Register("KEY_DESIRED_MOVING_UPDATE_INTERVAL")]
    public const string KeyDesiredMovingUpdateInterval = "desiredMovingUpdateInterval";
    [Register("KEY_DESIRED_STOPPED_UPDATE_INTERVAL")]
    public const string KeyDesiredStoppedUpdateInterval = "desiredStoppedUpdateInterval";
    [Register("KEY_DESIRED_SYNC_INTERVAL")]
    public const string KeyDesiredSyncInterval = "desiredSyncInterval";
    [Register("KEY_FASTEST_MOVING_UPDATE_INTERVAL")]
    public const string KeyFastestMovingUpdateInterval = "fastestMovingUpdateInterval";
    [Register("KEY_FASTEST_STOPPED_UPDATE_INTERVAL")]
    public const string KeyFastestStoppedUpdateInterval = "fastestStoppedUpdateInterval";
    [Register("KEY_FOREGROUND_SERVICE_ENABLED")]
    public const string KeyForegroundServiceEnabled = "foregroundServiceEnabled";
    [Register("KEY_MOVING_GEOFENCE_RADIUS")]
    public const string KeyMovingGeofenceRadius = "movingGeofenceRadius";
    [Register("KEY_REPLAY")]
    public const string KeyReplay = "replay";
    [Register("KEY_START_TRACKING_AFTER")]
    public const string KeyStartTrackingAfter = "startTrackingAfter";
    [Register("KEY_STOPPED_GEOFENCE_RADIUS")]
    public const string KeyStoppedGeofenceRadius = "stoppedGeofenceRadius";
    [Register("KEY_STOP_DISTANCE")]
    public const string KeyStopDistance = "stopDistance";
    [Register("KEY_STOP_DURATION")]
    public const string KeyStopDuration = "stopDuration";
    [Register("KEY_STOP_TRACKING_AFTER")]
    public const string KeyStopTrackingAfter = "stopTrackingAfter";
    [Register("KEY_SYNC")]
    public const string KeySync = "sync";
    [Register("KEY_SYNC_GEOFENCES")]
    public const string KeySyncGeofences = "syncGeofences";
    [Register("KEY_SYNC_GEOFENCES_LIMIT")]
    public const string KeySyncGeofencesLimit = "syncGeofencesLimit";
    [Register("KEY_USE_MOVING_GEOFENCE")]
    public const string KeyUseMovingGeofence = "useMovingGeofence";
    [Register("KEY_USE_STOPPED_GEOFENCE")]
    public const string KeyUseStoppedGeofence = "useStoppedGeofence";

    /// <summary>
    /// Single lookup table for this class's Java fields and methods. It is keyed by the JNI class
    /// path and paired with the managed type. Every property, constructor and method in the outer
    /// class resolves its Java member through it, and the nested types each keep their own table.
    /// </summary>
    private static readonly JniPeerMembers _members = new XAPeerMembers("io/radar/sdk/RadarTrackingOptions", typeof(RadarTrackingOptions));

    /// <summary>
    /// Each read performs a fresh JNI static-field read and wraps the result; nothing is cached on
    /// the managed side. TransferLocalRef hands the local reference returned by GetObjectValue to
    /// the wrapper, so the caller must not release it separately.
    /// </summary>
    [Register("CONTINUOUS")]
    public static RadarTrackingOptions Continuous =>
        GetObject<RadarTrackingOptions>(_members.StaticFields.GetObjectValue("CONTINUOUS.Lio/radar/sdk/RadarTrackingOptions;").Handle, JniHandleOwnership.TransferLocalRef);

    /// <summary>
    /// Follows the same read-and-wrap path as Continuous against a different static field. Code
    /// that reads it in a loop pays one JNI round trip per read, so a caller that needs it
    /// repeatedly can hold the result in a local.
    /// </summary>
    [Register("EFFICIENT")]
    public static RadarTrackingOptions Efficient =>
        GetObject<RadarTrackingOptions>(_members.StaticFields.GetObjectValue("EFFICIENT.Lio/radar/sdk/RadarTrackingOptions;").Handle, JniHandleOwnership.TransferLocalRef);

    /// <summary>
    /// Another preset read straight from a Java static field. It is typed as this class, so the
    /// value can be changed through the setters or passed to Copy like any other instance.
    /// </summary>
    [Register("RESPONSIVE")]
    public static RadarTrackingOptions Responsive =>
        GetObject<RadarTrackingOptions>(_members.StaticFields.GetObjectValue("RESPONSIVE.Lio/radar/sdk/RadarTrackingOptions;").Handle, JniHandleOwnership.TransferLocalRef);

    /// <summary>
    /// Raw JNI handle of the Java class that _members resolved, exposed internally for code that
    /// needs the class reference itself rather than an instance.
    /// </summary>
    internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

    /// <summary>
    /// Gives the Java.Lang.Object base this type's member table, so base-level JNI work resolves
    /// against io/radar/sdk/RadarTrackingOptions instead of java.lang.Object. The attributes hide
    /// it from debugger views and IntelliSense.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers => _members;

    /// <summary>
    /// Tells the base class which Java class marks the bound type. It reads the same class handle
    /// as class_ref.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    /// <summary>
    /// The managed counterpart of ThresholdClass. The base compares a peer's runtime type against
    /// it, and because this class is sealed the two always match.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    protected override Type ThresholdType => _members.ManagedPeerType;

    /// <summary>
    /// Wraps a Java object that already exists instead of creating one. The transfer value states
    /// whether the wrapper takes over the given reference or leaves it with the caller. The
    /// GetObject calls in this file ask for TransferLocalRef, so the wrapper takes over the local
    /// reference.
    /// </summary>
    internal RadarTrackingOptions(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    /// <summary>
    /// Public constructor that creates a new Java object through the 20-argument Java constructor.
    /// The base call starts the peer with no handle, and the body then attaches the new Java
    /// reference.
    /// </summary>
    [Register(".ctor", ConstructorSignature, "")]
    public unsafe RadarTrackingOptions(int desiredStoppedUpdateInterval, int fastestStoppedUpdateInterval, int desiredMovingUpdateInterval, int fastestMovingUpdateInterval, int desiredSyncInterval, RadarTrackingOptionsDesiredAccuracy desiredAccuracy, int stopDuration, int stopDistance, Java.Util.Date startTrackingAfter, Java.Util.Date stopTrackingAfter, RadarTrackingOptionsReplay replay, RadarTrackingOptionsSync sync, bool useStoppedGeofence, int stoppedGeofenceRadius, bool useMovingGeofence, int movingGeofenceRadius, bool syncGeofences, int syncGeofencesLimit, bool foregroundServiceEnabled, bool beacons)
        : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // A non-zero handle at this point means a Java object is already bound to this peer.
        // Running the Java constructor again would create a second, unrelated Java object, so the
        // body stops here.
        if (Handle != IntPtr.Zero)
            return;

        // The try exists only so the finally can pin the object arguments. An exception from
        // either create call still runs the KeepAlive calls before it propagates.
        try
        {
            // Stack memory sized to the 20 descriptor slots. Index n must carry the type the
            // descriptor names at position n. Writing past index 19 or leaving a slot unset would
            // pass garbage to the Java constructor, because JNI trusts the signature.
            JniArgumentValue* args = stackalloc JniArgumentValue[20];
            args[0] = new JniArgumentValue(desiredStoppedUpdateInterval);
            args[1] = new JniArgumentValue(fastestStoppedUpdateInterval);
            args[2] = new JniArgumentValue(desiredMovingUpdateInterval);
            args[3] = new JniArgumentValue(fastestMovingUpdateInterval);
            args[4] = new JniArgumentValue(desiredSyncInterval);
            // A null wrapper becomes IntPtr.Zero, which JNI passes as a Java null. Otherwise only
            // the raw handle is copied into the slot, which is why the wrapper must stay alive
            // until the call finishes.
            args[5] = new JniArgumentValue(desiredAccuracy?.Handle ?? IntPtr.Zero);
            args[6] = new JniArgumentValue(stopDuration);
            args[7] = new JniArgumentValue(stopDistance);
            // Both dates travel as handles in slots 8 and 9, in the same order as the Date;Date
            // pair in the descriptor. Swapping the two lines would silently swap start and stop.
            args[8] = new JniArgumentValue(startTrackingAfter?.Handle ?? IntPtr.Zero);
            args[9] = new JniArgumentValue(stopTrackingAfter?.Handle ?? IntPtr.Zero);
            args[10] = new JniArgumentValue(replay?.Handle ?? IntPtr.Zero);
            args[11] = new JniArgumentValue(sync?.Handle ?? IntPtr.Zero);
            // The bool is stored as a JNI boolean for a Z slot. Slots 12, 14, 16, 18 and 19 are Z
            // and 13, 15 and 17 are I, so the int/bool alternation here must follow the descriptor
            // exactly.
            args[12] = new JniArgumentValue(useStoppedGeofence);
            args[13] = new JniArgumentValue(stoppedGeofenceRadius);
            args[14] = new JniArgumentValue(useMovingGeofence);
            args[15] = new JniArgumentValue(movingGeofenceRadius);
            args[16] = new JniArgumentValue(syncGeofences);
            args[17] = new JniArgumentValue(syncGeofencesLimit);
            args[18] = new JniArgumentValue(foregroundServiceEnabled);
            args[19] = new JniArgumentValue(beacons);
            // GetType() is passed so the runtime knows which managed type the new Java object
            // backs. The returned reference is a local reference to the freshly made Java object.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(ConstructorSignature, GetType(), args);
            // Binds the local reference to this peer and takes ownership of it. After this line
            // Handle is non-zero, and the early-return check above treats the peer as already
            // constructed.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes creation with the same descriptor and the same argument block used for
            // StartCreateInstance. The two calls are a pair and must agree, or the Java
            // constructor would run with the wrong parameters.
            _members.InstanceMethods.FinishCreateInstance(ConstructorSignature, this, args);
        }
        finally
        {
            // The argument slots hold only raw handles, which the garbage collector cannot see.
            // These calls keep each wrapper reachable until the JNI calls have returned, so no
            // wrapper is finalized and its Java reference released mid-call. The int and bool
            // arguments need no such pinning.
            GC.KeepAlive(desiredAccuracy);
            GC.KeepAlive(startTrackingAfter);
            GC.KeepAlive(stopTrackingAfter);
            GC.KeepAlive(replay);
            GC.KeepAlive(sync);
        }
    }

    /// <summary>
    /// Each get and set makes one JNI call; no value is kept on the managed side. A read therefore
    /// always reflects the Java object's current field, including changes made from Java code or
    /// through another wrapper of the same object.
    /// </summary>
    public unsafe bool Beacons
    {
        // The key joins the Java method name and its descriptor with a dot. Null is passed as the
        // argument pointer because the method takes no parameters.
        [Register("getBeacons", "()Z", "")]
        get => _members.InstanceMethods.InvokeNonvirtualBooleanMethod("getBeacons.()Z", this, null);
        [Register("setBeacons", "(Z)V", "")]
        set
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("setBeacons.(Z)V", this, args);
        }
    }

    /// <summary>
    /// Gets and sets the accuracy enum wrapper. Unlike the primitive properties, both directions
    /// move object references, so the getter wraps a returned reference and the setter pins its
    /// argument.
    /// </summary>
    public unsafe RadarTrackingOptionsDesiredAccuracy DesiredAccuracy
    {
        // The returned local reference goes to GetObject with TransferLocalRef, so the wrapper
        // owns it. Two reads can give two wrappers around the same Java enum constant.
        [Register("getDesiredAccuracy", "()Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy;", "")]
        get => GetObject<RadarTrackingOptionsDesiredAccuracy>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getDesiredAccuracy.()Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        [Register("setDesiredAccuracy", "(Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy;)V", "")]
        set
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // Assigning null sends IntPtr.Zero, that is a Java null. Whether the Java setter
                // accepts it is decided on the Java side.
                args[0] = new JniArgumentValue(value?.Handle ?? IntPtr.Zero);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setDesiredAccuracy.(Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy;)V", this, args);
            }
            finally
            {
                // Keeps the assigned wrapper reachable until setDesiredAccuracy returns, because
                // only its raw handle was copied into the argument slot.
                GC.KeepAlive(value);
            }
        }
    }

    /// <summary>
    /// An int passthrough. Any int, negative or zero included, is forwarded unchanged, because the
    /// wrapper does no range checking.
    /// </summary>
    public unsafe int DesiredMovingUpdateInterval
    {
        [Register("getDesiredMovingUpdateInterval", "()I", "")]
        get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getDesiredMovingUpdateInterval.()I", this, null);
        [Register("setDesiredMovingUpdateInterval", "(I)V", "")]
        set
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("setDesiredMovingUpdateInterval.(I)V", this, args);
        }
    }

    /// <summary>
    /// The same int get/set path as DesiredMovingUpdateInterval. It maps to constructor slot 0, the
    /// first parameter of the 20.
    /// </summary>
    public unsafe int DesiredStoppedUpdateInterval
    {
        [Register("getDesiredStoppedUpdateInterval", "()I", "")]
        get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getDesiredStoppedUpdateInterval.()I", this, null);
        [Register("setDesiredStoppedUpdateInterval", "(I)V", "")]
        set
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("setDesiredStoppedUpdateInterval.(I)V", this, args);
        }
    }

    /// <summary>
    /// Maps to constructor slot 4. Reading it right after construction returns whatever the Java
    /// object holds, which may differ from the value passed if the Java code adjusts it.
    /// </summary>
    public unsafe int DesiredSyncInterval
    {
        [Register("getDesiredSyncInterval", "()I", "")]
        get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getDesiredSyncInterval.()I", this, null);
        [Register("setDesiredSyncInterval", "(I)V", "")]
        set
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("setDesiredSyncInterval.(I)V", this, args);
        }
    }

    /// <summary>
    /// This wrapper enforces no relation between the fastest and desired intervals. For example,
    /// setting fastest to 60 while desired is 30 is passed straight through, and any reconciliation
    /// happens only in Java.
    /// </summary>
    public unsafe int FastestMovingUpdateInterval
    {
        [Register("getFastestMovingUpdateInterval", "()I", "")]
        get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getFastestMovingUpdateInterval.()I", this, null);
        [Register("setFastestMovingUpdateInterval", "(I)V", "")]
        set
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("setFastestMovingUpdateInterval.(I)V", this, args);
        }
    }

    /// <summary>
    /// Maps to constructor slot 1. Changing it affects only this Java object; the presets read from
    /// static fields are separate objects.
    /// </summary>
    public unsafe int FastestStoppedUpdateInterval
    {
        [Register("getFastestStoppedUpdateInterval", "()I", "")]
        get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getFastestStoppedUpdateInterval.()I", this, null);
        [Register("setFastestStoppedUpdateInterval", "(I)V", "")]
        set
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("setFastestStoppedUpdateInterval.(I)V", this, args);
        }
    }

    /// <summary>
    /// A boolean passthrough that maps to constructor slot 18, the second-to-last Z.
    /// </summary>
    public unsafe bool ForegroundServiceEnabled
    {
        [Register("getForegroundServiceEnabled", "()Z", "")]
        get => _members.InstanceMethods.InvokeNonvirtualBooleanMethod("getForegroundServiceEnabled.()Z", this, null);
        [Register("setForegroundServiceEnabled", "(Z)V", "")]
        set
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("setForegroundServiceEnabled.(Z)V", this, args);
        }
    }

    /// <summary>
    /// Maps to constructor slot 15, which is paired in the signature with the UseMovingGeofence
    /// flag at slot 14. This property and that flag are set independently here.
    /// </summary>
    public unsafe int MovingGeofenceRadius
    {
        [Register("getMovingGeofenceRadius", "()I", "")]
        get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getMovingGeofenceRadius.()I", this, null);
        [Register("setMovingGeofenceRadius", "(I)V", "")]
        set
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("setMovingGeofenceRadius.(I)V", this, args);
        }
    }

    /// <summary>
    /// Reads and writes the replay enum through the same wrap-and-pin path as DesiredAccuracy, at
    /// constructor slot 10.
    /// </summary>
    public unsafe RadarTrackingOptionsReplay Replay
    {
        [Register("getReplay", "()Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsReplay;", "")]
        get => GetObject<RadarTrackingOptionsReplay>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getReplay.()Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsReplay;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        [Register("setReplay", "(Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsReplay;)V", "")]
        set
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value?.Handle ?? IntPtr.Zero);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setReplay.(Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsReplay;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(value);
            }
        }
    }

    /// <summary>
    /// A java.util.Date wrapper, not a DateTime. Callers convert it themselves, and null is passed
    /// as a Java null.
    /// </summary>
    public unsafe Java.Util.Date StartTrackingAfter
    {
        [Register("getStartTrackingAfter", "()Ljava/util/Date;", "")]
        get => GetObject<Java.Util.Date>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getStartTrackingAfter.()Ljava/util/Date;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        [Register("setStartTrackingAfter", "(Ljava/util/Date;)V", "")]
        set
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value?.Handle ?? IntPtr.Zero);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setStartTrackingAfter.(Ljava/util/Date;)V", this, args);
            }
            finally
            {
                // The Date wrapper is pinned only for the duration of the call. Afterwards the
                // Java object keeps its own reference if it stored the date.
                GC.KeepAlive(value);
            }
        }
    }

    /// <summary>
    /// Maps to constructor slot 7, the second of the two ints that follow the accuracy object.
    /// </summary>
    public unsafe int StopDistance
    {
        [Register("getStopDistance", "()I", "")]
        get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getStopDistance.()I", this, null);
        [Register("setStopDistance", "(I)V", "")]
        set
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("setStopDistance.(I)V", this, args);
        }
    }

    /// <summary>
    /// Maps to constructor slot 6. It and StopDistance sit next to each other in the descriptor, so
    /// the order of these two slots must not be swapped.
    /// </summary>
    public unsafe int StopDuration
    {
        [Register("getStopDuration", "()I", "")]
        get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getStopDuration.()I", this, null);
        [Register("setStopDuration", "(I)V", "")]
        set
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("setStopDuration.(I)V", this, args);
        }
    }

    /// <summary>
    /// Mirrors StartTrackingAfter for constructor slot 9.
    /// </summary>
    public unsafe Java.Util.Date StopTrackingAfter
    {
        [Register("getStopTrackingAfter", "()Ljava/util/Date;", "")]
        get => GetObject<Java.Util.Date>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getStopTrackingAfter.()Ljava/util/Date;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        [Register("setStopTrackingAfter", "(Ljava/util/Date;)V", "")]
        set
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value?.Handle ?? IntPtr.Zero);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setStopTrackingAfter.(Ljava/util/Date;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(value);
            }
        }
    }

    /// <summary>
    /// Pairs with UseStoppedGeofence at slot 12; this radius is slot 13.
    /// </summary>
    public unsafe int StoppedGeofenceRadius
    {
        [Register("getStoppedGeofenceRadius", "()I", "")]
        get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getStoppedGeofenceRadius.()I", this, null);
        [Register("setStoppedGeofenceRadius", "(I)V", "")]
        set
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("setStoppedGeofenceRadius.(I)V", this, args);
        }
    }

    /// <summary>
    /// Reads and writes the sync enum at constructor slot 11, using the same handle-and-pin pattern
    /// as the other object-typed properties.
    /// </summary>
    public unsafe RadarTrackingOptionsSync Sync
    {
        [Register("getSync", "()Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsSync;", "")]
        get => GetObject<RadarTrackingOptionsSync>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getSync.()Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsSync;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        [Register("setSync", "(Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsSync;)V", "")]
        set
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value?.Handle ?? IntPtr.Zero);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setSync.(Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsSync;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(value);
            }
        }
    }

    /// <summary>
    /// A boolean for constructor slot 16; the limit that follows it in the signature is slot 17.
    /// </summary>
    public unsafe bool SyncGeofences
    {
        [Register("getSyncGeofences", "()Z", "")]
        get => _members.InstanceMethods.InvokeNonvirtualBooleanMethod("getSyncGeofences.()Z", this, null);
        [Register("setSyncGeofences", "(Z)V", "")]
        set
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("setSyncGeofences.(Z)V", this, args);
        }
    }

    /// <summary>
    /// An int passthrough for slot 17. Zero or a negative value is forwarded as given.
    /// </summary>
    public unsafe int SyncGeofencesLimit
    {
        [Register("getSyncGeofencesLimit", "()I", "")]
        get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getSyncGeofencesLimit.()I", this, null);
        [Register("setSyncGeofencesLimit", "(I)V", "")]
        set
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("setSyncGeofencesLimit.(I)V", this, args);
        }
    }

    /// <summary>
    /// Maps to constructor slot 14.
    /// </summary>
    public unsafe bool UseMovingGeofence
    {
        [Register("getUseMovingGeofence", "()Z", "")]
        get => _members.InstanceMethods.InvokeNonvirtualBooleanMethod("getUseMovingGeofence.()Z", this, null);
        [Register("setUseMovingGeofence", "(Z)V", "")]
        set
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("setUseMovingGeofence.(Z)V", this, args);
        }
    }

    /// <summary>
    /// Maps to constructor slot 12, the first boolean after the two enum objects.
    /// </summary>
    public unsafe bool UseStoppedGeofence
    {
        [Register("getUseStoppedGeofence", "()Z", "")]
        get => _members.InstanceMethods.InvokeNonvirtualBooleanMethod("getUseStoppedGeofence.()Z", this, null);
        [Register("setUseStoppedGeofence", "(Z)V", "")]
        set
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("setUseStoppedGeofence.(Z)V", this, args);
        }
    }

    /// <summary>
    /// Each componentN return type lines up with the Nth constructor parameter's type: component1
    /// is I, component6 is the accuracy enum, component9 and component10 are Date, and component11
    /// and component12 are the replay and sync enums. They are plain JNI reads with no caching.
    /// </summary>
    [Register("component1", "()I", "")]
    public unsafe int Component1() =>
        _members.InstanceMethods.InvokeNonvirtualInt32Method("component1.()I", this, null);

    /// <summary>
    /// Returns a Date, matching the tenth parameter (slot 9). The methods are listed in text order,
    /// 1, 10, 11 … 19, 2, 20, 3, not in numeric order, so search by number instead of scanning.
    /// </summary>
    [Register("component10", "()Ljava/util/Date;", "")]
    public unsafe Java.Util.Date Component10() =>
        GetObject<Java.Util.Date>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("component10.()Ljava/util/Date;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

    [Register("component11", "()Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsReplay;", "")]
    public unsafe RadarTrackingOptionsReplay Component11() =>
        GetObject<RadarTrackingOptionsReplay>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("component11.()Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsReplay;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

    [Register("component12", "()Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsSync;", "")]
    public unsafe RadarTrackingOptionsSync Component12() =>
        GetObject<RadarTrackingOptionsSync>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("component12.()Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsSync;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

    /// <summary>
    /// The Z return matches parameter 13, the first boolean after the sync object.
    /// </summary>
    [Register("component13", "()Z", "")]
    public unsafe bool Component13() =>
        _members.InstanceMethods.InvokeNonvirtualBooleanMethod("component13.()Z", this, null);

    [Register("component14", "()I", "")]
    public unsafe int Component14() =>
        _members.InstanceMethods.InvokeNonvirtualInt32Method("component14.()I", this, null);

    [Register("component15", "()Z", "")]
    public unsafe bool Component15() =>
        _members.InstanceMethods.InvokeNonvirtualBooleanMethod("component15.()Z", this, null);

    [Register("component16", "()I", "")]
    public unsafe int Component16() =>
        _members.InstanceMethods.InvokeNonvirtualInt32Method("component16.()I", this, null);

    [Register("component17", "()Z", "")]
    public unsafe bool Component17() =>
        _members.InstanceMethods.InvokeNonvirtualBooleanMethod("component17.()Z", this, null);

    [Register("component18", "()I", "")]
    public unsafe int Component18() =>
        _members.InstanceMethods.InvokeNonvirtualInt32Method("component18.()I", this, null);

    [Register("component19", "()Z", "")]
    public unsafe bool Component19() =>
        _members.InstanceMethods.InvokeNonvirtualBooleanMethod("component19.()Z", this, null);

    [Register("component2", "()I", "")]
    public unsafe int Component2() =>
        _members.InstanceMethods.InvokeNonvirtualInt32Method("component2.()I", this, null);

    /// <summary>
    /// The last component, a Z that matches parameter 20 (slot 19).
    /// </summary>
    [Register("component20", "()Z", "")]
    public unsafe bool Component20() =>
        _members.InstanceMethods.InvokeNonvirtualBooleanMethod("component20.()Z", this, null);

    [Register("component3", "()I", "")]
    public unsafe int Component3() =>
        _members.InstanceMethods.InvokeNonvirtualInt32Method("component3.()I", this, null);

    [Register("component4", "()I", "")]
    public unsafe int Component4() =>
        _members.InstanceMethods.InvokeNonvirtualInt32Method("component4.()I", this, null);

    [Register("component5", "()I", "")]
    public unsafe int Component5() =>
        _members.InstanceMethods.InvokeNonvirtualInt32Method("component5.()I", this, null);

    /// <summary>
    /// Wraps the returned enum reference like the DesiredAccuracy getter, and matches parameter 6.
    /// </summary>
    [Register("component6", "()Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy;", "")]
    public unsafe RadarTrackingOptionsDesiredAccuracy Component6() =>
        GetObject<RadarTrackingOptionsDesiredAccuracy>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("component6.()Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

    [Register("component7", "()I", "")]
    public unsafe int Component7() =>
        _members.InstanceMethods.InvokeNonvirtualInt32Method("component7.()I", this, null);

    [Register("component8", "()I", "")]
    public unsafe int Component8() =>
        _members.InstanceMethods.InvokeNonvirtualInt32Method("component8.()I", this, null);

    [Register("component9", "()Ljava/util/Date;", "")]
    public unsafe Java.Util.Date Component9() =>
        GetObject<Java.Util.Date>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("component9.()Ljava/util/Date;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

    /// <summary>
    /// Asks the Java object for a new options object built from all 20 given values. This instance
    /// is not changed; the result is a separate Java object with its own wrapper.
    /// </summary>
    [Register("copy", CopySignature, "")]
    public unsafe RadarTrackingOptions Copy(int desiredStoppedUpdateInterval, int fastestStoppedUpdateInterval, int desiredMovingUpdateInterval, int fastestMovingUpdateInterval, int desiredSyncInterval, RadarTrackingOptionsDesiredAccuracy desiredAccuracy, int stopDuration, int stopDistance, Java.Util.Date startTrackingAfter, Java.Util.Date stopTrackingAfter, RadarTrackingOptionsReplay replay, RadarTrackingOptionsSync sync, bool useStoppedGeofence, int stoppedGeofenceRadius, bool useMovingGeofence, int movingGeofenceRadius, bool syncGeofences, int syncGeofencesLimit, bool foregroundServiceEnabled, bool beacons)
    {
        try
        {
            // Filled slot for slot like the constructor. Any change to one block must be made to
            // the other as well, since both follow ArgumentsSignature.
            JniArgumentValue* args = stackalloc JniArgumentValue[20];
            args[0] = new JniArgumentValue(desiredStoppedUpdateInterval);
            args[1] = new JniArgumentValue(fastestStoppedUpdateInterval);
            args[2] = new JniArgumentValue(desiredMovingUpdateInterval);
            args[3] = new JniArgumentValue(fastestMovingUpdateInterval);
            args[4] = new JniArgumentValue(desiredSyncInterval);
            args[5] = new JniArgumentValue(desiredAccuracy?.Handle ?? IntPtr.Zero);
            args[6] = new JniArgumentValue(stopDuration);
            args[7] = new JniArgumentValue(stopDistance);
            args[8] = new JniArgumentValue(startTrackingAfter?.Handle ?? IntPtr.Zero);
            args[9] = new JniArgumentValue(stopTrackingAfter?.Handle ?? IntPtr.Zero);
            args[10] = new JniArgumentValue(replay?.Handle ?? IntPtr.Zero);
            args[11] = new JniArgumentValue(sync?.Handle ?? IntPtr.Zero);
            args[12] = new JniArgumentValue(useStoppedGeofence);
            args[13] = new JniArgumentValue(stoppedGeofenceRadius);
            args[14] = new JniArgumentValue(useMovingGeofence);
            args[15] = new JniArgumentValue(movingGeofenceRadius);
            args[16] = new JniArgumentValue(syncGeofences);
            args[17] = new JniArgumentValue(syncGeofencesLimit);
            args[18] = new JniArgumentValue(foregroundServiceEnabled);
            args[19] = new JniArgumentValue(beacons);
            // The lookup key is built by concatenation, for example "copy." followed by
            // "(IIIII…ZZ)Lio/radar/sdk/RadarTrackingOptions;". It must match the string used in
            // the Register attribute above.
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("copy." + CopySignature, this, args);
            // The new object's local reference is handed to a fresh wrapper that owns it.
            return GetObject<RadarTrackingOptions>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // The same pinning as in the constructor, which covers the five object arguments whose
            // handles were copied into slots 5 and 8–11.
            GC.KeepAlive(desiredAccuracy);
            GC.KeepAlive(startTrackingAfter);
            GC.KeepAlive(stopTrackingAfter);
            GC.KeepAlive(replay);
            GC.KeepAlive(sync);
        }
    }

    /// <summary>
    /// A static entry that builds an options object from a JSONObject. Java static methods need no
    /// instance, so this method is static and calls StaticMethods.
    /// </summary>
    [Register("fromJson", "(Lorg/json/JSONObject;)Lio/radar/sdk/RadarTrackingOptions;", "")]
    public static unsafe RadarTrackingOptions FromJson(Org.Json.JSONObject obj)
    {
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // A null JSONObject is sent as a Java null; how fromJson treats it is decided in Java.
            args[0] = new JniArgumentValue(obj?.Handle ?? IntPtr.Zero);
            // Static invocation takes no receiver, only the argument block, which is why `this` is
            // absent here compared with the instance calls.
            JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("fromJson.(Lorg/json/JSONObject;)Lio/radar/sdk/RadarTrackingOptions;", args);
            return GetObject<RadarTrackingOptions>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            GC.KeepAlive(obj);
        }
    }

    /// <summary>
    /// Produces a new JSONObject from this object's current state. The result is a wrapper that
    /// owns a Java local reference and is not a managed JSON type.
    /// </summary>
    [Register("toJson", "()Lorg/json/JSONObject;", "")]
    public unsafe Org.Json.JSONObject ToJson() =>
        GetObject<Org.Json.JSONObject>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("toJson.()Lorg/json/JSONObject;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

    /// <summary>
    /// Wraps the Java class's companion object. It has no public constructor, so an instance can
    /// only come from wrapping an existing Java reference.
    /// </summary>
    [Register("io/radar/sdk/RadarTrackingOptions$Companion", DoNotGenerateAcw = true)]
    public sealed class Companion : Java.Lang.Object
    {
        /// <summary>
        /// A separate member table keyed by the $Companion class path. The outer _members cannot be
        /// reused because its lookups resolve against a different Java class.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("io/radar/sdk/RadarTrackingOptions$Companion", typeof(Companion));

        internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// The only constructor, used when an existing Java companion reference is wrapped.
        /// </summary>
        internal Companion(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Matches the outer static FromJson in name and descriptor, but it is an instance method
        /// that needs a Companion receiver. Callers holding no companion can use the static version
        /// instead.
        /// </summary>
        [Register("fromJson", "(Lorg/json/JSONObject;)Lio/radar/sdk/RadarTrackingOptions;", "")]
        public unsafe RadarTrackingOptions FromJson(Org.Json.JSONObject obj)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(obj?.Handle ?? IntPtr.Zero);
                // Invoked nonvirtually on this companion instance, with the JSON handle as its
                // single argument.
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("fromJson.(Lorg/json/JSONObject;)Lio/radar/sdk/RadarTrackingOptions;", this, args);
                return GetObject<RadarTrackingOptions>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(obj);
            }
        }
    }

    /// <summary>
    /// Wraps the Java enum of accuracy levels. Its constants are read from Java static fields on
    /// each access, and each has a short string form exposed through the *Str constants and
    /// ToRadarString.
    /// </summary>
    [Register("io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy", DoNotGenerateAcw = true)]
    public sealed class RadarTrackingOptionsDesiredAccuracy : Java.Lang.Enum
    {
        /// <summary>
        /// Text forms of the accuracy levels, inlined at compile time like the outer key constants.
        /// ValueOf below takes the Java constant name, not these strings.
        /// </summary>
        [Register("HIGH_STR")]
        public const string HighStr = "high";
        [Register("LOW_STR")]
        public const string LowStr = "low";
        [Register("MEDIUM_STR")]
        public const string MediumStr = "medium";
        [Register("NONE_STR")]
        public const string NoneStr = "none";

        private static readonly JniPeerMembers _members = new XAPeerMembers("io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy", typeof(RadarTrackingOptionsDesiredAccuracy));

        /// <summary>
        /// Each of the four level properties performs a fresh static-field read, so comparing two
        /// results by reference can be false even when both wrap the same Java constant.
        /// </summary>
        [Register("HIGH")]
        public static RadarTrackingOptionsDesiredAccuracy High =>
            GetObject<RadarTrackingOptionsDesiredAccuracy>(_members.StaticFields.GetObjectValue("HIGH.Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy;").Handle, JniHandleOwnership.TransferLocalRef);

        [Register("LOW")]
        public static RadarTrackingOptionsDesiredAccuracy Low =>
            GetObject<RadarTrackingOptionsDesiredAccuracy>(_members.StaticFields.GetObjectValue("LOW.Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy;").Handle, JniHandleOwnership.TransferLocalRef);

        [Register("MEDIUM")]
        public static RadarTrackingOptionsDesiredAccuracy Medium =>
            GetObject<RadarTrackingOptionsDesiredAccuracy>(_members.StaticFields.GetObjectValue("MEDIUM.Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy;").Handle, JniHandleOwnership.TransferLocalRef);

        [Register("NONE")]
        public static RadarTrackingOptionsDesiredAccuracy None =>
            GetObject<RadarTrackingOptionsDesiredAccuracy>(_members.StaticFields.GetObjectValue("NONE.Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy;").Handle, JniHandleOwnership.TransferLocalRef);

        internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// The wrapping constructor that GetObject uses for returned accuracy references.
        /// </summary>
        internal RadarTrackingOptionsDesiredAccuracy(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Calls the Java method and converts the returned java.lang.String into a managed string.
        /// TransferLocalRef lets GetString release the local reference after copying the text.
        /// </summary>
        [Register("toRadarString", "()Ljava/lang/String;", "")]
        public unsafe string ToRadarString() =>
            JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("toRadarString.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// Looks up a constant by its Java name through the enum's static valueOf. The string is
        /// handed over as a Java string created for this one call.
        /// </summary>
        [Register("valueOf", "(Ljava/lang/String;)Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy;", "")]
        public static unsafe RadarTrackingOptionsDesiredAccuracy ValueOf(string value)
        {
            // Creates the Java string before the try. Its local reference is freed in the finally
            // whether valueOf succeeds or throws.
            nint nativeValue = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeValue);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy;", args);
                return GetObject<RadarTrackingOptionsDesiredAccuracy>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Local references are a limited per-thread resource, so the temporary string is
                // deleted right after use instead of waiting for the native frame to end.
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        /// <summary>
        /// Calls the static values() and converts the returned Java array into a managed array,
        /// wrapping each element as this type.
        /// </summary>
        [Register("values", "()[Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy;", "")]
        public static unsafe RadarTrackingOptionsDesiredAccuracy[] Values() =>
            (RadarTrackingOptionsDesiredAccuracy[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(RadarTrackingOptionsDesiredAccuracy));

        /// <summary>
        /// A wrapper for a nested Java helper class that exposes no members here, only the peer
        /// plumbing that binds the class name to a managed type.
        /// </summary>
        [Register("io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy$WhenMappings", DoNotGenerateAcw = true)]
        public sealed class WhenMappings : Java.Lang.Object
        {
            private static readonly JniPeerMembers _members = new XAPeerMembers("io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy$WhenMappings", typeof(WhenMappings));

            internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers => _members;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType => _members.ManagedPeerType;

            internal WhenMappings(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }

    /// <summary>
    /// Wraps the foreground-service settings object, with ten constructor parameters, its own key
    /// constants, componentN readers, copy and JSON conversion. Only IconColor and IconString can
    /// be set from managed code; the other properties are read-only here.
    /// </summary>
    [Register("io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsForegroundService", DoNotGenerateAcw = true)]
    public sealed class RadarTrackingOptionsForegroundService : Java.Lang.Object
    {
        /// <summary>
        /// Ten slots: String String Integer Z String Integer Integer String String String, at
        /// indexes 0–9. The three Integer slots are boxed java.lang.Integer objects and may be
        /// null, while slot 3 is a primitive boolean.
        /// </summary>
        private const string ServiceArgumentsSignature = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;ZLjava/lang/String;Ljava/lang/Integer;Ljava/lang/Integer;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)";
        /// <summary>
        /// The constructor descriptor, closing with V like the outer class's.
        /// </summary>
        private const string ServiceConstructorSignature = ServiceArgumentsSignature + "V";
        /// <summary>
        /// The copy descriptor, returning this nested type.
        /// </summary>
        private const string ServiceCopySignature = ServiceArgumentsSignature + "Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsForegroundService;";

        /// <summary>
        /// Compile-time key strings for this nested type, registered against its Java static fields
        /// and inlined into callers like the outer keys.
        /// </summary>
        [Register("KEY_FOREGROUND_SERVICE_ACTIVITY")]
        public const string KeyForegroundServiceActivity = "activity";
        [Register("KEY_FOREGROUND_SERVICE_CHANNEL_NAME")]
        public const string KeyForegroundServiceChannelName = "channelName";
        [Register("KEY_FOREGROUND_SERVICE_ICON")]
        public const string KeyForegroundServiceIcon = "icon";
        [Register("KEY_FOREGROUND_SERVICE_ICON_COLOR")]
        public const string KeyForegroundServiceIconColor = "iconColor";
        [Register("KEY_FOREGROUND_SERVICE_ICON_STRING")]
        public const string KeyForegroundServiceIconString = "iconString";
        [Register("KEY_FOREGROUND_SERVICE_ID")]
        public const string KeyForegroundServiceId = "id";
        [Register("KEY_FOREGROUND_SERVICE_IMPORTANCE")]
        public const string KeyForegroundServiceImportance = "importance";
        [Register("KEY_FOREGROUND_SERVICE_TEXT")]
        public const string KeyForegroundServiceText = "text";
        [Register("KEY_FOREGROUND_SERVICE_TITLE")]
        public const string KeyForegroundServiceTitle = "title";
        [Register("KEY_FOREGROUND_SERVICE_UPDATES_ONLY")]
        public const string KeyForegroundServiceUpdatesOnly = "updatesOnly";

        /// <summary>
        /// This type's own member table, keyed by the $RadarTrackingOptionsForegroundService path.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsForegroundService", typeof(RadarTrackingOptionsForegroundService));

        internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        internal RadarTrackingOptionsForegroundService(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates the Java object through its no-argument constructor. The handle check and the
        /// Start/SetHandle/Finish sequence work as in the outer constructor, with null as the
        /// argument block.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe RadarTrackingOptionsForegroundService() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Passes "()V" directly instead of a named constant, because there is no shared
            // parameter list to reuse.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Creates the Java object from all ten values. The six strings are turned into Java
        /// strings first, and the three Integer wrappers are passed as handles.
        /// </summary>
        [Register(".ctor", ServiceConstructorSignature, "")]
        public unsafe RadarTrackingOptionsForegroundService(string text, string title, Java.Lang.Integer icon, bool updatesOnly, string activity, Java.Lang.Integer importance, Java.Lang.Integer id, string channelName, string iconString, string iconColor)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Each NewString yields a local reference that is used only during construction. The
            // matching DeleteLocalRef calls in the finally release all six, so none outlives this
            // constructor.
            nint nativeText = JNIEnv.NewString(text);
            nint nativeTitle = JNIEnv.NewString(title);
            nint nativeActivity = JNIEnv.NewString(activity);
            nint nativeChannelName = JNIEnv.NewString(channelName);
            nint nativeIconString = JNIEnv.NewString(iconString);
            nint nativeIconColor = JNIEnv.NewString(iconColor);
            try
            {
                // Ten slots in descriptor order. Strings fill slots 0, 1, 4, 7, 8 and 9 from the
                // locals above, and the Integer handles fill 2, 5 and 6.
                JniArgumentValue* args = stackalloc JniArgumentValue[10];
                args[0] = new JniArgumentValue(nativeText);
                args[1] = new JniArgumentValue(nativeTitle);
                // A null Integer becomes a Java null, which is how "no value" reaches the Java
                // side for icon, importance and id.
                args[2] = new JniArgumentValue(icon?.Handle ?? IntPtr.Zero);
                // Slot 3 takes a plain bool, because the descriptor's Z is primitive and cannot be
                // null, unlike the Integer slots.
                args[3] = new JniArgumentValue(updatesOnly);
                args[4] = new JniArgumentValue(nativeActivity);
                args[5] = new JniArgumentValue(importance?.Handle ?? IntPtr.Zero);
                args[6] = new JniArgumentValue(id?.Handle ?? IntPtr.Zero);
                args[7] = new JniArgumentValue(nativeChannelName);
                args[8] = new JniArgumentValue(nativeIconString);
                args[9] = new JniArgumentValue(nativeIconColor);
                // The same two-step creation as the outer constructor, with the handle attached
                // between the two calls.
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(ServiceConstructorSignature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(ServiceConstructorSignature, this, args);
            }
            finally
            {
                // Deletes the temporary Java strings after the constructor has run. If the Java
                // object kept any of them, it holds its own reference, so freeing these locals
                // does not free the text.
                JNIEnv.DeleteLocalRef(nativeText);
                JNIEnv.DeleteLocalRef(nativeTitle);
                JNIEnv.DeleteLocalRef(nativeActivity);
                JNIEnv.DeleteLocalRef(nativeChannelName);
                JNIEnv.DeleteLocalRef(nativeIconString);
                JNIEnv.DeleteLocalRef(nativeIconColor);
                // The Integer wrappers passed by raw handle stay reachable until both create calls
                // have returned.
                GC.KeepAlive(icon);
                GC.KeepAlive(importance);
                GC.KeepAlive(id);
            }
        }

        /// <summary>
        /// Read-only here; the value can only be set through the constructor or Copy. Each read
        /// converts a fresh Java string into a managed one.
        /// </summary>
        public unsafe string Activity
        {
            [Register("getActivity", "()Ljava/lang/String;", "")]
            get => JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getActivity.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        public unsafe string ChannelName
        {
            [Register("getChannelName", "()Ljava/lang/String;", "")]
            get => JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getChannelName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        public unsafe Java.Lang.Integer Icon
        {
            [Register("getIcon", "()Ljava/lang/Integer;", "")]
            get => GetObject<Java.Lang.Integer>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getIcon.()Ljava/lang/Integer;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// One of the two settable properties. The getter converts the Java string; the setter
        /// sends a temporary Java string and deletes it afterwards.
        /// </summary>
        public unsafe string IconColor
        {
            [Register("getIconColor", "()Ljava/lang/String;", "")]
            get => JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getIconColor.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            [Register("setIconColor", "(Ljava/lang/String;)V", "")]
            set
            {
                // The new value is turned into a Java local reference, which the finally releases
                // once setIconColor returns.
                nint nativeValue = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setIconColor.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// Follows the same get/set pattern as IconColor, for the iconString field.
        /// </summary>
        public unsafe string IconString
        {
            [Register("getIconString", "()Ljava/lang/String;", "")]
            get => JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getIconString.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            [Register("setIconString", "(Ljava/lang/String;)V", "")]
            set
            {
                // A temporary Java string for the setter, deleted in the finally below whether the
                // call succeeds or throws.
                nint nativeValue = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setIconString.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// Returns a boxed java.lang.Integer, not an int, so callers must handle a null wrapper and
        /// unbox it themselves.
        /// </summary>
        public unsafe Java.Lang.Integer Id
        {
            [Register("getId", "()Ljava/lang/Integer;", "")]
            get => GetObject<Java.Lang.Integer>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getId.()Ljava/lang/Integer;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Like Id, this is a nullable boxed Integer read straight from Java on each access.
        /// </summary>
        public unsafe Java.Lang.Integer Importance
        {
            [Register("getImportance", "()Ljava/lang/Integer;", "")]
            get => GetObject<Java.Lang.Integer>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getImportance.()Ljava/lang/Integer;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        public unsafe string Text
        {
            [Register("getText", "()Ljava/lang/String;", "")]
            get => JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getText.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        public unsafe string Title
        {
            [Register("getTitle", "()Ljava/lang/String;", "")]
            get => JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getTitle.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// A primitive boolean, read without the boxing the Integer properties use.
        /// </summary>
        public unsafe bool UpdatesOnly
        {
            [Register("getUpdatesOnly", "()Z", "")]
            get => _members.InstanceMethods.InvokeNonvirtualBooleanMethod("getUpdatesOnly.()Z", this, null);
        }

        /// <summary>
        /// componentN here lines up with the constructor's ten parameters by type: 1 and 2 are
        /// String (text, title), 3 is Integer, 4 is Z, 5 is String, 6 and 7 are Integer, and 8–10
        /// are String.
        /// </summary>
        [Register("component1", "()Ljava/lang/String;", "")]
        public unsafe string Component1() =>
            JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("component1.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// The tenth component, a string matching the last constructor parameter, iconColor.
        /// </summary>
        [Register("component10", "()Ljava/lang/String;", "")]
        public unsafe string Component10() =>
            JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("component10.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

        [Register("component2", "()Ljava/lang/String;", "")]
        public unsafe string Component2() =>
            JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("component2.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// Returns the boxed Integer at position 3, the same type as the icon parameter.
        /// </summary>
        [Register("component3", "()Ljava/lang/Integer;", "")]
        public unsafe Java.Lang.Integer Component3() =>
            GetObject<Java.Lang.Integer>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("component3.()Ljava/lang/Integer;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// The only primitive component, matching the boolean at slot 3.
        /// </summary>
        [Register("component4", "()Z", "")]
        public unsafe bool Component4() =>
            _members.InstanceMethods.InvokeNonvirtualBooleanMethod("component4.()Z", this, null);

        [Register("component5", "()Ljava/lang/String;", "")]
        public unsafe string Component5() =>
            JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("component5.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

        [Register("component6", "()Ljava/lang/Integer;", "")]
        public unsafe Java.Lang.Integer Component6() =>
            GetObject<Java.Lang.Integer>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("component6.()Ljava/lang/Integer;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

        [Register("component7", "()Ljava/lang/Integer;", "")]
        public unsafe Java.Lang.Integer Component7() =>
            GetObject<Java.Lang.Integer>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("component7.()Ljava/lang/Integer;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

        [Register("component8", "()Ljava/lang/String;", "")]
        public unsafe string Component8() =>
            JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("component8.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

        [Register("component9", "()Ljava/lang/String;", "")]
        public unsafe string Component9() =>
            JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("component9.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// Builds a new settings object from the ten values and leaves this one unchanged. Argument
        /// preparation and cleanup mirror the ten-argument constructor.
        /// </summary>
        [Register("copy", ServiceCopySignature, "")]
        public unsafe RadarTrackingOptionsForegroundService Copy(string text, string title, Java.Lang.Integer icon, bool updatesOnly, string activity, Java.Lang.Integer importance, Java.Lang.Integer id, string channelName, string iconString, string iconColor)
        {
            // All six Java strings are created up front and freed together in the finally, as in
            // the constructor.
            nint nativeText = JNIEnv.NewString(text);
            nint nativeTitle = JNIEnv.NewString(title);
            nint nativeActivity = JNIEnv.NewString(activity);
            nint nativeChannelName = JNIEnv.NewString(channelName);
            nint nativeIconString = JNIEnv.NewString(iconString);
            nint nativeIconColor = JNIEnv.NewString(iconColor);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[10];
                args[0] = new JniArgumentValue(nativeText);
                args[1] = new JniArgumentValue(nativeTitle);
                args[2] = new JniArgumentValue(icon?.Handle ?? IntPtr.Zero);
                args[3] = new JniArgumentValue(updatesOnly);
                args[4] = new JniArgumentValue(nativeActivity);
                args[5] = new JniArgumentValue(importance?.Handle ?? IntPtr.Zero);
                args[6] = new JniArgumentValue(id?.Handle ?? IntPtr.Zero);
                args[7] = new JniArgumentValue(nativeChannelName);
                args[8] = new JniArgumentValue(nativeIconString);
                args[9] = new JniArgumentValue(nativeIconColor);
                // The lookup key is "copy." plus ServiceCopySignature, which must match the
                // Register attribute above.
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("copy." + ServiceCopySignature, this, args);
                // Wraps the returned reference as a new peer that owns the local reference.
                return GetObject<RadarTrackingOptionsForegroundService>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // The temporary strings are released only after copy has returned, because the
                // Java call reads them through these references.
                JNIEnv.DeleteLocalRef(nativeText);
                JNIEnv.DeleteLocalRef(nativeTitle);
                JNIEnv.DeleteLocalRef(nativeActivity);
                JNIEnv.DeleteLocalRef(nativeChannelName);
                JNIEnv.DeleteLocalRef(nativeIconString);
                JNIEnv.DeleteLocalRef(nativeIconColor);
                GC.KeepAlive(icon);
                GC.KeepAlive(importance);
                GC.KeepAlive(id);
            }
        }

        /// <summary>
        /// A static factory from JSON for this nested type, separate from the outer FromJson, which
        /// returns the outer type.
        /// </summary>
        [Register("fromJson", "(Lorg/json/JSONObject;)Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsForegroundService;", "")]
        public static unsafe RadarTrackingOptionsForegroundService FromJson(Org.Json.JSONObject obj)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(obj?.Handle ?? IntPtr.Zero);
                // A static invoke that passes only the argument block, with no receiver.
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("fromJson.(Lorg/json/JSONObject;)Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsForegroundService;", args);
                return GetObject<RadarTrackingOptionsForegroundService>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(obj);
            }
        }

        /// <summary>
        /// Serializes this object's current values into a new JSONObject wrapper.
        /// </summary>
        [Register("toJson", "()Lorg/json/JSONObject;", "")]
        public unsafe Org.Json.JSONObject ToJson() =>
            GetObject<Org.Json.JSONObject>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("toJson.()Lorg/json/JSONObject;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// Companion wrapper for the foreground-service type, shaped like the outer Companion but
        /// bound to its own Java class path.
        /// </summary>
        [Register("io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsForegroundService$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object
        {
            /// <summary>
            /// A member table keyed by the nested companion's class path.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsForegroundService$Companion", typeof(Companion));

            internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers => _members;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType => _members.ManagedPeerType;

            internal Companion(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// The instance-method twin of the static FromJson above, so it needs an existing
            /// companion instance.
            /// </summary>
            [Register("fromJson", "(Lorg/json/JSONObject;)Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsForegroundService;", "")]
            public unsafe RadarTrackingOptionsForegroundService FromJson(Org.Json.JSONObject obj)
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(obj?.Handle ?? IntPtr.Zero);
                    JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("fromJson.(Lorg/json/JSONObject;)Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsForegroundService;", this, args);
                    return GetObject<RadarTrackingOptionsForegroundService>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    GC.KeepAlive(obj);
                }
            }
        }
    }

    /// <summary>
    /// Wraps the Java replay enum, with three constants read from static fields and matching *Str
    /// text forms.
    /// </summary>
    [Register("io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsReplay", DoNotGenerateAcw = true)]
    public sealed class RadarTrackingOptionsReplay : Java.Lang.Enum
    {
        /// <summary>
        /// Compile-time text forms of the replay values. ValueOf expects the Java constant names,
        /// not these strings.
        /// </summary>
        [Register("ALL_STR")]
        public const string AllStr = "all";
        [Register("NONE_STR")]
        public const string NoneStr = "none";
        [Register("STOPS_STR")]
        public const string StopsStr = "stops";

        private static readonly JniPeerMembers _members = new XAPeerMembers("io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsReplay", typeof(RadarTrackingOptionsReplay));

        /// <summary>
        /// A fresh static-field read on every access, as with the other enum constants in this
        /// file.
        /// </summary>
        [Register("ALL")]
        public static RadarTrackingOptionsReplay All =>
            GetObject<RadarTrackingOptionsReplay>(_members.StaticFields.GetObjectValue("ALL.Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsReplay;").Handle, JniHandleOwnership.TransferLocalRef);

        [Register("NONE")]
        public static RadarTrackingOptionsReplay None =>
            GetObject<RadarTrackingOptionsReplay>(_members.StaticFields.GetObjectValue("NONE.Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsReplay;").Handle, JniHandleOwnership.TransferLocalRef);

        [Register("STOPS")]
        public static RadarTrackingOptionsReplay Stops =>
            GetObject<RadarTrackingOptionsReplay>(_members.StaticFields.GetObjectValue("STOPS.Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsReplay;").Handle, JniHandleOwnership.TransferLocalRef);

        internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// The wrapping constructor used when replay references come back from Java.
        /// </summary>
        internal RadarTrackingOptionsReplay(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Converts the Java string result to a managed string and releases the local reference.
        /// </summary>
        [Register("toRadarString", "()Ljava/lang/String;", "")]
        public unsafe string ToRadarString() =>
            JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("toRadarString.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// Name lookup through the static valueOf, with a temporary Java string.
        /// </summary>
        [Register("valueOf", "(Ljava/lang/String;)Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsReplay;", "")]
        public static unsafe RadarTrackingOptionsReplay ValueOf(string value)
        {
            nint nativeValue = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeValue);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsReplay;", args);
                return GetObject<RadarTrackingOptionsReplay>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases the temporary string even if valueOf throws, for example for a name it
                // does not recognise.
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        /// <summary>
        /// Converts the Java array of constants into a managed array of replay wrappers.
        /// </summary>
        [Register("values", "()[Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsReplay;", "")]
        public static unsafe RadarTrackingOptionsReplay[] Values() =>
            (RadarTrackingOptionsReplay[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsReplay;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(RadarTrackingOptionsReplay));

        /// <summary>
        /// Another helper-class wrapper with only the peer plumbing.
        /// </summary>
        [Register("io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsReplay$WhenMappings", DoNotGenerateAcw = true)]
        public sealed class WhenMappings : Java.Lang.Object
        {
            private static readonly JniPeerMembers _members = new XAPeerMembers("io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsReplay$WhenMappings", typeof(WhenMappings));

            internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers => _members;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType => _members.ManagedPeerType;

            internal WhenMappings(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }

    /// <summary>
    /// Wraps the Java sync enum, with the same layout as the replay enum except for its third
    /// constant.
    /// </summary>
    [Register("io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsSync", DoNotGenerateAcw = true)]
    public sealed class RadarTrackingOptionsSync : Java.Lang.Enum
    {
        [Register("ALL_STR")]
        public const string AllStr = "all";
        [Register("NONE_STR")]
        public const string NoneStr = "none";
        /// <summary>
        /// The only multi-word text form among the three enums; its constant name is
        /// STOPS_AND_EXITS.
        /// </summary>
        [Register("STOPS_AND_EXITS_STR")]
        public const string StopsAndExitsStr = "stopsAndExits";

        private static readonly JniPeerMembers _members = new XAPeerMembers("io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsSync", typeof(RadarTrackingOptionsSync));

        [Register("ALL")]
        public static RadarTrackingOptionsSync All =>
            GetObject<RadarTrackingOptionsSync>(_members.StaticFields.GetObjectValue("ALL.Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsSync;").Handle, JniHandleOwnership.TransferLocalRef);

        [Register("NONE")]
        public static RadarTrackingOptionsSync None =>
            GetObject<RadarTrackingOptionsSync>(_members.StaticFields.GetObjectValue("NONE.Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsSync;").Handle, JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// Read from the STOPS_AND_EXITS static field; the Java name, not the text form, is what
        /// ValueOf would need.
        /// </summary>
        [Register("STOPS_AND_EXITS")]
        public static RadarTrackingOptionsSync StopsAndExits =>
            GetObject<RadarTrackingOptionsSync>(_members.StaticFields.GetObjectValue("STOPS_AND_EXITS.Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsSync;").Handle, JniHandleOwnership.TransferLocalRef);

        internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        internal RadarTrackingOptionsSync(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register("toRadarString", "()Ljava/lang/String;", "")]
        public unsafe string ToRadarString() =>
            JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("toRadarString.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// Static valueOf lookup by Java constant name, with its temporary string freed in the
        /// finally.
        /// </summary>
        [Register("valueOf", "(Ljava/lang/String;)Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsSync;", "")]
        public static unsafe RadarTrackingOptionsSync ValueOf(string value)
        {
            nint nativeValue = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeValue);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsSync;", args);
                return GetObject<RadarTrackingOptionsSync>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        /// <summary>
        /// Returns every sync constant as managed wrappers, converted from the Java array.
        /// </summary>
        [Register("values", "()[Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsSync;", "")]
        public static unsafe RadarTrackingOptionsSync[] Values() =>
            (RadarTrackingOptionsSync[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsSync;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(RadarTrackingOptionsSync));

        /// <summary>
        /// A member-less helper wrapper like the other two WhenMappings types.
        /// </summary>
        [Register("io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsSync$WhenMappings", DoNotGenerateAcw = true)]
        public sealed class WhenMappings : Java.Lang.Object
        {
            private static readonly JniPeerMembers _members = new XAPeerMembers("io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsSync$WhenMappings", typeof(WhenMappings));

            internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers => _members;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// The wrapping constructor for this helper, used only when an existing Java reference
            /// of this class is wrapped.
            /// </summary>
            internal WhenMappings(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}
