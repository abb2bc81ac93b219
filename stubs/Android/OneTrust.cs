// Stand-in for the OneTrust CMP SDK binding. There is no OneTrust SDK here: it has no shared instance.
namespace OneTrust
{
	public class OneTrustEvent
	{
		public enum EventNamesEnum { ON_CONSENT_CHANGED_LI, ON_DISPLAY_FINISHED, ON_GROUP_TREE_UPDATE }
	}

	public class OneTrustEventArgs : EventArgs
	{
		public OneTrustEvent.EventNamesEnum eventName { get; set; }
	}
}

namespace OneTrust.CMPSDK
{
	public class OTSDK
	{
		public static OTSDK SharedInstance => null;
		public void LoadBanner () { }
		public void LoadPreferenceCenter (Android.Content.Context context, object uiConfig) { }
	}
}
