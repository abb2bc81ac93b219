// Stand-in for MAUI's Android-only glue (Microsoft.Maui.MauiApplication, MauiAppCompatActivity and
// Platform.CurrentActivity/AppContext/WaitForActivityAsync), which plain net10.0 MAUI leaves out.
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.App;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;

namespace Microsoft.Maui
{
	public abstract class MauiApplication : Android.App.Application, IPlatformApplication
	{
		protected MauiApplication (IntPtr handle, JniHandleOwnership ownership) : base (handle, ownership)
		{
			Current = this;
		}

		public static MauiApplication Current { get; private set; }

		public IServiceProvider Services { get; protected set; }

		public IApplication Application { get; protected set; }

		protected abstract MauiApp CreateMauiApp ();

		// As on Android: the device's Essentials are in place, then the app is built, its services
		// kept, the IApplication (the App) resolved and given its handler, which holds the app's context.
		public override void OnCreate ()
		{
			DevicePart.Install ();
			var mauiApp = CreateMauiApp ();
			Services = mauiApp.Services;
			IPlatformApplication.Current = this;
			Application = Services.GetRequiredService<IApplication> ();
			var handler = new ApplicationPart ();
			handler.SetMauiContext (new MauiContext (Services));
			Application.Handler = handler;
			base.OnCreate ();
		}

		sealed class ApplicationPart () : Handlers.ElementHandler<IApplication, Android.App.Application> (new PropertyMapper<IApplication> ())
		{
			protected override Android.App.Application CreatePlatformElement () => Current;
		}
	}

	public class MauiAppCompatActivity : AppCompatActivity
	{
		protected override void OnCreate (Bundle savedInstanceState)
		{
			ApplicationModel.AndroidPlatform.OnActivityCreated (this);
			base.OnCreate (savedInstanceState);
		}
	}
}

namespace Microsoft.Maui.ApplicationModel
{
	public static class AndroidPlatform
	{
		static Activity currentActivity;
		static TaskCompletionSource<Activity> activityWaiter = new (TaskCreationOptions.RunContinuationsAsynchronously);

		internal static void OnActivityCreated (Activity activity)
		{
			currentActivity = activity;
			activityWaiter.TrySetResult (activity);
		}

		extension (Platform)
		{
			public static Activity CurrentActivity => currentActivity;

			public static Context AppContext => Android.App.Application.Context;

			public static Task<Activity> WaitForActivityAsync (CancellationToken cancelToken = default) =>
				currentActivity != null ? Task.FromResult (currentActivity) : activityWaiter.Task.WaitAsync (cancelToken);
		}
	}
}
