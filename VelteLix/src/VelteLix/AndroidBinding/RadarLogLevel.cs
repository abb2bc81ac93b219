/*
 * Binds the Java Radar.RadarLogLevel enum as a nested peer of the partial Radar class. Its static
 * ValueOf looks up a constant by its Java name. RadarSDKImpl.SetLogLevel passes the upper-cased
 * managed name, so Debug arrives here as DEBUG.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace VelteLix.AndroidBinding
{
    public sealed partial class Radar
    {
        [Register("io/radar/sdk/Radar$RadarLogLevel", DoNotGenerateAcw = true)]
        public sealed class RadarLogLevel : Java.Lang.Enum
        {
            static readonly JniPeerMembers _members = new XAPeerMembers("io/radar/sdk/Radar$RadarLogLevel", typeof(Radar.RadarLogLevel));

            public override JniPeerMembers JniPeerMembers => _members;

            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            protected override Type ThresholdType => _members.ManagedPeerType;

            internal RadarLogLevel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            [Register("valueOf", "(Ljava/lang/String;)Lio/radar/sdk/Radar$RadarLogLevel;", "")]
            public static unsafe Radar.RadarLogLevel ValueOf(string value)
            {
                // Creates a Java string as a local reference. The finally block deletes it even
                // when the call throws.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    // Calls the static Java valueOf with the single string argument, which the JNI
                    // argument block holds.
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lio/radar/sdk/Radar$RadarLogLevel;", __args);
                    // The returned local reference passes to the wrapper, which owns it from then
                    // on.
                    return GetObject<Radar.RadarLogLevel>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }
    }
}
