/*
 * Wraps a Java place object so .NET code can build one, read its fields and convert it to and from
 * JSON, with its methods and properties forwarding to the Java instance through JNI. One static
 * peer-member table, keyed by the Java class name, resolves and caches each Java method from a
 * "name.signature" string, and both the instance and the static calls go through it. Arguments
 * become JNI values whose local references are released in finally blocks. Results come back as
 * local references that the wrapping helpers take over, so callers get plain .NET strings, arrays
 * and wrapper objects.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace VelteLix.AndroidBinding {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarPlace']"
	[global::Android.Runtime.RegisterAttribute ("io/radar/sdk/model/RadarPlace", DoNotGenerateAcw=true)]
	public sealed unsafe partial class RadarPlace : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI class handle taken from the shared peer-member table. The new modifier hides the
		/// base type's class_ref, so code inside this type gets this Java class rather than the
		/// base one.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this type's member table, so operations inherited from
		/// the base resolve their methods against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle the base object uses to recognise this exact binding. It is read from
		/// _members, so it describes the same class as ThresholdType below.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with the class handle above; both come from the one member table, so
		/// they cannot drift apart.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer tells the base whether this wrapper
		/// now owns the reference; GetObject and GetArray reach this path when they turn a returned
		/// Java place into a .NET one.
		/// </summary>
		internal RadarPlace (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}



		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarPlace']/constructor[@name='RadarPlace' and count(parameter)=7 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String[]'] and parameter[4][@type='io.radar.sdk.model.RadarChain'] and parameter[5][@type='io.radar.sdk.model.RadarCoordinate'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='org.json.JSONObject']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;Lio/radar/sdk/model/RadarChain;Lio/radar/sdk/model/RadarCoordinate;Ljava/lang/String;Lorg/json/JSONObject;)V", "")]
		public unsafe RadarPlace (string? _id, string? name, string?[]? categories, global::VelteLix.AndroidBinding.RadarChain? chain, global::VelteLix.AndroidBinding.RadarCoordinate? location, string? group, global::Org.Json.JSONObject? metadata) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passed a zero handle, so a non-zero Handle here means a Java instance
			// is already bound to this peer; building another would leave two Java objects behind
			// one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// The two strings, the group string and the categories array are copied into new JNI
			// local references that this constructor owns. It must release them in the finally
			// block, even when construction throws.
			IntPtr native__id = global::Android.Runtime.JNIEnv.NewString (_id);
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			// NewArray builds a separate Java String array holding the managed elements; the array
			// reference is released, after a copy-back, only when categories was non-null.
			IntPtr native_categories = global::Android.Runtime.JNIEnv.NewArray (categories);
			IntPtr native_group = global::Android.Runtime.JNIEnv.NewString (group);
			try {
				// Seven slots, filled in the exact order of the Java constructor's parameters.
				// Swapping two would hand a value to the wrong parameter or give JNI a value of
				// the wrong type.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (native__id);
				__args [1] = new JniArgumentValue (native_name);
				__args [2] = new JniArgumentValue (native_categories);
				// Wrapper arguments travel as their existing Java handle, or a zero handle for
				// null, so no new reference is made and nothing needs freeing for them.
				__args [3] = new JniArgumentValue ((chain == null) ? IntPtr.Zero : ((global::Java.Lang.Object) chain).Handle);
				__args [4] = new JniArgumentValue ((location == null) ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
				__args [5] = new JniArgumentValue (native_group);
				__args [6] = new JniArgumentValue ((metadata == null) ? IntPtr.Zero : ((global::Java.Lang.Object) metadata).Handle);
				// Construction runs in three steps, Start, SetHandle and Finish, all with the same
				// signature and argument block. The handle must be attached before Finish so the
				// Java object is already tied to this wrapper when construction completes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;Lio/radar/sdk/model/RadarChain;Lio/radar/sdk/model/RadarCoordinate;Ljava/lang/String;Lorg/json/JSONObject;)V", this.GetType (), __args);
				// TransferLocalRef makes the wrapper take over the local reference that Start
				// returned, so it is not deleted in the finally block.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;Lio/radar/sdk/model/RadarChain;Lio/radar/sdk/model/RadarCoordinate;Ljava/lang/String;Lorg/json/JSONObject;)V", this, __args);
			} finally {
				// Local references are a limited per-frame resource, so each one made above is
				// deleted here whether or not the constructor succeeded.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native__id);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				// CopyArray writes the Java array's elements back into the managed categories
				// array before its local reference is dropped. A null categories array skips both
				// steps.
				if (categories != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_categories, categories);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_categories);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_group);
				// KeepAlive holds the managed wrappers reachable until after the JNI call. Only
				// their raw handles were passed, and collecting a wrapper early could release the
				// Java object those handles name.
				global::System.GC.KeepAlive (categories);
				global::System.GC.KeepAlive (chain);
				global::System.GC.KeepAlive (location);
				global::System.GC.KeepAlive (metadata);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarPlace']/method[@name='getChain' and count(parameter)=0]"
		public global::VelteLix.AndroidBinding.RadarChain? Chain {
			[global::Android.Runtime.RegisterAttribute ("getChain", "()Lio/radar/sdk/model/RadarChain;", "")]
			get {
				const string __id = "getChain.()Lio/radar/sdk/model/RadarChain;";
				// This is a nonvirtual call, so getChain runs as declared on this Java class and
				// bypasses any override in a Java subclass. The null argument pointer means the
				// method takes no parameters.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject takes ownership of the returned local reference and gives back a
				// RadarChain wrapper for it.
				return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarChain> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarPlace']/method[@name='getGroup' and count(parameter)=0]"
		public string? Group {
			[global::Android.Runtime.RegisterAttribute ("getGroup", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getGroup.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString turns the returned Java string into a .NET string and frees the local
				// reference it was handed.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarPlace']/method[@name='getLocation' and count(parameter)=0]"
		public global::VelteLix.AndroidBinding.RadarCoordinate? Location {
			[global::Android.Runtime.RegisterAttribute ("getLocation", "()Lio/radar/sdk/model/RadarCoordinate;", "")]
			get {
				const string __id = "getLocation.()Lio/radar/sdk/model/RadarCoordinate;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The same ownership transfer as Chain, here for the coordinate wrapper.
				return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarCoordinate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarPlace']/method[@name='getMetadata' and count(parameter)=0]"
		public global::Org.Json.JSONObject? Metadata {
			[global::Android.Runtime.RegisterAttribute ("getMetadata", "()Lorg/json/JSONObject;", "")]
			get {
				const string __id = "getMetadata.()Lorg/json/JSONObject;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarPlace']/method[@name='getName' and count(parameter)=0]"
		public string? Name {
			[global::Android.Runtime.RegisterAttribute ("getName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarPlace']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONArray']]"
		[global::Android.Runtime.RegisterAttribute ("fromJson", "(Lorg/json/JSONArray;)[Lio/radar/sdk/model/RadarPlace;", "")]
		public static unsafe global::VelteLix.AndroidBinding.RadarPlace []? FromJson (global::Org.Json.JSONArray? arr)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((arr == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arr).Handle);
				// A static call on the class itself, so no instance is involved; the JSON array's
				// handle is the only argument.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONArray;)[Lio/radar/sdk/model/RadarPlace;", __args);
				// GetArray returns a plain Array, hence the cast. Each Java element becomes a
				// RadarPlace wrapper, and the returned array reference is freed through the
				// transfer flag.
				return (global::VelteLix.AndroidBinding.RadarPlace?[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::VelteLix.AndroidBinding.RadarPlace));
			} finally {
				global::System.GC.KeepAlive (arr);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarPlace']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.RegisterAttribute ("fromJson", "(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarPlace;", "")]
		public static unsafe global::VelteLix.AndroidBinding.RadarPlace? FromJson (global::Org.Json.JSONObject? obj)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarPlace;", __args);
				// The single-object overload follows the same route but wraps one returned place
				// instead of an array.
				return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarPlace> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (obj);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarPlace']/method[@name='getCategories' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("getCategories", "()[Ljava/lang/String;", "")]
		public unsafe string?[]? GetCategories ()
		{
			const string __id = "getCategories.()[Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// GetArray converts the returned Java String array into string[] and frees its local
			// reference.
			return (string?[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarPlace']/method[@name='get_id' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("get_id", "()Ljava/lang/String;", "")]
		public unsafe string? Get_id ()
		{
			const string __id = "get_id.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarPlace']/method[@name='hasCategory' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("hasCategory", "(Ljava/lang/String;)Z", "")]
		public unsafe bool HasCategory (string? category)
		{
			// The query string becomes a local reference owned by this method and deleted in
			// finally, even if the Java call throws.
			IntPtr native_category = global::Android.Runtime.JNIEnv.NewString (category);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_category);
				const string __id = "hasCategory.(Ljava/lang/String;)Z";
				// The Java boolean result is returned as is, so no reference is created for it and
				// nothing needs freeing.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_category);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarPlace']/method[@name='isChain' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("isChain", "(Ljava/lang/String;)Z", "")]
		public unsafe bool IsChain (string? slug)
		{
			// Same pattern as HasCategory: the slug travels as a temporary local reference and the
			// Java boolean comes back unchanged.
			IntPtr native_slug = global::Android.Runtime.JNIEnv.NewString (slug);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_slug);
				const string __id = "isChain.(Ljava/lang/String;)Z";
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_slug);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarPlace']/method[@name='toJson' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("toJson", "()Lorg/json/JSONObject;", "")]
		public unsafe global::Org.Json.JSONObject? ToJson ()
		{
			const string __id = "toJson.()Lorg/json/JSONObject;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarPlace']/method[@name='toJson' and count(parameter)=1 and parameter[1][@type='io.radar.sdk.model.RadarPlace[]']]"
		[global::Android.Runtime.RegisterAttribute ("toJson", "([Lio/radar/sdk/model/RadarPlace;)Lorg/json/JSONArray;", "")]
		public static unsafe global::Org.Json.JSONArray? ToJson (global::VelteLix.AndroidBinding.RadarPlace?[]? places)
		{
			// The static overload packs the managed places into one Java array of their handles,
			// calls the Java method and wraps the JSON array it returns.
			IntPtr native_places = global::Android.Runtime.JNIEnv.NewArray (places);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_places);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJson.([Lio/radar/sdk/model/RadarPlace;)Lorg/json/JSONArray;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The copy-back into places and the release of the array reference run only for a
				// non-null input.
				if (places != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_places, places);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_places);
				}
				global::System.GC.KeepAlive (places);
			}
		}

		/// <summary>
		/// Built once per type. Every "name.signature" key used above is resolved against this Java
		/// class name, so each key must match a Java declaration exactly or the lookup fails at run
		/// time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarPlace", typeof (RadarPlace));
	}
}
