/*
 * Holds an analytics value with an optional Android-specific variant and an event type; every
 * constructor chains to the parameterless one, which asks ServicesProvider for the device-info
 * provider to learn whether the app runs on Android.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Analytics
{
	public class AnalyticsBaseValue
	{
		protected bool IsAndroid { get; set; }

		protected Platform.IDeviceInfoProvider DeviceInfo { get; set; }

		public AnalyticsBaseValue()
		{
			DeviceInfo = Client.Services.Providers.ServicesProvider.GetProvider<Platform.IDeviceInfoProvider>();
			IsAndroid = DeviceInfo.IsAndroid;
		}

		public string Value { get; private set; }

		public string AndroidValue { get; private set; }

		public AnalyticsEventType EventType { get; set; }

		protected AnalyticsBaseValue(string value) : this()
		{
			this.Value = value;
		}

		protected AnalyticsBaseValue(string value, AnalyticsEventType eventType) : this()
		{
			this.Value = value;
			this.EventType = eventType;
		}

		protected AnalyticsBaseValue(string iOSvalue, string androidValue, AnalyticsEventType eventType) : this(iOSvalue, eventType)
		{
			this.AndroidValue = androidValue;
		}

		public override string ToString()
		{
			// On Android with AndroidValue "b" and Value "a" this gives "b"; on Android with an
			// empty AndroidValue, or on any other platform, it gives "a".
			return IsAndroid && !string.IsNullOrEmpty(AndroidValue) ? AndroidValue : Value;
		}
	}
}
