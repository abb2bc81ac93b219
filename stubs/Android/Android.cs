// Stand-in for Mono.Android's Android.* peers (Android.App, Content, OS, Views, Widget, Locations, Net).
// There is no device and no JVM here: a call into Java makes or returns no object, and a read gives the default.
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract class Context : Java.Lang.Object
	{
		protected Context () { }
		protected Context (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("android/content/ContextWrapper", DoNotGenerateAcw = true)]
	public class ContextWrapper : Context
	{
		public ContextWrapper () { }
		protected ContextWrapper (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public class Intent : Java.Lang.Object
	{
		public Intent (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Android.App
{
	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public class Activity : Android.Content.ContextWrapper
	{
		public Activity () { }
		protected Activity (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : Android.Content.ContextWrapper
	{
		// The process's one Application object is the application context.
		public static Android.Content.Context Context { get; private set; }

		public Application () { Context = this; }
		protected Application (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { Context = this; }
	}

	[Register ("android/app/Service", DoNotGenerateAcw = true)]
	public abstract class Service : Android.Content.ContextWrapper
	{
		public Service () { }
		protected Service (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public abstract Android.OS.IBinder OnBind (Android.Content.Intent intent);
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
}

namespace Android.Locations
{
	[Register ("android/location/Location", DoNotGenerateAcw = true)]
	public class Location : Java.Lang.Object
	{
		public Location (string provider) { }
		public virtual double Latitude { get => 0; set { } }
		public virtual double Longitude { get => 0; set { } }
		public Location (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Android.Net
{
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public abstract class Uri : Java.Lang.Object
	{
		protected Uri (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Android.Views
{
	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public class View : Java.Lang.Object
	{
		public View (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		[Register ("android/view/View$OnClickListener", "", "Android.Views.View/IOnClickListenerInvoker")]
		public interface IOnClickListener : IJavaObject { }

		[Register ("android/view/View$OnFocusChangeListener", "", "Android.Views.View/IOnFocusChangeListenerInvoker")]
		public interface IOnFocusChangeListener : IJavaObject { }

		[Register ("android/view/View$OnKeyListener", "", "Android.Views.View/IOnKeyListenerInvoker")]
		public interface IOnKeyListener : IJavaObject { }

		[Register ("android/view/View$OnTouchListener", "", "Android.Views.View/IOnTouchListenerInvoker")]
		public interface IOnTouchListener : IJavaObject { }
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

	[Register ("android/widget/EditText", DoNotGenerateAcw = true)]
	public class EditText : Android.Views.View
	{
		public EditText (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Android.Graphics
{
	// Files only import this namespace; a namespace needs a type to exist.
	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed class Bitmap : Java.Lang.Object
	{
		internal Bitmap (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
