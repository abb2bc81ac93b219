/*
 * Lets .NET code receive callbacks from a Java receiver class by subclassing it and overriding
 * five abstract handlers. Each handler's registration names a Get...Handler connector, which
 * builds and caches a delegate around a static n_ method. When Java calls the method, that n_
 * method finds the managed instance for the Java this and wraps each JNI argument without taking
 * ownership of it. It then calls the override. The public constructor creates the Java object for
 * the subclass's runtime type, so these callbacks reach that subclass.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace VelteLix.AndroidBinding {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk']/class[@name='RadarReceiver']"
	[global::Android.Runtime.RegisterAttribute ("io/radar/sdk/RadarReceiver", DoNotGenerateAcw=true)]
	public abstract partial class RadarReceiver : global::Java.Lang.Object {
		/// <summary>
		/// Cached delegate for the client-location callback. It lives in a static field so it is
		/// built once and stays reachable for as long as Java may call through it.
		/// </summary>
		static Delegate? cb_onClientLocationUpdated_Landroid_content_Context_Landroid_location_Location_ZLio_radar_sdk_Radar_RadarLocationSource_;
#pragma warning disable 0169
		/// <summary>
		/// The RegisterAttribute on OnClientLocationUpdated names this connector, and the runtime
		/// finds it by that name rather than through a direct call. It builds the delegate only on
		/// first use and returns the cached one afterwards.
		/// </summary>
		static Delegate GetOnClientLocationUpdated_Landroid_content_Context_Landroid_location_Location_ZLio_radar_sdk_Radar_RadarLocationSource_Handler ()
		{
			// The cast picks the delegate type that matches the n_ method's exact parameter list.
			// CreateDelegate wraps it for use as a JNI native method.
			if (cb_onClientLocationUpdated_Landroid_content_Context_Landroid_location_Location_ZLio_radar_sdk_Radar_RadarLocationSource_ == null)
				cb_onClientLocationUpdated_Landroid_content_Context_Landroid_location_Location_ZLio_radar_sdk_Radar_RadarLocationSource_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZL_V) n_OnClientLocationUpdated_Landroid_content_Context_Landroid_location_Location_ZLio_radar_sdk_Radar_RadarLocationSource_);
			return cb_onClientLocationUpdated_Landroid_content_Context_Landroid_location_Location_ZLio_radar_sdk_Radar_RadarLocationSource_;
		}

		/// <summary>
		/// Entry point for Java. It receives the JNI environment, the Java this and each object
		/// argument as a raw handle, while the stopped flag arrives by value.
		/// </summary>
		static void n_OnClientLocationUpdated_Landroid_content_Context_Landroid_location_Location_ZLio_radar_sdk_Radar_RadarLocationSource_ (nint jnienv, nint native__this, nint native_context, nint native_location, bool stopped, nint native_source)
		{
			// DoNotTransfer is used because these references belong to the calling Java frame, so
			// the wrappers must not delete them. The ! only silences nullable warnings and
			// performs no check.
			global::VelteLix.AndroidBinding.RadarReceiver __this = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Android.Locations.Location? location = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_location, JniHandleOwnership.DoNotTransfer);
			global::VelteLix.AndroidBinding.Radar.RadarLocationSource? source = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarLocationSource> (native_source, JniHandleOwnership.DoNotTransfer);
			// Forwards the wrapped arguments to the subclass override; the ! marks do not turn a
			// missing value into an error.
			__this.OnClientLocationUpdated (context!, location!, stopped, source!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the error callback, built by the connector below.
		/// </summary>
		static Delegate? cb_onError_Landroid_content_Context_Lio_radar_sdk_Radar_RadarStatus_;
#pragma warning disable 0169
		static Delegate GetOnError_Landroid_content_Context_Lio_radar_sdk_Radar_RadarStatus_Handler ()
		{
			// Same lazy pattern. The error callback shares its delegate type with the log callback
			// because both take two references.
			if (cb_onError_Landroid_content_Context_Lio_radar_sdk_Radar_RadarStatus_ == null)
				cb_onError_Landroid_content_Context_Lio_radar_sdk_Radar_RadarStatus_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnError_Landroid_content_Context_Lio_radar_sdk_Radar_RadarStatus_);
			return cb_onError_Landroid_content_Context_Lio_radar_sdk_Radar_RadarStatus_;
		}

		/// <summary>
		/// Java calls this with the context and the status as raw handles.
		/// </summary>
		static void n_OnError_Landroid_content_Context_Lio_radar_sdk_Radar_RadarStatus_ (nint jnienv, nint native__this, nint native_context, nint native_status)
		{
			// Looks up the managed subclass instance that belongs to this Java object.
			global::VelteLix.AndroidBinding.RadarReceiver __this = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::VelteLix.AndroidBinding.Radar.RadarStatus? status = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarStatus> (native_status, JniHandleOwnership.DoNotTransfer);
			// Passes the status wrapper to the override; nothing is copied back afterwards.
			__this.OnError (context!, status!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the events callback, the only callback here that receives an array.
		/// </summary>
		static Delegate? cb_onEventsReceived_Landroid_content_Context_arrayLio_radar_sdk_model_RadarEvent_Lio_radar_sdk_model_RadarUser_;
#pragma warning disable 0169
		static Delegate GetOnEventsReceived_Landroid_content_Context_arrayLio_radar_sdk_model_RadarEvent_Lio_radar_sdk_model_RadarUser_Handler ()
		{
			// The three-reference delegate type is also used by the location-updated callback.
			if (cb_onEventsReceived_Landroid_content_Context_arrayLio_radar_sdk_model_RadarEvent_Lio_radar_sdk_model_RadarUser_ == null)
				cb_onEventsReceived_Landroid_content_Context_arrayLio_radar_sdk_model_RadarEvent_Lio_radar_sdk_model_RadarUser_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnEventsReceived_Landroid_content_Context_arrayLio_radar_sdk_model_RadarEvent_Lio_radar_sdk_model_RadarUser_);
			return cb_onEventsReceived_Landroid_content_Context_arrayLio_radar_sdk_model_RadarEvent_Lio_radar_sdk_model_RadarUser_;
		}

		static void n_OnEventsReceived_Landroid_content_Context_arrayLio_radar_sdk_model_RadarEvent_Lio_radar_sdk_model_RadarUser_ (nint jnienv, nint native__this, nint native_context, nint native_events, nint native_user)
		{
			global::VelteLix.AndroidBinding.RadarReceiver __this = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// The Java event array is turned into a managed array of wrappers. The JNI array
			// reference itself belongs to the caller and is not released here.
			global::VelteLix.AndroidBinding.RadarEvent?[]? events = (global::VelteLix.AndroidBinding.RadarEvent?[]?) global::Android.Runtime.JNIEnv.GetArray (native_events, JniHandleOwnership.DoNotTransfer, typeof (global::VelteLix.AndroidBinding.RadarEvent));
			global::VelteLix.AndroidBinding.RadarUser? user = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarUser> (native_user, JniHandleOwnership.DoNotTransfer);
			// The override receives the managed array and may replace its elements.
			__this.OnEventsReceived (context!, events!, user!);
			// After the override returns, the managed array's contents are written back into the
			// Java array so the Java caller sees any replacements. This is skipped when the
			// converted array is null.
			if (events != null)
				global::Android.Runtime.JNIEnv.CopyArray (events, native_events);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the location-updated callback.
		/// </summary>
		static Delegate? cb_onLocationUpdated_Landroid_content_Context_Landroid_location_Location_Lio_radar_sdk_model_RadarUser_;
#pragma warning disable 0169
		static Delegate GetOnLocationUpdated_Landroid_content_Context_Landroid_location_Location_Lio_radar_sdk_model_RadarUser_Handler ()
		{
			// Built on first request and reused afterwards, with the same three-reference delegate
			// shape as the events callback.
			if (cb_onLocationUpdated_Landroid_content_Context_Landroid_location_Location_Lio_radar_sdk_model_RadarUser_ == null)
				cb_onLocationUpdated_Landroid_content_Context_Landroid_location_Location_Lio_radar_sdk_model_RadarUser_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnLocationUpdated_Landroid_content_Context_Landroid_location_Location_Lio_radar_sdk_model_RadarUser_);
			return cb_onLocationUpdated_Landroid_content_Context_Landroid_location_Location_Lio_radar_sdk_model_RadarUser_;
		}

		static void n_OnLocationUpdated_Landroid_content_Context_Landroid_location_Location_Lio_radar_sdk_model_RadarUser_ (nint jnienv, nint native__this, nint native_context, nint native_location, nint native_user)
		{
			// The receiver, the location and the user are all wrapped without taking ownership of
			// their references.
			global::VelteLix.AndroidBinding.RadarReceiver __this = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Android.Locations.Location? location = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_location, JniHandleOwnership.DoNotTransfer);
			global::VelteLix.AndroidBinding.RadarUser? user = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarUser> (native_user, JniHandleOwnership.DoNotTransfer);
			// Hands the location and the user to the override.
			__this.OnLocationUpdated (context!, location!, user!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the log callback.
		/// </summary>
		static Delegate? cb_onLog_Landroid_content_Context_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnLog_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			// Created once, on the first request from the runtime.
			if (cb_onLog_Landroid_content_Context_Ljava_lang_String_ == null)
				cb_onLog_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnLog_Landroid_content_Context_Ljava_lang_String_);
			return cb_onLog_Landroid_content_Context_Ljava_lang_String_;
		}

		static void n_OnLog_Landroid_content_Context_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_context, nint native_message)
		{
			global::VelteLix.AndroidBinding.RadarReceiver __this = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// The message is copied into a .NET string without freeing its reference, which the
			// Java caller owns.
			string? message = global::Android.Runtime.JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			// Calls the subclass's log handler with that string.
			__this.OnLog (context!, message!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Class handle from this type's member table; it hides the base class_ref.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives inherited operations this receiver class's member table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			// The class handle and the type below are read from the same table, so they stay
			// paired.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected so that subclasses can pass it through. The runtime calls it when it must
		/// produce a managed instance for an existing Java object.
		/// </summary>
		protected RadarReceiver (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.radar.sdk']/class[@name='RadarReceiver']/constructor[@name='RadarReceiver' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe RadarReceiver () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java instance is already attached, for example while this peer is being
			// activated from Java, stop so a second instance is not built.
			if (Handle != IntPtr.Zero)
				return;

			// Passing the runtime type instead of RadarReceiver lets a managed subclass be created
			// as its own Java counterpart, whose callback methods forward to the overrides. The
			// null argument block means the constructor takes no parameters.
			Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finish runs with the same signature once the handle is set.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='RadarReceiver']/method[@name='onClientLocationUpdated' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.location.Location'] and parameter[3][@type='boolean'] and parameter[4][@type='io.radar.sdk.Radar.RadarLocationSource']]"
		[global::Android.Runtime.RegisterAttribute ("onClientLocationUpdated", "(Landroid/content/Context;Landroid/location/Location;ZLio/radar/sdk/Radar$RadarLocationSource;)V", "GetOnClientLocationUpdated_Landroid_content_Context_Landroid_location_Location_ZLio_radar_sdk_Radar_RadarLocationSource_Handler")]
		public abstract void OnClientLocationUpdated (global::Android.Content.Context? context, global::Android.Locations.Location? location, bool stopped, global::VelteLix.AndroidBinding.Radar.RadarLocationSource? source);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='RadarReceiver']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='io.radar.sdk.Radar.RadarStatus']]"
		[global::Android.Runtime.RegisterAttribute ("onError", "(Landroid/content/Context;Lio/radar/sdk/Radar$RadarStatus;)V", "GetOnError_Landroid_content_Context_Lio_radar_sdk_Radar_RadarStatus_Handler")]
		public abstract void OnError (global::Android.Content.Context? context, global::VelteLix.AndroidBinding.Radar.RadarStatus? status);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='RadarReceiver']/method[@name='onEventsReceived' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='io.radar.sdk.model.RadarEvent[]'] and parameter[3][@type='io.radar.sdk.model.RadarUser']]"
		[global::Android.Runtime.RegisterAttribute ("onEventsReceived", "(Landroid/content/Context;[Lio/radar/sdk/model/RadarEvent;Lio/radar/sdk/model/RadarUser;)V", "GetOnEventsReceived_Landroid_content_Context_arrayLio_radar_sdk_model_RadarEvent_Lio_radar_sdk_model_RadarUser_Handler")]
		public abstract void OnEventsReceived (global::Android.Content.Context? context, global::VelteLix.AndroidBinding.RadarEvent?[]? events, global::VelteLix.AndroidBinding.RadarUser? user);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='RadarReceiver']/method[@name='onLocationUpdated' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.location.Location'] and parameter[3][@type='io.radar.sdk.model.RadarUser']]"
		[global::Android.Runtime.RegisterAttribute ("onLocationUpdated", "(Landroid/content/Context;Landroid/location/Location;Lio/radar/sdk/model/RadarUser;)V", "GetOnLocationUpdated_Landroid_content_Context_Landroid_location_Location_Lio_radar_sdk_model_RadarUser_Handler")]
		public abstract void OnLocationUpdated (global::Android.Content.Context? context, global::Android.Locations.Location? location, global::VelteLix.AndroidBinding.RadarUser? user);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='RadarReceiver']/method[@name='onLog' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("onLog", "(Landroid/content/Context;Ljava/lang/String;)V", "GetOnLog_Landroid_content_Context_Ljava_lang_String_Handler")]
		public abstract void OnLog (global::Android.Content.Context? context, string? message);

		/// <summary>
		/// Static member table for the receiver class. class_ref, the threshold members and the
		/// constructor use it, while the n_ callback methods do not.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/RadarReceiver", typeof (RadarReceiver));
	}
}
