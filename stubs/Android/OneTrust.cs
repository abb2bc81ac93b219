// Stand-in for the OneTrust CMP SDK binding. There is no OneTrust SDK here: its shared instance
// draws nothing; it keeps each request for the preference centre (the context it was asked from).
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
		readonly List<Android.Content.Context> preferenceCenterRequests = new ();

		public static OTSDK SharedInstance { get; } = new ();

		public IReadOnlyList<Android.Content.Context> PreferenceCenterRequests { get { lock (preferenceCenterRequests) return preferenceCenterRequests.ToList (); } }

		public void LoadBanner () { }

		public void LoadPreferenceCenter (Android.Content.Context context, object uiConfig)
		{
			lock (preferenceCenterRequests) preferenceCenterRequests.Add (context);
		}
	}
}
