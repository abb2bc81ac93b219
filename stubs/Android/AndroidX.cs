// Stand-in for the Xamarin.AndroidX bindings (Fragment, AppCompat, Core, RecyclerView).
// There is no JVM here: a call into Java makes or returns no object, and a read gives the default.
using Android.App;
using Android.Content;
using Android.Runtime;

namespace AndroidX.Fragment.App
{
	[Register ("androidx/fragment/app/Fragment", DoNotGenerateAcw = true)]
	public class Fragment : Java.Lang.Object
	{
		public Fragment (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("androidx/fragment/app/FragmentActivity", DoNotGenerateAcw = true)]
	public class FragmentActivity : Activity
	{
		public FragmentActivity () { }
		protected FragmentActivity (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace AndroidX.AppCompat.App
{
	[Register ("androidx/appcompat/app/AppCompatActivity", DoNotGenerateAcw = true)]
	public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
	{
		public AppCompatActivity () { }
		protected AppCompatActivity (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("androidx/appcompat/app/AppCompatDelegate", DoNotGenerateAcw = true)]
	public abstract class AppCompatDelegate : Java.Lang.Object
	{
		public const int ModeNightNo = 1;

		protected AppCompatDelegate (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		/// <summary>
		/// The setter drops the mode and the getter always gives 0, unlike AndroidX, which keeps
		/// the mode that was set.
		/// </summary>
		public static int DefaultNightMode { get => 0; set { } }
	}
}

namespace AndroidX.AppCompat.Widget
{
	[Register ("androidx/appcompat/widget/AppCompatAutoCompleteTextView", DoNotGenerateAcw = true)]
	public class AppCompatAutoCompleteTextView : Android.Widget.AutoCompleteTextView
	{
		public AppCompatAutoCompleteTextView (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace AndroidX.RecyclerView.Widget
{
	[Register ("androidx/recyclerview/widget/RecyclerView", DoNotGenerateAcw = true)]
	public class RecyclerView : Android.Views.View
	{
		public RecyclerView (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace AndroidX.Core.Content
{
	public static class ContextCompat
	{
		/// <summary>
		/// Returns default(Permission), which is Permission.Granted, so every permission reads as
		/// granted, unlike AndroidX, which checks what the app holds.
		/// </summary>
		public static Android.Content.PM.Permission CheckSelfPermission (Context context, string permission) => default;
	}
}

namespace AndroidX.Core.App
{
	public static class ActivityCompat
	{
		public static bool ShouldShowRequestPermissionRationale (Activity activity, string permission) => false;
		/// <summary>
		/// Shows no dialog and never leads to OnRequestPermissionsResult, unlike AndroidX.
		/// </summary>
		public static void RequestPermissions (Activity activity, string[] permissions, int requestCode) { }
	}

	[Register ("androidx/core/app/NotificationManagerCompat", DoNotGenerateAcw = true)]
	public sealed class NotificationManagerCompat : Java.Lang.Object
	{
		internal NotificationManagerCompat (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		NotificationManagerCompat () { }
		public static NotificationManagerCompat From (Context context) => new ();
		// Before API 33 (this device: Build.VERSION.SdkInt) notifications are on until the user turns them off.
		public bool AreNotificationsEnabled () => true;
	}

	[Register ("androidx/core/app/NotificationCompat", DoNotGenerateAcw = true)]
	public class NotificationCompat : Java.Lang.Object
	{
		public NotificationCompat (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		[Register ("androidx/core/app/NotificationCompat$Builder", DoNotGenerateAcw = true)]
		public class Builder : Java.Lang.Object
		{
			public Builder (Context context) { }
			public Builder (Context context, string channelId) { }
			/// <summary>
			/// Every setter and Build return null, unlike AndroidX, whose setters return the
			/// builder itself, so a second chained call throws NullReferenceException.
			/// </summary>
			public virtual Builder SetContentIntent (PendingIntent intent) => null;
			public virtual Builder SetContentTitle (string title) => null;
			public virtual Builder SetContentText (string text) => null;
			public virtual Builder SetAutoCancel (bool autoCancel) => null;
			public virtual Builder SetStyle (Style style) => null;
			public virtual Builder SetSmallIcon (AndroidX.Core.Graphics.Drawable.IconCompat icon) => null;
			public virtual Builder SetLargeIcon (Android.Graphics.Bitmap icon) => null;
			public virtual Notification Build () => null;
		}

		[Register ("androidx/core/app/NotificationCompat$Style", DoNotGenerateAcw = true)]
		public abstract class Style : Java.Lang.Object
		{
			protected Style () { }
		}

		[Register ("androidx/core/app/NotificationCompat$BigTextStyle", DoNotGenerateAcw = true)]
		public class BigTextStyle : Style
		{
			public BigTextStyle () { }
			public virtual BigTextStyle BigText (string cs) => null;
		}
	}
}

namespace AndroidX.Core.Graphics.Drawable
{
	[Register ("androidx/core/graphics/drawable/IconCompat", DoNotGenerateAcw = true)]
	public class IconCompat : Java.Lang.Object
	{
		public IconCompat (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static IconCompat CreateWithResource (Context context, int resId) => null;
	}
}

namespace AndroidX.Core.View
{
	public static class WindowCompat
	{
		/// <summary>
		/// Returns null, unlike AndroidX, which gives a controller for the window.
		/// </summary>
		public static WindowInsetsControllerCompat GetInsetsController (Android.Views.Window window, Android.Views.View view) => null;
	}

	[Register ("androidx/core/view/WindowInsetsControllerCompat", DoNotGenerateAcw = true)]
	public sealed class WindowInsetsControllerCompat : Java.Lang.Object
	{
		internal WindowInsetsControllerCompat (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public bool AppearanceLightStatusBars { get => false; set { } }
	}
}
