// Stand-in for Android's app links: a link the device opens (ACTION_VIEW, a tap in the mail or a
// browser) whose scheme and host an activity of the app claims in a verified intent filter
// ([IntentFilter] with ActionView, BROWSABLE and AutoVerify) goes to the app, not the browser.
// As Android does, on the app's main thread: the activity on top gets it as a new intent when its
// launch mode keeps one on top, else a new activity is created with it.
using System.Reflection;
using Android.App;
using Android.Content.PM;
using Microsoft.Maui.ApplicationModel;

namespace Android.Content
{
	static class AppLinks
	{
		internal static bool TryOpen (Uri link)
		{
			var activityType = Android.App.Application.Context?.GetType ().Assembly.GetTypes ()
				.FirstOrDefault (type => type.GetCustomAttributes<IntentFilterAttribute> ().Any (filter => Takes (filter, link)));
			if (activityType == null || Microsoft.Maui.Controls.Application.Current is not { } app)
				return false;
			var intent = new Intent (Intent.ActionView, Android.Net.Uri.Parse (link.OriginalString));
			app.Dispatcher.Dispatch (() => Deliver (activityType, intent));
			return true;
		}

		static bool Takes (IntentFilterAttribute filter, Uri link) =>
			filter.AutoVerify
			&& filter.Actions.Contains (Intent.ActionView)
			&& filter.Categories?.Contains (Intent.CategoryBrowsable) == true
			&& (filter.DataSchemes ?? [filter.DataScheme]).Contains (link.Scheme, StringComparer.OrdinalIgnoreCase)
			&& string.Equals (filter.DataHost, link.Host, StringComparison.OrdinalIgnoreCase);

		static void Deliver (Type activityType, Intent intent)
		{
			var top = Platform.CurrentActivity;
			if (top?.GetType () == activityType && activityType.GetCustomAttribute<ActivityAttribute> ()?.LaunchMode is LaunchMode.SingleTop or LaunchMode.SingleTask or LaunchMode.SingleInstance)
			{
				Invoke (top, "OnNewIntent", intent);
				return;
			}
			var activity = (Activity) Activator.CreateInstance (activityType);
			activity.Intent = intent;
			Invoke (activity, "OnCreate", new object[] { null });
		}

		static void Invoke (Activity activity, string callback, params object[] arguments) =>
			activity.GetType ().GetMethod (callback, BindingFlags.NonPublic | BindingFlags.Instance).Invoke (activity, arguments);
	}
}
