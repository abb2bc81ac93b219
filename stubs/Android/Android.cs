// Stand-in for Mono.Android's Android.* peers (App, Content, OS, Provider, Util, Locations, Net, Views, Widget, Graphics, ...).
// There is no device and no JVM here: a call into Java makes or returns no object, and a read gives the default.
using Android.Runtime;

namespace Android
{
	public static class Manifest
	{
		public static class Permission
		{
			public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
			public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
			public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
		}
	}
}

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract class Context : Java.Lang.Object
	{
		public const string NotificationService = "notification";
		public const string UserService = "user";

		protected Context () { }
		protected Context (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public virtual Context ApplicationContext => null;
		public virtual Res.AssetManager Assets => null;
		public virtual Res.Resources Resources => null;
		// The device has one package installed: the app (see Microsoft.Maui.DevicePart).
		public virtual PM.PackageManager PackageManager => Microsoft.Maui.DevicePart.Packages;
		public virtual string PackageName => Microsoft.Maui.DevicePart.Packages.Name;
		public virtual ContentResolver ContentResolver => null;
		public virtual Java.Lang.Object GetSystemService (string name) => null;
		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter) => null;
		public virtual Java.IO.File CacheDir => null;
		// The device's storage: kept in a file (see Microsoft.Maui.DevicePart).
		public virtual ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode) => Microsoft.Maui.DevicePart.SharedPreferences (name);
		/// <summary>
		/// StartActivity starts nothing and raises no error; Android throws
		/// ActivityNotFoundException when no activity handles the intent.
		/// </summary>
		public virtual void StartActivity (Intent intent) { }
	}

	[Register ("android/content/ContextWrapper", DoNotGenerateAcw = true)]
	public class ContextWrapper : Context
	{
		public ContextWrapper () { }
		protected ContextWrapper (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	public enum FileCreationMode { Private = 0 }

	[Register ("android/content/SharedPreferences", "", "Android.Content.ISharedPreferencesInvoker")]
	public interface ISharedPreferences : IJavaObject
	{
		string GetString (string key, string defValue);
		ISharedPreferencesEditor Edit ();
	}

	[Register ("android/content/SharedPreferences$Editor", "", "Android.Content.ISharedPreferencesEditorInvoker")]
	public interface ISharedPreferencesEditor : IJavaObject
	{
		ISharedPreferencesEditor PutString (string key, string value);
		void Apply ();
	}

	[Register ("android/content/ContentResolver", DoNotGenerateAcw = true)]
	public abstract class ContentResolver : Java.Lang.Object
	{
		protected ContentResolver (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		protected BroadcastReceiver (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("android/content/IntentFilter", DoNotGenerateAcw = true)]
	public class IntentFilter : Java.Lang.Object
	{
		public IntentFilter (string action) { }
	}

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionBatteryChanged = "android.intent.action.BATTERY_CHANGED";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";

		public Intent (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public Intent (string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent (Context packageContext, Type type) { }

		public virtual string Action { get; set; }
		public virtual Android.Net.Uri Data { get; }

		/// <summary>
		/// The default passed in is ignored and every name reads 0, where Android gives the default
		/// for an extra the intent lacks, so GetIntExtra ("level", -1) reads 0, not -1.
		/// </summary>
		public virtual int GetIntExtra (string name, int defaultValue) => 0;
		/// <summary>
		/// AddFlags, SetFlags, SetData and PutExtra store nothing and return null, while Android's
		/// return the same Intent; a chained call such as intent.AddFlags (f).PutExtra (k, v)
		/// therefore throws NullReferenceException here, and SetData leaves Data unchanged.
		/// </summary>
		public virtual Intent AddFlags (ActivityFlags flags) => null;
		public virtual Intent SetFlags (ActivityFlags flags) => null;
		public virtual Intent SetData (Android.Net.Uri data) => null;
		public virtual Intent PutExtra (string name, string value) => null;
	}

	[Flags]
	public enum ActivityFlags { ClearTop = 0x4000000, SingleTop = 0x20000000 }
}

namespace Android.Content.PM
{
	public enum Permission { Denied = -1, Granted = 0 }

	[Flags]
	public enum PackageInfoFlags { Activities = 1, Signatures = 64, Configurations = 16384, SigningCertificates = 134217728 }

	public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

	[Register ("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
	public abstract class PackageManager : Java.Lang.Object
	{
		protected PackageManager (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public abstract PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags);

		[Register ("android/content/pm/PackageManager$NameNotFoundException", DoNotGenerateAcw = true)]
		public class NameNotFoundException : Java.Lang.Exception
		{
			public NameNotFoundException () { }
		}
	}

	[Register ("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
	public class PackageInfo : Java.Lang.Object
	{
		public PackageInfo (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		internal PackageInfo (string versionName) { VersionName = versionName; }
		public string VersionName { get; }
		public SigningInfo SigningInfo => null;
		public IList<Signature> Signatures => null;
	}

	[Register ("android/content/pm/SigningInfo", DoNotGenerateAcw = true)]
	public sealed class SigningInfo : Java.Lang.Object
	{
		internal SigningInfo (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public bool HasMultipleSigners => false;
		public Signature[] GetApkContentsSigners () => null;
		public Signature[] GetSigningCertificateHistory () => null;
	}

	[Register ("android/content/pm/Signature", DoNotGenerateAcw = true)]
	public class Signature : Java.Lang.Object
	{
		public Signature (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public byte[] ToByteArray () => null;
	}
}

namespace Android.Content.Res
{
	[Register ("android/content/res/AssetManager", DoNotGenerateAcw = true)]
	public sealed class AssetManager : Java.Lang.Object
	{
		internal AssetManager (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public System.IO.Stream Open (string fileName) => null;
	}

	[Register ("android/content/res/Resources", DoNotGenerateAcw = true)]
	public class Resources : Java.Lang.Object
	{
		public Resources (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public virtual Android.Util.DisplayMetrics DisplayMetrics => null;
		public virtual int GetIdentifier (string name, string defType, string defPackage) => 0;
		public virtual int GetDimensionPixelSize (int id) => 0;
	}
}

namespace Android.App
{
	public enum Result { Canceled = 0, FirstUser = 1, Ok = -1 }

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
		public bool LargeHeap { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public bool Exported { get; set; }
		public Android.Content.PM.LaunchMode LaunchMode { get; set; }
		public bool MainLauncher { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
		public bool Exported { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string[] actions) { Actions = actions; }
		public string[] Actions { get; }
		public string[] Categories { get; set; }
		public string DataScheme { get; set; }
		public string[] DataSchemes { get; set; }
		public string DataHost { get; set; }
		public bool AutoVerify { get; set; }
	}

	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public class Activity : Android.Content.ContextWrapper
	{
		public Activity () { }
		protected Activity (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		// The intent that started the activity (none for the launcher's start here).
		public virtual Android.Content.Intent Intent { get; set; }
		public virtual Android.Views.Window Window => null;
		public string LocalClassName => null;
		protected virtual void OnCreate (Android.OS.Bundle savedInstanceState) { }
		protected virtual void OnNewIntent (Android.Content.Intent intent) { }
		protected virtual void OnActivityResult (int requestCode, Result resultCode, Android.Content.Intent data) { }
		public virtual void OnRequestPermissionsResult (int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }
		public virtual void Finish () { }
	}

	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : Android.Content.ContextWrapper
	{
		// The process's one Application object is the application context.
		public static Android.Content.Context Context { get; private set; }

		public Application () { Context = this; }
		protected Application (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { Context = this; }

		public virtual void OnCreate () { }
	}

	[Register ("android/app/Service", DoNotGenerateAcw = true)]
	public abstract class Service : Android.Content.ContextWrapper
	{
		public Service () { }
		protected Service (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public abstract Android.OS.IBinder OnBind (Android.Content.Intent intent);
	}

	[Register ("android/app/Notification", DoNotGenerateAcw = true)]
	public class Notification : Java.Lang.Object
	{
		public Notification (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	public enum NotificationImportance { Default = 3 }

	public enum NotificationVisibility { Public = 1 }

	[Register ("android/app/NotificationChannel", DoNotGenerateAcw = true)]
	public sealed class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel (string id, string name, NotificationImportance importance) { }
		public int LightColor { get => 0; set { } }
		public NotificationVisibility LockscreenVisibility { get => default; set { } }
		public void EnableLights (bool lights) { }
		public void EnableVibration (bool vibration) { }
		public void SetShowBadge (bool showBadge) { }
	}

	[Register ("android/app/NotificationManager", DoNotGenerateAcw = true)]
	public class NotificationManager : Java.Lang.Object
	{
		public NotificationManager (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public void CreateNotificationChannel (NotificationChannel channel) { }
		public virtual void Notify (int id, Notification notification) { }
	}

	[Flags]
	public enum PendingIntentFlags { UpdateCurrent = 0x8000000, Immutable = 0x4000000 }

	[Register ("android/app/PendingIntent", DoNotGenerateAcw = true)]
	public sealed class PendingIntent : Java.Lang.Object
	{
		internal PendingIntent (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static PendingIntent GetActivity (Android.Content.Context context, int requestCode, Android.Content.Intent intent, PendingIntentFlags flags) => null;
	}
}

namespace Android.OS
{
	[Register ("android/os/IBinder", "", "Android.OS.IBinderInvoker")]
	public interface IBinder : IJavaObject { }

	[Register ("android/os/Parcelable", "", "Android.OS.IParcelableInvoker")]
	public interface IParcelable : IJavaObject { }

	[Register ("android/os/Parcelable$Creator", "", "Android.OS.IParcelableCreatorInvoker")]
	public interface IParcelableCreator : IJavaObject { }

	[Register ("android/os/Parcel", DoNotGenerateAcw = true)]
	public sealed class Parcel : Java.Lang.Object
	{
		internal Parcel (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Flags]
	public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }

	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed class Bundle : Java.Lang.Object
	{
		internal Bundle (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	public enum BuildVersionCodes { O = 26, P = 28, S = 31 }

	public static class Build
	{
		public static class VERSION
		{
			/// <summary>
			/// SdkInt reads 0, not the device's API level, and no BuildVersionCodes member has that
			/// value; a check such as SdkInt &gt;= BuildVersionCodes.O is false, so calling code
			/// takes its path for the oldest versions.
			/// </summary>
			public static BuildVersionCodes SdkInt => default;
			public static string Release => null;
		}
	}

	public static class SystemClock
	{
		public static long ElapsedRealtime () => 0;
	}

	public static class Environment
	{
		public static Java.IO.File DataDirectory => null;
		public static Java.IO.File ExternalStorageDirectory => null;
	}

	[Register ("android/os/StatFs", DoNotGenerateAcw = true)]
	public class StatFs : Java.Lang.Object
	{
		public StatFs (string path) { }
		public long AvailableBlocksLong => 0;
		public long BlockCountLong => 0;
		public long BlockSizeLong => 0;
	}

	[Register ("android/os/UserManager", DoNotGenerateAcw = true)]
	public class UserManager : Java.Lang.Object
	{
		public UserManager (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public bool IsSystemUser => false;
	}
}

namespace Android.Provider
{
	public static class Settings
	{
		public static class Secure
		{
			public const string AndroidId = "android_id";
			public static string GetString (Android.Content.ContentResolver resolver, string name) => null;
		}
	}
}

namespace Android.Util
{
	[Register ("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
	public class DisplayMetrics : Java.Lang.Object
	{
		public DisplayMetrics (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public float Density { get => 0; set { } }
	}

	public static class Log
	{
		/// <summary>
		/// Log writes nothing and returns 0; Android's Log writes to logcat and returns the number
		/// of bytes written.
		/// </summary>
		public static int Debug (string tag, string msg) => 0;
		public static int Error (string tag, string msg) => 0;
	}
}

namespace Android.Locations
{
	[Register ("android/location/Location", DoNotGenerateAcw = true)]
	public class Location : Java.Lang.Object
	{
		public Location (string provider) { }
		public Location (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public virtual double Latitude { get => 0; set { } }
		public virtual double Longitude { get => 0; set { } }
	}
}

namespace Android.Net
{
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public abstract class Uri : Java.Lang.Object
	{
		protected Uri (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		/// <summary>
		/// A null text is accepted here and its ToString gives null; Android's Uri.parse throws
		/// NullPointerException for null.
		/// </summary>
		public static Uri Parse (string uriString) => new StringUri (uriString);

		// Android's Uri.parse keeps the text as it is and reads its parts when asked.
		sealed class StringUri (string text) : Uri (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			public override string ToString () => text;
		}
	}
}

namespace Android.Net.Http
{
	[Register ("android/net/http/SslError", DoNotGenerateAcw = true)]
	public class SslError : Java.Lang.Object
	{
		public SslError (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Android.Views
{
	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public class View : Java.Lang.Object
	{
		public View (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public Android.Content.Context Context => null;

		[Register ("android/view/View$OnClickListener", "", "Android.Views.View/IOnClickListenerInvoker")]
		public interface IOnClickListener : IJavaObject { }

		[Register ("android/view/View$OnFocusChangeListener", "", "Android.Views.View/IOnFocusChangeListenerInvoker")]
		public interface IOnFocusChangeListener : IJavaObject { }

		[Register ("android/view/View$OnKeyListener", "", "Android.Views.View/IOnKeyListenerInvoker")]
		public interface IOnKeyListener : IJavaObject { }

		[Register ("android/view/View$OnTouchListener", "", "Android.Views.View/IOnTouchListenerInvoker")]
		public interface IOnTouchListener : IJavaObject { }
	}

	[Register ("android/view/Window", DoNotGenerateAcw = true)]
	public abstract class Window : Java.Lang.Object
	{
		protected Window (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public abstract View DecorView { get; }
	}

	[Register ("android/view/KeyEvent", DoNotGenerateAcw = true)]
	public class KeyEvent : Java.Lang.Object
	{
		public KeyEvent (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("android/view/MotionEvent", DoNotGenerateAcw = true)]
	public sealed class MotionEvent : Java.Lang.Object
	{
		internal MotionEvent (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	public enum Keycode { Unknown = 0 }
}

namespace Android.Widget
{
	[Register ("android/widget/AdapterView", DoNotGenerateAcw = true)]
	public abstract class AdapterView : Android.Views.View
	{
		protected AdapterView (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		[Register ("android/widget/AdapterView$OnItemClickListener", "", "Android.Widget.AdapterView/IOnItemClickListenerInvoker")]
		public interface IOnItemClickListener : IJavaObject { }

		[Register ("android/widget/AdapterView$OnItemSelectedListener", "", "Android.Widget.AdapterView/IOnItemSelectedListenerInvoker")]
		public interface IOnItemSelectedListener : IJavaObject { }
	}

	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public class TextView : Android.Views.View
	{
		public TextView (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("android/widget/EditText", DoNotGenerateAcw = true)]
	public class EditText : TextView
	{
		public EditText (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("android/widget/AutoCompleteTextView", DoNotGenerateAcw = true)]
	public class AutoCompleteTextView : EditText
	{
		public AutoCompleteTextView (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Android.Graphics
{
	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed class Bitmap : Java.Lang.Object
	{
		internal Bitmap (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	public static class BitmapFactory
	{
		public static Bitmap DecodeResource (Android.Content.Res.Resources res, int id) => null;
	}

	// A managed ARGB value, as in Mono.Android.
	public readonly struct Color
	{
		readonly int color;

		public Color (int argb) { color = argb; }

		public int ToArgb () => color;

		public static implicit operator int (Color c) => c.color;

		// "#RRGGBB" or "#AARRGGBB".
		public static Color ParseColor (string colorString)
		{
			// Only hexadecimal text after the first character is read, and that character is not
			// checked to be '#'. Android's parseColor also accepts color names such as "red" and
			// throws IllegalArgumentException for an unknown form; here a name throws
			// FormatException from Convert.ToUInt32.
			var argb = Convert.ToUInt32 (colorString.Substring (1), 16);
			// Seven characters means no alpha was given, so the color is made opaque: "#336699"
			// reads 0x336699 and becomes 0xFF336699, while "#80336699" keeps alpha 0x80. Any other
			// length is taken as it stands, so "#123" gives 0x00000123, fully transparent, where
			// Android rejects it.
			return new Color ((int) (colorString.Length == 7 ? argb | 0xFF000000 : argb));
		}
	}
}

// Files only import these namespaces; a namespace needs a type to exist.
namespace Android.Media
{
	public static class RingtoneManager { }
}

namespace Android.Text
{
	public static class TextUtils { }
}

namespace Android.Text.Style
{
	public abstract class CharacterStyle : Java.Lang.Object { }
}

namespace Android.Systems
{
	public static class Os { }
}
