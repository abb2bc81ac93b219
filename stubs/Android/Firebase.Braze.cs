// Stand-in for the Xamarin.Firebase.Messaging and Braze Android push bindings.
// Firebase Messaging's instance gives the app a token for this device, as a finished task; a message carries
// no data, and Braze's push handler claims none (there is no Braze here).
using Android.Runtime;

namespace Firebase.Messaging
{
	[Register ("com/google/firebase/messaging/FirebaseMessagingService", DoNotGenerateAcw = true)]
	public class FirebaseMessagingService : Android.App.Service
	{
		public FirebaseMessagingService () { }
		public sealed override Android.OS.IBinder OnBind (Android.Content.Intent intent) => null;
		public virtual void OnNewToken (string token) { }
		public virtual void OnMessageReceived (RemoteMessage message) { }
	}

	[Register ("com/google/firebase/messaging/RemoteMessage", DoNotGenerateAcw = true)]
	public sealed class RemoteMessage : Java.Lang.Object
	{
		internal RemoteMessage (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public IDictionary<string, string> Data => null;
	}

	[Register ("com/google/firebase/messaging/FirebaseMessaging", DoNotGenerateAcw = true)]
	public class FirebaseMessaging : Java.Lang.Object
	{
		readonly string token = Guid.NewGuid ().ToString ("N");

		internal FirebaseMessaging (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static FirebaseMessaging Instance { get; } = new (IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
		public virtual Android.Gms.Tasks.Task GetToken () => new TokenTask (token);

		// The finished task of GetToken: its result is the token as a Java string.
		sealed class TokenTask (string token) : Android.Gms.Tasks.Task (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			public override Java.Lang.Object Result { get; } = new JavaString (token);
		}

		sealed class JavaString (string value) : Java.Lang.Object (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			public override string ToString () => value;
		}
	}
}

namespace Com.Braze.Push
{
	[Register ("com/braze/push/BrazeFirebaseMessagingService", DoNotGenerateAcw = true)]
	public class BrazeFirebaseMessagingService : Firebase.Messaging.FirebaseMessagingService
	{
		public static bool HandleBrazeRemoteMessage (Android.Content.Context context, Firebase.Messaging.RemoteMessage remoteMessage) => false;
	}
}
