/*
 * Wraps a Java object of class com/braintreepayments/api/BinData so .NET code can read its string
 * properties, create an instance, build one from a JSONObject and write it to an Android Parcel.
 * Each property getter and method finds the Java method through the shared static _members table,
 * calls it over JNI and turns the returned local reference into a .NET string or object. Every
 * overridable member also has a cached delegate and an n_ callback. When Java calls that method on
 * a managed subclass, the callback looks up the managed peer and runs the .NET override. Two
 * constructors exist: a public one that creates a new Java object, and a protected one that wraps
 * a handle that already exists.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BinData']"
	[global::Android.Runtime.Register("com/braintreepayments/api/BinData", DoNotGenerateAcw=true)]
	public partial class BinData : global::Java.Lang.Object, global::Android.OS.IParcelable {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BinData']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:Mark members as static", Justification = "Some Java.Interop generated members cannot be marked as static.")]
		public static global::Android.OS.IParcelableCreator Creator {
			// Reads the static CREATOR field on every access. TransferLocalRef hands the local
			// reference from the field read to the wrapper, which then owns and releases it, so
			// the caller gets the Java creator and not a .NET copy.
			get {
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator>(_members.StaticFields.GetObjectValue("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BinData']/field[@name='BIN_DATA_KEY']"
		[Register ("BIN_DATA_KEY")]
		public const string BinDataKey = (string) "binData";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BinData']/field[@name='NO']"
		[Register ("NO")]
		public const string No = (string) "No";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BinData']/field[@name='UNKNOWN']"
		[Register ("UNKNOWN")]
		public const string Unknown = (string) "Unknown";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BinData']/field[@name='YES']"
		[Register ("YES")]
		public const string Yes = (string) "Yes";

		/// <summary>
		/// Stays null until the runtime first asks for the getCommercial handler, then holds that
		/// one delegate for all later registrations.
		/// </summary>
		static Delegate? cb_getCommercial;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Commercial names this method. The runtime calls it when it
		/// binds the Java getCommercial of a managed subclass to n_GetCommercial. The delegate is
		/// built on the first call and reused afterwards.
		/// </summary>
		static Delegate GetGetCommercialHandler ()
		{
			if (cb_getCommercial is null)
				cb_getCommercial = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCommercial);
			return cb_getCommercial;
		}

		/// <summary>
		/// Java calls into this when it invokes getCommercial on an object backed by managed code.
		/// DoNotTransfer leaves native__this owned by the JNI caller. The Commercial property is
		/// virtual, so any .NET override runs, and its string goes back to Java as a new Java
		/// string.
		/// </summary>
		static IntPtr n_GetCommercial (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.BinData __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BinData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Commercial);
		}
#pragma warning restore 0169

		/// <summary>
		/// StringDef limits the values to the Yes, No and Unknown constants declared above, as a
		/// hint only; the getter itself does not check what Java returns.
		/// </summary>
		public virtual unsafe string? Commercial {
			[global::Android.Runtime.StringDef (Type = "Com.Braintreepayments.Api.BinData", Fields = new [] { "Yes", "No", "Unknown" })]
			[Register ("getCommercial", "()Ljava/lang/String;", "GetGetCommercialHandler")]
			get {
				// The id is the Java method name joined to its JNI signature: no arguments,
				// returning java.lang.String. _members uses it to look up and cache the method ID.
				const string __id = "getCommercial.()Ljava/lang/String;";

				// For a managed subclass the virtual-call helper calls the Java BinData
				// implementation non-virtually. A base.Commercial call from an override therefore
				// reaches Java and does not loop back into the override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString release the local reference once it has copied
				// the characters. A null Java return becomes a null .NET string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the getCountryOfIssuance callback delegate, filled on first use like
		/// cb_getCommercial.
		/// </summary>
		static Delegate? cb_getCountryOfIssuance;
#pragma warning disable 0169
		static Delegate GetGetCountryOfIssuanceHandler ()
		{
			if (cb_getCountryOfIssuance is null)
				cb_getCountryOfIssuance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCountryOfIssuance);
			return cb_getCountryOfIssuance;
		}

		/// <summary>
		/// Routes a Java getCountryOfIssuance call back to CountryOfIssuance on the managed peer.
		/// </summary>
		static IntPtr n_GetCountryOfIssuance (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.BinData __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BinData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.CountryOfIssuance);
		}
#pragma warning restore 0169

		/// <summary>
		/// Has no StringDef, so it may be any string the Java getter returns, including null.
		/// </summary>
		public virtual unsafe string? CountryOfIssuance {
			[Register ("getCountryOfIssuance", "()Ljava/lang/String;", "GetGetCountryOfIssuanceHandler")]
			get {
				const string __id = "getCountryOfIssuance.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the getDebit callback delegate.
		/// </summary>
		static Delegate? cb_getDebit;
#pragma warning disable 0169
		static Delegate GetGetDebitHandler ()
		{
			if (cb_getDebit is null)
				cb_getDebit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDebit);
			return cb_getDebit;
		}

		static IntPtr n_GetDebit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.BinData __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BinData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Debit);
		}
#pragma warning restore 0169

		/// <summary>
		/// Limited to the Yes, No and Unknown constants, like Commercial.
		/// </summary>
		public virtual unsafe string? Debit {
			[global::Android.Runtime.StringDef (Type = "Com.Braintreepayments.Api.BinData", Fields = new [] { "Yes", "No", "Unknown" })]
			[Register ("getDebit", "()Ljava/lang/String;", "GetGetDebitHandler")]
			get {
				const string __id = "getDebit.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the getDurbinRegulated callback delegate.
		/// </summary>
		static Delegate? cb_getDurbinRegulated;
#pragma warning disable 0169
		static Delegate GetGetDurbinRegulatedHandler ()
		{
			if (cb_getDurbinRegulated is null)
				cb_getDurbinRegulated = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDurbinRegulated);
			return cb_getDurbinRegulated;
		}

		static IntPtr n_GetDurbinRegulated (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.BinData __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BinData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.DurbinRegulated);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same three-value hint as Debit. The getter only forwards whatever string the Java side
		/// holds.
		/// </summary>
		public virtual unsafe string? DurbinRegulated {
			[global::Android.Runtime.StringDef (Type = "Com.Braintreepayments.Api.BinData", Fields = new [] { "Yes", "No", "Unknown" })]
			[Register ("getDurbinRegulated", "()Ljava/lang/String;", "GetGetDurbinRegulatedHandler")]
			get {
				const string __id = "getDurbinRegulated.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the getHealthcare callback delegate.
		/// </summary>
		static Delegate? cb_getHealthcare;
#pragma warning disable 0169
		static Delegate GetGetHealthcareHandler ()
		{
			if (cb_getHealthcare is null)
				cb_getHealthcare = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHealthcare);
			return cb_getHealthcare;
		}

		static IntPtr n_GetHealthcare (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.BinData __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BinData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Healthcare);
		}
#pragma warning restore 0169

		public virtual unsafe string? Healthcare {
			[global::Android.Runtime.StringDef (Type = "Com.Braintreepayments.Api.BinData", Fields = new [] { "Yes", "No", "Unknown" })]
			[Register ("getHealthcare", "()Ljava/lang/String;", "GetGetHealthcareHandler")]
			get {
				const string __id = "getHealthcare.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the getIssuingBank callback delegate.
		/// </summary>
		static Delegate? cb_getIssuingBank;
#pragma warning disable 0169
		static Delegate GetGetIssuingBankHandler ()
		{
			if (cb_getIssuingBank is null)
				cb_getIssuingBank = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIssuingBank);
			return cb_getIssuingBank;
		}

		static IntPtr n_GetIssuingBank (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.BinData __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BinData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.IssuingBank);
		}
#pragma warning restore 0169

		/// <summary>
		/// Has no StringDef and returns whatever text the Java getter supplies.
		/// </summary>
		public virtual unsafe string? IssuingBank {
			[Register ("getIssuingBank", "()Ljava/lang/String;", "GetGetIssuingBankHandler")]
			get {
				const string __id = "getIssuingBank.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the getPayroll callback delegate.
		/// </summary>
		static Delegate? cb_getPayroll;
#pragma warning disable 0169
		static Delegate GetGetPayrollHandler ()
		{
			if (cb_getPayroll is null)
				cb_getPayroll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPayroll);
			return cb_getPayroll;
		}

		static IntPtr n_GetPayroll (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.BinData __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BinData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Payroll);
		}
#pragma warning restore 0169

		public virtual unsafe string? Payroll {
			[global::Android.Runtime.StringDef (Type = "Com.Braintreepayments.Api.BinData", Fields = new [] { "Yes", "No", "Unknown" })]
			[Register ("getPayroll", "()Ljava/lang/String;", "GetGetPayrollHandler")]
			get {
				const string __id = "getPayroll.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the getPrepaid callback delegate.
		/// </summary>
		static Delegate? cb_getPrepaid;
#pragma warning disable 0169
		static Delegate GetGetPrepaidHandler ()
		{
			if (cb_getPrepaid is null)
				cb_getPrepaid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPrepaid);
			return cb_getPrepaid;
		}

		static IntPtr n_GetPrepaid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.BinData __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BinData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Prepaid);
		}
#pragma warning restore 0169

		public virtual unsafe string? Prepaid {
			[global::Android.Runtime.StringDef (Type = "Com.Braintreepayments.Api.BinData", Fields = new [] { "Yes", "No", "Unknown" })]
			[Register ("getPrepaid", "()Ljava/lang/String;", "GetGetPrepaidHandler")]
			get {
				const string __id = "getPrepaid.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the getProductId callback delegate.
		/// </summary>
		static Delegate? cb_getProductId;
#pragma warning disable 0169
		static Delegate GetGetProductIdHandler ()
		{
			if (cb_getProductId is null)
				cb_getProductId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProductId);
			return cb_getProductId;
		}

		static IntPtr n_GetProductId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.BinData __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BinData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ProductId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Has no StringDef, so the value is not limited to Yes, No or Unknown.
		/// </summary>
		public virtual unsafe string? ProductId {
			[Register ("getProductId", "()Ljava/lang/String;", "GetGetProductIdHandler")]
			get {
				const string __id = "getProductId.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BinData']/constructor[@name='BinData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BinData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the Java side created this object first and is now
			// building the managed peer. Returning here stops a second Java object from being
			// created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// StartCreateInstance uses GetType(), so a managed subclass gets its own Java type and
			// not plain BinData. The returned reference is a local reference.
			JniObjectReference proxy = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be attached before FinishCreateInstance runs the Java constructor,
			// so that callbacks made during construction can find this managed peer.
			SetHandle (proxy.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cache for the describeContents callback delegate, which returns int and so uses the PP_I
		/// marshal type.
		/// </summary>
		static Delegate? cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents is null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
			return cb_describeContents;
		}

		/// <summary>
		/// Lets Java reach an overridden DescribeContents on a managed subclass and returns its int
		/// unchanged.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.BinData __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BinData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DescribeContents ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BinData']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			// The signature "()I" takes no arguments and returns a Java int, so the Int32 invoke
			// helper is used and no reference needs converting.
			const string __id = "describeContents.()I";

			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BinData']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("fromJson", "(Lorg/json/JSONObject;)Lcom/braintreepayments/api/BinData;", "")]
		protected static unsafe global::Com.Braintreepayments.Api.BinData? FromJson (global::Org.Json.JSONObject? json)
		{
			// The method is static, so it goes through StaticMethods and not through an instance.
			// The signature takes one JSONObject and returns a BinData.
			const string __id = "fromJson.(Lorg/json/JSONObject;)Lcom/braintreepayments/api/BinData;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null json is passed to Java as a null reference; what the Java method does
				// with it is up to that method.
				__args [0] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject takes over the returned local reference and reuses or creates a
				// managed BinData for it. A null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BinData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the json wrapper alive until the JNI call has finished with its handle, so
				// that a collection in the middle of the call cannot release the reference.
				GC.KeepAlive (json);
			}
		}

		/// <summary>
		/// Cache for the writeToParcel callback delegate, whose marshal type takes an object and an
		/// int and returns nothing.
		/// </summary>
		static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I is null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// DoNotTransfer is used for both references because the JNI caller still owns them. The
		/// raw int is cast straight to ParcelableWriteFlags, so flag bits the enum does not name
		/// are kept as they are.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_i)
		{
			global::Com.Braintreepayments.Api.BinData __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BinData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Parcel? dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.ParcelableWriteFlags i = (global::Android.OS.ParcelableWriteFlags) native_i;
			__this.WriteToParcel (dest, i);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BinData']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel? dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags i)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				// The argument slots must follow the Java signature order, the Parcel first and
				// the int flags second; swapping them would give Java wrongly typed arguments.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue ((int) i);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Parcel wrapper and its handle alive across the JNI call, in the same
				// way as json in FromJson.
				GC.KeepAlive (dest);
			}
		}

		/// <summary>
		/// The JNI class reference held by _members for com/braintreepayments/api/BinData, shared
		/// by every instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// One table per class keyed by the Java class name. All method lookups and invocations in
		/// this type go through it, and its IDs are cached after first use.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1802:Use literals where appropriate", Justification = "Converting static field to const would break API compatibility.")]
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/BinData", typeof (global::Com.Braintreepayments.Api.BinData));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// GetObject uses this to wrap a Java reference that already exists. The transfer value
		/// decides whether the wrapper takes over the reference or leaves it with the caller, and
		/// no new Java object is created.
		/// </summary>
		protected BinData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
