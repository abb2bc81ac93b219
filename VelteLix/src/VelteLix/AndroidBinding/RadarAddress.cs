/*
 * Wraps a Java io.radar.sdk.model.RadarAddress so that .NET code can read its string fields, such
 * as the addresses handed to IRadarGeocodeCallback.OnComplete. The internal constructor wraps a
 * Java reference that already exists rather than creating a Java object. Each property getter
 * calls the matching Java getter on that object and turns the Java string it returns into a .NET
 * string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace VelteLix.AndroidBinding {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarAddress']"
	[global::Android.Runtime.Register ("io/radar/sdk/model/RadarAddress", DoNotGenerateAcw=true)]
	public sealed class RadarAddress : global::Java.Lang.Object {
		/// <summary>
		/// Caches the class lookup and method IDs for io/radar/sdk/model/RadarAddress; it is shared
		/// by all instances and used by every getter below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarAddress", typeof (RadarAddress));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		/// <summary>
		/// These tell the Java.Lang.Object base which Java class and which managed type this
		/// binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps javaReference; transfer states whether the wrapper takes over, copies or leaves
		/// the caller's reference.
		/// </summary>
		internal RadarAddress (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe string? AddressLabel {
			[Register ("getAddressLabel", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getAddressLabel.()Ljava/lang/String;";
				// A non-virtual call of getAddressLabel() on this object; null means no arguments.
				// The result is a JNI local reference to a Java string.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference to GetString, which releases it after
				// building the .NET string. The other getters below follow this same two-step
				// pattern.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? City {
			[Register ("getCity", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getCity.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? FormattedAddress {
			[Register ("getFormattedAddress", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getFormattedAddress.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? PlaceLabel {
			[Register ("getPlaceLabel", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getPlaceLabel.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? PostalCode {
			[Register ("getPostalCode", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getPostalCode.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? StateCode {
			[Register ("getStateCode", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getStateCode.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
