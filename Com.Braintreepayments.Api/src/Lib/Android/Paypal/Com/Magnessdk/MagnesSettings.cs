/*
 * Wraps a Java settings object and its nested Java builder so that managed code can read and set
 * the options through JNI. Each getter property calls the matching Java method through the shared
 * peer-member table _members, identified by a name-plus-signature string, and turns the returned
 * local reference or primitive into a managed value. Each member also has a static n_ callback and
 * a lazily cached delegate, named in its Register attribute, which lets Java call back into a
 * managed override. The usual flow is to construct a Builder with a Context, chain setter calls
 * that each return a Builder, and call Build to get a MagnesSettings whose getters read the values
 * back from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lib.Android.Paypal.Com.Magnessdk {
	/// <summary>
	/// <para>This class is used to provide various settings that determine the operational capabilities of Magnes. These settings are used in initialization stage of Magnes by using its <c><see cref="P:Lib.Android.Paypal.Com.Magnessdk.Magnes.SetUp" /></c> method.</para>
	/// </summary>
	/// <java-name>
	/// lib/android/paypal/com/magnessdk/MagnesSettings
	/// </java-name>
	[global::Android.Runtime.Register ("lib/android/paypal/com/magnessdk/MagnesSettings", DoNotGenerateAcw=true)]
	public class MagnesSettings : global::Java.Lang.Object {

		/// <summary>
		/// The cb_ fields of this class each cache one delegate. Each stays null until its
		/// Get...Handler method first runs, and later calls reuse the same delegate.
		/// </summary>
		static Delegate? cb_getAppGuid;

		static Delegate? cb_getContext;

		static Delegate? cb_getEnvironment;

		static Delegate? cb_hasUserLocationConsent;

		static Delegate? cb_isDisableBeacon;

		static Delegate? cb_isDisableRemoteConfig;

		static Delegate? cb_isEnableNetworkOnCallerThread;

		static Delegate? cb_getMagnesNetworkingFactoryImpl;

		/// <summary>
		/// Unlike the object-returning getters, this cache holds a delegate whose return type is
		/// int, matching the "()I" signature of getMagnesSource.
		/// </summary>
		static Delegate? cb_getMagnesSource;

		static Delegate? cb_getNotificationToken;

		/// <summary>
		/// Hides the base class_ref with new and returns the JNI handle of the Java class resolved
		/// by _members, so that code in this assembly can use the bound class without another
		/// lookup.
		/// </summary>
		internal static new nint class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		/// <summary>
		/// The member table is keyed by the JNI class name. It resolves that class and caches
		/// method IDs per encoded member string, for example "getAppGuid.()Ljava/lang/String;", so
		/// each __id is looked up once. Every Java call in this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lib/android/paypal/com/magnessdk/MagnesSettings", typeof (MagnesSettings));

		/// <summary>
		/// Gives the Java.Lang.Object base this class's member table, so that inherited operations
		/// act on the Java class named in _members and not on a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle to the base type. It comes from the same _members table as
		/// class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type bound by _members, which is MagnesSettings.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object's handle, and transfer says whether this wrapper takes
		/// over the given reference. The runtime uses it when GetObject meets a Java MagnesSettings
		/// that has no managed peer yet, such as the result of Builder.Build. No other constructor
		/// is declared, so managed code gets instances from Build or from Java.
		/// </summary>
		protected MagnesSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates the delegate for n_GetAppGuid on the first call and returns the cached one
		/// afterwards. The Register attribute on AppGuid's getter names this method as the handler
		/// connector. JNINativeWrapper.CreateDelegate wraps the callback so that exceptions are
		/// handled at the native boundary.
		/// </summary>
		static Delegate GetGetAppGuidHandler ()
		{
			if (cb_getAppGuid == null)
				cb_getAppGuid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppGuid);
			return cb_getAppGuid;
		}

		/// <summary>
		/// Runs when Java calls getAppGuid on an object whose managed peer provides AppGuid. It
		/// finds the peer for native__this with DoNotTransfer, because that reference belongs to
		/// the JNI caller. It then reads the virtual property and returns a new local Java string,
		/// which is zero when the value is null.
		/// </summary>
		static IntPtr n_GetAppGuid (IntPtr jnienv, IntPtr native__this)
		{
			global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.AppGuid);
		}

		/// <summary>
		/// <para>This method is calls to retrieve the configured APP GUID. This GUID is used to identity the source of calling apps. for production use, this need to request from PayPal.</para>
		/// </summary>
		/// <returns>
		/// <para>normally 36-length alphanumeric APP GUID</para>
		/// </returns>
		/// <java-name>
		/// getAppGuid
		/// </java-name>
		public virtual unsafe string? AppGuid {
			[global::Android.Runtime.Register ("getAppGuid", "()Ljava/lang/String;", "GetGetAppGuidHandler")]
			get {
				// The encoded member joins the Java method name with its JNI signature (no
				// parameters, returns java.lang.String). The text must match the Java method
				// exactly, or the method lookup in _members fails.
				const string __id = "getAppGuid.()Ljava/lang/String;";
				try {
					// Passes null for the arguments because getAppGuid takes none. When this
					// instance is a managed subclass, the member table calls the Java method
					// nonvirtually, so an override that calls base does not re-enter itself. The
					// result is a local reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the Java string into a managed string, and TransferLocalRef
					// makes it delete the local reference afterwards. A null Java result yields
					// null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazy caching as GetGetAppGuidHandler, here for the Context callback.
		/// </summary>
		static Delegate GetGetContextHandler ()
		{
			if (cb_getContext == null)
				cb_getContext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContext);
			return cb_getContext;
		}

		/// <summary>
		/// ToLocalJniHandle gives Java its own new local reference to the Context's Java object, or
		/// zero when Context is null. Java's copy therefore does not depend on the managed wrapper
		/// staying alive.
		/// </summary>
		static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
		{
			global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Context);
		}

		/// <summary>
		/// <para>This method is calls to retrieve the configured android context.</para>
		/// </summary>
		/// <returns>
		/// <para>android context supplied from the setup</para>
		/// </returns>
		/// <java-name>
		/// getContext
		/// </java-name>
		public virtual unsafe global::Android.Content.Context? Context {
			[global::Android.Runtime.Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get {
				// The signature "()Landroid/content/Context;" means no parameters and a return
				// type of android.content.Context.
				const string __id = "getContext.()Landroid/content/Context;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject with TransferLocalRef returns the existing managed peer of the
					// returned Java object when one is registered. Otherwise it creates a wrapper
					// that takes over the reference. A zero handle yields null.
					return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily caches the delegate that Java uses to reach n_GetEnvironment.
		/// </summary>
		static Delegate GetGetEnvironmentHandler ()
		{
			if (cb_getEnvironment == null)
				cb_getEnvironment = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEnvironment);
			return cb_getEnvironment;
		}

		/// <summary>
		/// Mirrors n_GetContext for the Environment property: it finds the peer without ownership
		/// and returns a fresh local reference, or zero for null.
		/// </summary>
		static IntPtr n_GetEnvironment (IntPtr jnienv, IntPtr native__this)
		{
			global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Environment);
		}

		/// <summary>
		/// <para>This method is calls to retrieve the configured environment.</para>
		/// </summary>
		/// <returns>
		/// <para>environment supplied from the setup</para>
		/// </returns>
		/// <java-name>
		/// getEnvironment
		/// </java-name>
		public virtual unsafe global::Lib.Android.Paypal.Com.Magnessdk.Environment? Environment {
			[global::Android.Runtime.Register ("getEnvironment", "()Llib/android/paypal/com/magnessdk/Environment;", "GetGetEnvironmentHandler")]
			get {
				// The return type named in the signature is this package's Java Environment class,
				// not System.Environment. That is why the property type is written with a global::
				// qualified name.
				const string __id = "getEnvironment.()Llib/android/paypal/com/magnessdk/Environment;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned Java Environment, or reuses its existing peer, and
					// releases the local reference in the process.
					return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.Environment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily caches the delegate for n_HasUserLocationConsent. Its Func returns bool to match
		/// the "()Z" signature.
		/// </summary>
		static Delegate GetHasUserLocationConsentHandler ()
		{
			if (cb_hasUserLocationConsent == null)
				cb_hasUserLocationConsent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasUserLocationConsent);
			return cb_hasUserLocationConsent;
		}

		/// <summary>
		/// A boolean result needs no reference handling, so the property value passes straight back
		/// to Java.
		/// </summary>
		static bool n_HasUserLocationConsent (IntPtr jnienv, IntPtr native__this)
		{
			global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HasUserLocationConsent;
		}

		/// <summary>
		/// <para>This method is used to retrieve user consent stored in the Magnes settings</para>
		/// </summary>
		/// <returns>
		/// <para>user consent</para>
		/// </returns>
		/// <java-name>
		/// hasUserLocationConsent
		/// </java-name>
		public virtual unsafe bool HasUserLocationConsent {
			[global::Android.Runtime.Register ("hasUserLocationConsent", "()Z", "GetHasUserLocationConsentHandler")]
			get {
				// "()Z" is JNI notation for a method with no parameters that returns a boolean.
				const string __id = "hasUserLocationConsent.()Z";
				try {
					// InvokeVirtualBooleanMethod returns the Java boolean as a bool directly, so
					// there is no local reference to release.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily caches the delegate for n_IsDisableBeacon.
		/// </summary>
		static Delegate GetIsDisableBeaconHandler ()
		{
			if (cb_isDisableBeacon == null)
				cb_isDisableBeacon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDisableBeacon);
			return cb_isDisableBeacon;
		}

		/// <summary>
		/// Returns the managed IsDisableBeacon value to Java. True means beacon is disabled,
		/// following the getter's documentation.
		/// </summary>
		static bool n_IsDisableBeacon (IntPtr jnienv, IntPtr native__this)
		{
			global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsDisableBeacon;
		}

		/// <summary>
		/// <para>This method is used to check if beacon is disabled in magnes settings</para>
		/// </summary>
		/// <returns>
		/// <para>true if beacon is disabled.</para>
		/// </returns>
		/// <java-name>
		/// isDisableBeacon
		/// </java-name>
		public virtual unsafe bool IsDisableBeacon {
			[global::Android.Runtime.Register ("isDisableBeacon", "()Z", "GetIsDisableBeaconHandler")]
			get {
				// Boolean getter with no parameters. It is the read side of Builder.DisableBeacon.
				const string __id = "isDisableBeacon.()Z";
				try {
					// The boolean returns straight from the Java call, so no local reference is
					// involved.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily caches the delegate for n_IsDisableRemoteConfig.
		/// </summary>
		static Delegate GetIsDisableRemoteConfigHandler ()
		{
			if (cb_isDisableRemoteConfig == null)
				cb_isDisableRemoteConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDisableRemoteConfig);
			return cb_isDisableRemoteConfig;
		}

		/// <summary>
		/// Reads the virtual IsDisableRemoteConfig from the managed peer and returns it as a Java
		/// boolean.
		/// </summary>
		static bool n_IsDisableRemoteConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsDisableRemoteConfig;
		}

		/// <summary>
		/// <para>This method is used to check if remote config is disabled in magnes settings</para>
		/// </summary>
		/// <returns>
		/// <para>true if remote config is disabled.</para>
		/// </returns>
		/// <java-name>
		/// isDisableRemoteConfig
		/// </java-name>
		public virtual unsafe bool IsDisableRemoteConfig {
			[global::Android.Runtime.Register ("isDisableRemoteConfig", "()Z", "GetIsDisableRemoteConfigHandler")]
			get {
				// Boolean getter with no parameters. It is the read side of
				// Builder.DisableRemoteConfig.
				const string __id = "isDisableRemoteConfig.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily caches the delegate for n_IsEnableNetworkOnCallerThread.
		/// </summary>
		static Delegate GetIsEnableNetworkOnCallerThreadHandler ()
		{
			if (cb_isEnableNetworkOnCallerThread == null)
				cb_isEnableNetworkOnCallerThread = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnableNetworkOnCallerThread);
			return cb_isEnableNetworkOnCallerThread;
		}

		/// <summary>
		/// Returns the managed IsEnableNetworkOnCallerThread value to Java as a boolean.
		/// </summary>
		static bool n_IsEnableNetworkOnCallerThread (IntPtr jnienv, IntPtr native__this)
		{
			global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsEnableNetworkOnCallerThread;
		}

		/// <summary>
		/// <para>if the setting for network on caller is set</para>
		/// </summary>
		/// <returns>
		/// <para>true if network on caller.</para>
		/// </returns>
		/// <java-name>
		/// isEnableNetworkOnCallerThread
		/// </java-name>
		public virtual unsafe bool IsEnableNetworkOnCallerThread {
			[global::Android.Runtime.Register ("isEnableNetworkOnCallerThread", "()Z", "GetIsEnableNetworkOnCallerThreadHandler")]
			get {
				// Boolean getter with no parameters. It is the read side of
				// Builder.EnableNetworkOnCallerThread.
				const string __id = "isEnableNetworkOnCallerThread.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily caches the delegate for n_GetMagnesNetworkingFactoryImpl.
		/// </summary>
		static Delegate GetGetMagnesNetworkingFactoryImplHandler ()
		{
			if (cb_getMagnesNetworkingFactoryImpl == null)
				cb_getMagnesNetworkingFactoryImpl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMagnesNetworkingFactoryImpl);
			return cb_getMagnesNetworkingFactoryImpl;
		}

		/// <summary>
		/// Hands Java a new local reference to the factory's Java object, or zero if the property
		/// is null.
		/// </summary>
		static IntPtr n_GetMagnesNetworkingFactoryImpl (IntPtr jnienv, IntPtr native__this)
		{
			global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.MagnesNetworkingFactoryImpl);
		}

		/// <summary>
		/// <para>Retrieve the configurable network factory. This is for certificate pinning configuration</para>
		/// </summary>
		/// <returns>
		/// <para>the current implementation of network factory</para>
		/// </returns>
		/// <java-name>
		/// getMagnesNetworkingFactoryImpl
		/// </java-name>
		public virtual unsafe global::Lib.Android.Paypal.Com.Magnessdk.Network.Base.MagnesNetworkingFactoryImpl? MagnesNetworkingFactoryImpl {
			[global::Android.Runtime.Register ("getMagnesNetworkingFactoryImpl", "()Llib/android/paypal/com/magnessdk/network/base/MagnesNetworkingFactoryImpl;", "GetGetMagnesNetworkingFactoryImplHandler")]
			get {
				// The signature's return type lives in the network.base subpackage, which matches
				// the managed namespace Network.Base.
				const string __id = "getMagnesNetworkingFactoryImpl.()Llib/android/paypal/com/magnessdk/network/base/MagnesNetworkingFactoryImpl;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned factory object, or reuses its existing peer, and takes
					// over the local reference. A null result yields null.
					return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.Network.Base.MagnesNetworkingFactoryImpl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily caches the delegate for n_GetMagnesSource, whose Func returns int.
		/// </summary>
		static Delegate GetGetMagnesSourceHandler ()
		{
			if (cb_getMagnesSource == null)
				cb_getMagnesSource = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMagnesSource);
			return cb_getMagnesSource;
		}

		/// <summary>
		/// Returns the managed MagnesSource value to Java as a primitive int, with no reference to
		/// manage.
		/// </summary>
		static int n_GetMagnesSource (IntPtr jnienv, IntPtr native__this)
		{
			global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MagnesSource;
		}

		/// <summary>
		/// <para>Retrieves the set magnes source</para>
		/// </summary>
		/// <returns>
		/// <para>current set magnes source</para>
		/// </returns>
		/// <java-name>
		/// getMagnesSource
		/// </java-name>
		public virtual unsafe int MagnesSource {
			[global::Android.Runtime.Register ("getMagnesSource", "()I", "GetGetMagnesSourceHandler")]
			get {
				// "()I" means no parameters and an int return. Builder.SetMagnesSource takes a
				// MagnesSource object instead, and how that object becomes this int is decided on
				// the Java side.
				const string __id = "getMagnesSource.()I";
				try {
					// Returns the Java int directly as a managed int.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily caches the delegate for n_GetNotificationToken.
		/// </summary>
		static Delegate GetGetNotificationTokenHandler ()
		{
			if (cb_getNotificationToken == null)
				cb_getNotificationToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNotificationToken);
			return cb_getNotificationToken;
		}

		/// <summary>
		/// Converts the managed NotificationToken into a new local Java string for the caller, or
		/// zero when it is null.
		/// </summary>
		static IntPtr n_GetNotificationToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.NotificationToken);
		}

		/// <summary>
		/// <para>Retrieves the notification token</para>
		/// </summary>
		/// <returns>
		/// <para>current set notification token</para>
		/// </returns>
		/// <java-name>
		/// getNotificationToken
		/// </java-name>
		public virtual unsafe string? NotificationToken {
			[global::Android.Runtime.Register ("getNotificationToken", "()Ljava/lang/String;", "GetGetNotificationTokenHandler")]
			get {
				// String getter with no parameters. It is the read side of
				// Builder.SetNotificationToken.
				const string __id = "getNotificationToken.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Copies the returned Java string and deletes its local reference. A null
					// result gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSettings']"
		[global::Android.Runtime.Register ("lib/android/paypal/com/magnessdk/MagnesSettings$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {


			/// <summary>
			/// Builder wraps the nested Java class MagnesSettings$Builder, where $ is JNI's
			/// separator for nested classes. This class_ref hides the base member and returns that
			/// nested class's handle.
			/// </summary>
			internal static new nint class_ref {
				get => _members.JniPeerType.PeerReference.Handle;
			}

			/// <summary>
			/// The Builder has its own member table keyed by the "$Builder" class name. Method IDs
			/// cached for MagnesSettings do not apply here.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("lib/android/paypal/com/magnessdk/MagnesSettings$Builder", typeof (Builder));

			/// <summary>
			/// Makes the base Java.Lang.Object use the Builder's member table and not the outer
			/// class's table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				get { return _members; }
			}

			/// <summary>
			/// Reports the Builder's Java class handle from its own _members.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Reports Builder as the managed type bound by this member table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java builder handle. The runtime uses it when GetObject meets a
			/// Java builder that has no managed peer, such as the one returned by each setter.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

#pragma warning disable CA1416, CA1418
			/// <summary>
			/// Builder's delegate caches follow the same lazy pattern as the outer class. A suffix
			/// encodes the parameter's JNI type, for example _Z for boolean and _Ljava_lang_String_
			/// for String.
			/// </summary>
			static Delegate? cb_build;
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418
			static Delegate? cb_disableBeacon_Z;
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418
			static Delegate? cb_disableRemoteConfig_Z;
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418
			static Delegate? cb_enableNetworkOnCallerThread_Z;
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418
			static Delegate? cb_setAppGuid_Ljava_lang_String_;
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418
			static Delegate? cb_setHasUserLocationConsent_Z;
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418
			static Delegate? cb_setMagnesEnvironment_Llib_android_paypal_com_magnessdk_Environment_;
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418
			static Delegate? cb_setMagnesNetworkingFactory_Llib_android_paypal_com_magnessdk_network_base_MagnesNetworkingFactoryImpl_;
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418
			static Delegate? cb_setMagnesSource_Llib_android_paypal_com_magnessdk_MagnesSource_;
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418
			static Delegate? cb_setNotificationToken_Ljava_lang_String_;
#pragma warning restore CA1416, CA1418

			/// <summary>
			/// Binds the Java constructor that takes an android.content.Context and returns void.
			/// The empty connector means Java has no managed callback for construction.
			/// </summary>
			[Register (".ctor", "(Landroid/content/Context;)V", "")]
			public unsafe Builder (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base call leaves the handle at zero for an ordinary managed construction. A
				// nonzero handle here means a Java object already backs this peer, so another must
				// not be created.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					// Holds the single constructor argument on the stack. A null context is passed
					// as a zero handle, which Java sees as null.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					// Creates the Java object for the runtime type with this constructor signature
					// and arguments.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
					// Attaches the returned reference to this wrapper and takes it over. The
					// handle has to be set before FinishCreateInstance, which operates on this
					// instance.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Completes creation with the same signature and arguments.
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
				} finally {
					// Keeps the context wrapper reachable until the JNI calls finish. Its handle
					// was copied into __args, so finalizing the wrapper early could release that
					// handle mid-call.
					global::System.GC.KeepAlive (context);
				}
			}

			/// <summary>
			/// Lazily caches the delegate for n_Build.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// This is the Java-to-managed path for build(). It finds the builder's peer without
			/// ownership, calls the virtual Build, and hands the settings back as a new local
			/// reference, which is zero if Build returns null.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSettings.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Llib/android/paypal/com/magnessdk/MagnesSettings;", "GetBuildHandler")]
			public virtual unsafe global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings? Build ()
			{
				// No parameters, and the return type is the outer MagnesSettings class. This is
				// the only Builder method here that does not return a Builder.
				const string __id = "build.()Llib/android/paypal/com/magnessdk/MagnesSettings;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the Java settings object as a MagnesSettings through its protected
					// handle constructor, or reuses an existing peer. A null result yields null.
					return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Lazily caches the delegate for n_DisableBeacon_Z. Its Func takes the extra bool
			/// argument.
			/// </summary>
			static Delegate GetDisableBeacon_ZHandler ()
			{
				if (cb_disableBeacon_Z == null)
					cb_disableBeacon_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_DisableBeacon_Z);
				return cb_disableBeacon_Z;
			}

			/// <summary>
			/// Receives disableBeacon as a plain bool from Java, calls the managed override, and
			/// returns the resulting builder as a new local reference.
			/// </summary>
			static IntPtr n_DisableBeacon_Z (IntPtr jnienv, IntPtr native__this, bool disableBeacon)
			{
				global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.DisableBeacon (disableBeacon));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSettings.Builder']/method[@name='disableBeacon' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("disableBeacon", "(Z)Llib/android/paypal/com/magnessdk/MagnesSettings$Builder;", "GetDisableBeacon_ZHandler")]
			public virtual unsafe global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder? DisableBeacon (bool disableBeacon)
			{
				// "(Z)" marks one boolean parameter. The return type is the nested builder class,
				// which lets the setters be chained.
				const string __id = "disableBeacon.(Z)Llib/android/paypal/com/magnessdk/MagnesSettings$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Packs the bool into a JNI argument value. Primitives need no reference
					// cleanup afterwards.
					__args [0] = new JniArgumentValue (disableBeacon);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the builder returned by Java. Its local reference is taken over by the
					// wrapper.
					return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Lazily caches the delegate for n_DisableRemoteConfig_Z.
			/// </summary>
			static Delegate GetDisableRemoteConfig_ZHandler ()
			{
				if (cb_disableRemoteConfig_Z == null)
					cb_disableRemoteConfig_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_DisableRemoteConfig_Z);
				return cb_disableRemoteConfig_Z;
			}

			/// <summary>
			/// Forwards the boolean to the managed DisableRemoteConfig and returns the builder to
			/// Java as a local reference.
			/// </summary>
			static IntPtr n_DisableRemoteConfig_Z (IntPtr jnienv, IntPtr native__this, bool disableRemoteConfig)
			{
				global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.DisableRemoteConfig (disableRemoteConfig));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSettings.Builder']/method[@name='disableRemoteConfig' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("disableRemoteConfig", "(Z)Llib/android/paypal/com/magnessdk/MagnesSettings$Builder;", "GetDisableRemoteConfig_ZHandler")]
			public virtual unsafe global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder? DisableRemoteConfig (bool disableRemoteConfig)
			{
				const string __id = "disableRemoteConfig.(Z)Llib/android/paypal/com/magnessdk/MagnesSettings$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// One boolean argument on the stack. Its value later comes back through
					// IsDisableRemoteConfig on the built settings.
					__args [0] = new JniArgumentValue (disableRemoteConfig);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Lazily caches the delegate for n_EnableNetworkOnCallerThread_Z.
			/// </summary>
			static Delegate GetEnableNetworkOnCallerThread_ZHandler ()
			{
				if (cb_enableNetworkOnCallerThread_Z == null)
					cb_enableNetworkOnCallerThread_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_EnableNetworkOnCallerThread_Z);
				return cb_enableNetworkOnCallerThread_Z;
			}

			/// <summary>
			/// Forwards networkOnCallerThread to the managed EnableNetworkOnCallerThread and
			/// returns the builder as a new local reference.
			/// </summary>
			static IntPtr n_EnableNetworkOnCallerThread_Z (IntPtr jnienv, IntPtr native__this, bool networkOnCallerThread)
			{
				global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.EnableNetworkOnCallerThread (networkOnCallerThread));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSettings.Builder']/method[@name='enableNetworkOnCallerThread' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("enableNetworkOnCallerThread", "(Z)Llib/android/paypal/com/magnessdk/MagnesSettings$Builder;", "GetEnableNetworkOnCallerThread_ZHandler")]
			public virtual unsafe global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder? EnableNetworkOnCallerThread (bool networkOnCallerThread)
			{
				const string __id = "enableNetworkOnCallerThread.(Z)Llib/android/paypal/com/magnessdk/MagnesSettings$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the flag that IsEnableNetworkOnCallerThread later reports on the
					// built settings.
					__args [0] = new JniArgumentValue (networkOnCallerThread);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Lazily caches the delegate for n_SetAppGuid_Ljava_lang_String_. Its Func takes the
			/// string as a raw handle.
			/// </summary>
			static Delegate GetSetAppGuid_Ljava_lang_String_Handler ()
			{
				if (cb_setAppGuid_Ljava_lang_String_ == null)
					cb_setAppGuid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAppGuid_Ljava_lang_String_);
				return cb_setAppGuid_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the incoming Java string with DoNotTransfer, because the reference belongs
			/// to the Java caller and must not be deleted here. A null string arrives as null.
			/// </summary>
			static IntPtr n_SetAppGuid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appGuid)
			{
				global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? appGuid = JNIEnv.GetString (native_appGuid, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetAppGuid (appGuid));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSettings.Builder']/method[@name='setAppGuid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAppGuid", "(Ljava/lang/String;)Llib/android/paypal/com/magnessdk/MagnesSettings$Builder;", "GetSetAppGuid_Ljava_lang_String_Handler")]
			public virtual unsafe global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder? SetAppGuid (string? appGuid)
			{
				const string __id = "setAppGuid.(Ljava/lang/String;)Llib/android/paypal/com/magnessdk/MagnesSettings$Builder;";
				// Creates a local Java string before the try block so that the finally block can
				// always delete it. A null appGuid becomes zero, which Java sees as null.
				IntPtr native_appGuid = JNIEnv.NewString (appGuid);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_appGuid);
					// The Java method receives the string through its handle and returns a builder
					// reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the string reference whether the call returned or threw. Skipping
					// this would leak a local reference on every call.
					JNIEnv.DeleteLocalRef (native_appGuid);
				}
			}

			/// <summary>
			/// Lazily caches the delegate for n_SetHasUserLocationConsent_Z.
			/// </summary>
			static Delegate GetSetHasUserLocationConsent_ZHandler ()
			{
				if (cb_setHasUserLocationConsent_Z == null)
					cb_setHasUserLocationConsent_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetHasUserLocationConsent_Z);
				return cb_setHasUserLocationConsent_Z;
			}

			/// <summary>
			/// Forwards the consent flag to the managed SetHasUserLocationConsent and returns the
			/// builder to Java.
			/// </summary>
			static IntPtr n_SetHasUserLocationConsent_Z (IntPtr jnienv, IntPtr native__this, bool hasUserLocationConsent)
			{
				global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetHasUserLocationConsent (hasUserLocationConsent));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSettings.Builder']/method[@name='setHasUserLocationConsent' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setHasUserLocationConsent", "(Z)Llib/android/paypal/com/magnessdk/MagnesSettings$Builder;", "GetSetHasUserLocationConsent_ZHandler")]
			public virtual unsafe global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder? SetHasUserLocationConsent (bool hasUserLocationConsent)
			{
				const string __id = "setHasUserLocationConsent.(Z)Llib/android/paypal/com/magnessdk/MagnesSettings$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the consent flag that HasUserLocationConsent later reports on the
					// built settings.
					__args [0] = new JniArgumentValue (hasUserLocationConsent);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Lazily caches the delegate for
			/// n_SetMagnesEnvironment_Llib_android_paypal_com_magnessdk_Environment_.
			/// </summary>
			static Delegate GetSetMagnesEnvironment_Llib_android_paypal_com_magnessdk_Environment_Handler ()
			{
				if (cb_setMagnesEnvironment_Llib_android_paypal_com_magnessdk_Environment_ == null)
					cb_setMagnesEnvironment_Llib_android_paypal_com_magnessdk_Environment_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetMagnesEnvironment_Llib_android_paypal_com_magnessdk_Environment_);
				return cb_setMagnesEnvironment_Llib_android_paypal_com_magnessdk_Environment_;
			}

			/// <summary>
			/// Wraps the incoming Environment handle without taking ownership, calls the managed
			/// override, and returns the builder as a new local reference.
			/// </summary>
			static IntPtr n_SetMagnesEnvironment_Llib_android_paypal_com_magnessdk_Environment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_env)
			{
				global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var env = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.Environment> (native_env, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetMagnesEnvironment (env));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSettings.Builder']/method[@name='setMagnesEnvironment' and count(parameter)=1 and parameter[1][@type='lib.android.paypal.com.magnessdk.Environment']]"
			[Register ("setMagnesEnvironment", "(Llib/android/paypal/com/magnessdk/Environment;)Llib/android/paypal/com/magnessdk/MagnesSettings$Builder;", "GetSetMagnesEnvironment_Llib_android_paypal_com_magnessdk_Environment_Handler")]
			public virtual unsafe global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder? SetMagnesEnvironment (global::Lib.Android.Paypal.Com.Magnessdk.Environment? env)
			{
				const string __id = "setMagnesEnvironment.(Llib/android/paypal/com/magnessdk/Environment;)Llib/android/paypal/com/magnessdk/MagnesSettings$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Casting to Java.Lang.Object exposes the handle passed to Java. A null env
					// becomes zero.
					__args [0] = new JniArgumentValue ((env == null) ? IntPtr.Zero : ((global::Java.Lang.Object) env).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps env alive until the JNI call has used its handle.
					global::System.GC.KeepAlive (env);
				}
			}

			/// <summary>
			/// Both the handler and the callback carry Obsolete, as SetMagnesNetworkingFactory
			/// does, the deprecated method they lead to.
			/// </summary>
			[Obsolete]
			static Delegate GetSetMagnesNetworkingFactory_Llib_android_paypal_com_magnessdk_network_base_MagnesNetworkingFactoryImpl_Handler ()
			{
				if (cb_setMagnesNetworkingFactory_Llib_android_paypal_com_magnessdk_network_base_MagnesNetworkingFactoryImpl_ == null)
					cb_setMagnesNetworkingFactory_Llib_android_paypal_com_magnessdk_network_base_MagnesNetworkingFactoryImpl_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetMagnesNetworkingFactory_Llib_android_paypal_com_magnessdk_network_base_MagnesNetworkingFactoryImpl_);
				return cb_setMagnesNetworkingFactory_Llib_android_paypal_com_magnessdk_network_base_MagnesNetworkingFactoryImpl_;
			}

			/// <summary>
			/// Wraps the incoming factory handle without ownership and forwards it to the managed
			/// SetMagnesNetworkingFactory.
			/// </summary>
			[Obsolete]
			static IntPtr n_SetMagnesNetworkingFactory_Llib_android_paypal_com_magnessdk_network_base_MagnesNetworkingFactoryImpl_ (IntPtr jnienv, IntPtr native__this, IntPtr native_magnesNetworkingFactoryImpl)
			{
				global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var magnesNetworkingFactoryImpl = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.Network.Base.MagnesNetworkingFactoryImpl> (native_magnesNetworkingFactoryImpl, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetMagnesNetworkingFactory (magnesNetworkingFactoryImpl));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSettings.Builder']/method[@name='setMagnesNetworkingFactory' and count(parameter)=1 and parameter[1][@type='lib.android.paypal.com.magnessdk.network.base.MagnesNetworkingFactoryImpl']]"
			[Obsolete ("deprecated")]
			[Register ("setMagnesNetworkingFactory", "(Llib/android/paypal/com/magnessdk/network/base/MagnesNetworkingFactoryImpl;)Llib/android/paypal/com/magnessdk/MagnesSettings$Builder;", "GetSetMagnesNetworkingFactory_Llib_android_paypal_com_magnessdk_network_base_MagnesNetworkingFactoryImpl_Handler")]
			public virtual unsafe global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder? SetMagnesNetworkingFactory (global::Lib.Android.Paypal.Com.Magnessdk.Network.Base.MagnesNetworkingFactoryImpl? magnesNetworkingFactoryImpl)
			{
				const string __id = "setMagnesNetworkingFactory.(Llib/android/paypal/com/magnessdk/network/base/MagnesNetworkingFactoryImpl;)Llib/android/paypal/com/magnessdk/MagnesSettings$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Reads Handle straight from the argument. A null factory is passed as zero.
					__args [0] = new JniArgumentValue ((magnesNetworkingFactoryImpl == null) ? IntPtr.Zero : magnesNetworkingFactoryImpl.Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the factory wrapper alive through the call so that its handle stays
					// valid.
					global::System.GC.KeepAlive (magnesNetworkingFactoryImpl);
				}
			}

			/// <summary>
			/// Lazily caches the delegate for
			/// n_SetMagnesSource_Llib_android_paypal_com_magnessdk_MagnesSource_.
			/// </summary>
			static Delegate GetSetMagnesSource_Llib_android_paypal_com_magnessdk_MagnesSource_Handler ()
			{
				if (cb_setMagnesSource_Llib_android_paypal_com_magnessdk_MagnesSource_ == null)
					cb_setMagnesSource_Llib_android_paypal_com_magnessdk_MagnesSource_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetMagnesSource_Llib_android_paypal_com_magnessdk_MagnesSource_);
				return cb_setMagnesSource_Llib_android_paypal_com_magnessdk_MagnesSource_;
			}

			/// <summary>
			/// Wraps the incoming MagnesSource handle without taking ownership and returns the
			/// builder from the managed SetMagnesSource.
			/// </summary>
			static IntPtr n_SetMagnesSource_Llib_android_paypal_com_magnessdk_MagnesSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sourceFlow)
			{
				global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var sourceFlow = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSource> (native_sourceFlow, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetMagnesSource (sourceFlow));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSettings.Builder']/method[@name='setMagnesSource' and count(parameter)=1 and parameter[1][@type='lib.android.paypal.com.magnessdk.MagnesSource']]"
			[Register ("setMagnesSource", "(Llib/android/paypal/com/magnessdk/MagnesSource;)Llib/android/paypal/com/magnessdk/MagnesSettings$Builder;", "GetSetMagnesSource_Llib_android_paypal_com_magnessdk_MagnesSource_Handler")]
			public virtual unsafe global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder? SetMagnesSource (global::Lib.Android.Paypal.Com.Magnessdk.MagnesSource? sourceFlow)
			{
				const string __id = "setMagnesSource.(Llib/android/paypal/com/magnessdk/MagnesSource;)Llib/android/paypal/com/magnessdk/MagnesSettings$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the MagnesSource object's handle, or zero for null. The settings
					// getter MagnesSource returns an int, not this object.
					__args [0] = new JniArgumentValue ((sourceFlow == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sourceFlow).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps sourceFlow reachable until the JNI call has finished with its handle.
					global::System.GC.KeepAlive (sourceFlow);
				}
			}

			/// <summary>
			/// Lazily caches the delegate for n_SetNotificationToken_Ljava_lang_String_.
			/// </summary>
			static Delegate GetSetNotificationToken_Ljava_lang_String_Handler ()
			{
				if (cb_setNotificationToken_Ljava_lang_String_ == null)
					cb_setNotificationToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetNotificationToken_Ljava_lang_String_);
				return cb_setNotificationToken_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies the caller's Java string without deleting its reference, then forwards it to
			/// the managed SetNotificationToken.
			/// </summary>
			static IntPtr n_SetNotificationToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notificationToken)
			{
				global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder __this = global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? notificationToken = JNIEnv.GetString (native_notificationToken, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetNotificationToken (notificationToken));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSettings.Builder']/method[@name='setNotificationToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setNotificationToken", "(Ljava/lang/String;)Llib/android/paypal/com/magnessdk/MagnesSettings$Builder;", "GetSetNotificationToken_Ljava_lang_String_Handler")]
			public virtual unsafe global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder? SetNotificationToken (string? notificationToken)
			{
				const string __id = "setNotificationToken.(Ljava/lang/String;)Llib/android/paypal/com/magnessdk/MagnesSettings$Builder;";
				// Allocates the local Java string before try, so the finally block always has a
				// handle to delete. A null token gives zero.
				IntPtr native_notificationToken = JNIEnv.NewString (notificationToken);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_notificationToken);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSettings.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the token's local reference whether the Java call succeeded or
					// threw.
					JNIEnv.DeleteLocalRef (native_notificationToken);
				}
			}

		}
	}
}
