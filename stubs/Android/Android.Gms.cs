// Stand-in for the Xamarin.GooglePlayServices bindings (Maps, Wallet, Tasks, Identity).
// There is no Google Play services here: a call into Java makes or returns no object, and a read gives the default.
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Android.Gms.Tasks
{
	[Register ("com/google/android/gms/tasks/Task", DoNotGenerateAcw = true)]
	public abstract class Task : Java.Lang.Object
	{
		protected Task (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		// What the finished task gives: no object, unless the SDK that made the task gives one.
		public virtual Java.Lang.Object Result => null;
	}
}

namespace Android.Gms.Extensions
{
	/// <summary>
	/// This awaiter completes at once with Result, null unless a subclass gives one, where the
	/// binding's awaiter waits for the Java task to finish and throws if it failed.
	/// </summary>
	public static class TasksExtensions
	{
		// The Java task's result.
		public static TaskAwaiter<Java.Lang.Object> GetAwaiter (this Android.Gms.Tasks.Task task) =>
			System.Threading.Tasks.Task.FromResult (task.Result).GetAwaiter ();
	}
}

namespace Android.Gms.Maps
{
	[Register ("com/google/android/gms/maps/GoogleMap", DoNotGenerateAcw = true)]
	public sealed class GoogleMap : Java.Lang.Object
	{
		internal GoogleMap (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("com/google/android/gms/maps/OnMapReadyCallback", "", "Android.Gms.Maps.IOnMapReadyCallbackInvoker")]
	public interface IOnMapReadyCallback : IJavaObject
	{
		void OnMapReady (GoogleMap googleMap);
	}
}

namespace Android.Gms.Identity.Intents.Model
{
	[Register ("com/google/android/gms/identity/intents/model/UserAddress", DoNotGenerateAcw = true)]
	public sealed class UserAddress : Java.Lang.Object
	{
		internal UserAddress (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public string Name => null;
		public string PostalCode => null;
	}
}

namespace Android.Gms.Wallet
{
	public static class WalletConstants
	{
		public const int EnvironmentProduction = 1;
		public const int EnvironmentTest = 3;
		public const int PaymentMethodCard = 1;
		public const int PaymentMethodTokenizedCard = 2;
		public const int CardNetworkAmex = 1;
		public const int CardNetworkDiscover = 2;
		public const int CardNetworkMastercard = 3;
		public const int CardNetworkVisa = 4;
		public const int TotalPriceStatusFinal = 3;
		public const int PaymentMethodTokenizationTypePaymentGateway = 1;
	}

	[Register ("com/google/android/gms/wallet/Wallet", DoNotGenerateAcw = true)]
	public sealed class WalletClass : Java.Lang.Object
	{
		internal WalletClass (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		// Google Play services on a device where Google Pay is not set up: it answers not ready.
		public static PaymentsClient GetPaymentsClient (Context context, WalletOptions options) => new (IntPtr.Zero, JniHandleOwnership.DoNotTransfer);

		[Register ("com/google/android/gms/wallet/Wallet$WalletOptions", DoNotGenerateAcw = true)]
		public sealed class WalletOptions : Java.Lang.Object
		{
			internal WalletOptions (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

			[Register ("com/google/android/gms/wallet/Wallet$WalletOptions$Builder", DoNotGenerateAcw = true)]
			public sealed class Builder : Java.Lang.Object
			{
				public Builder () { }
				/// <summary>
				/// The environment is ignored here and Build gives null, where the library keeps
				/// the environment and builds the options.
				/// </summary>
				public Builder SetEnvironment (int environment) => this;
				public WalletOptions Build () => null;
			}
		}
	}

	[Register ("com/google/android/gms/wallet/PaymentsClient", DoNotGenerateAcw = true)]
	public class PaymentsClient : Java.Lang.Object
	{
		public PaymentsClient (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		/// <summary>
		/// The task completes with null, neither true nor false as Google Play services would
		/// answer.
		/// </summary>
		public virtual Task<Java.Lang.Boolean> IsReadyToPayAsync (IsReadyToPayRequest request) => Task.FromResult<Java.Lang.Boolean> (null);
		/// <summary>
		/// Gives null where the library returns a Java task.
		/// </summary>
		public virtual Android.Gms.Tasks.Task LoadPaymentData (PaymentDataRequest request) => null;
	}

	public static class AutoResolveHelper
	{
		/// <summary>
		/// Empty here: no payment sheet opens and no result reaches the activity's
		/// OnActivityResult, as the library would deliver it under requestCode.
		/// </summary>
		public static void ResolveTask (Android.Gms.Tasks.Task task, Activity activity, int requestCode) { }
	}

	[Register ("com/google/android/gms/wallet/IsReadyToPayRequest", DoNotGenerateAcw = true)]
	public sealed class IsReadyToPayRequest : Java.Lang.Object
	{
		internal IsReadyToPayRequest (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static IsReadyToPayRequest FromJson (string isReadyToPayRequestJson) => null;
	}

	[Register ("com/google/android/gms/wallet/PaymentDataRequest", DoNotGenerateAcw = true)]
	public sealed class PaymentDataRequest : Java.Lang.Object
	{
		internal PaymentDataRequest (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		/// <summary>
		/// Gives null here, unlike the library's new builder, so a setter called on the result
		/// throws NullReferenceException; the same holds for the NewBuilder methods below.
		/// </summary>
		public static Builder NewBuilder () => null;

		[Register ("com/google/android/gms/wallet/PaymentDataRequest$Builder", DoNotGenerateAcw = true)]
		public sealed class Builder : Java.Lang.Object
		{
			internal Builder (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
			public Builder SetTransactionInfo (TransactionInfo transactionInfo) => null;
			public Builder AddAllowedPaymentMethod (int allowedPaymentMethod) => null;
			public Builder SetCardRequirements (CardRequirements cardRequirements) => null;
			public Builder SetPaymentMethodTokenizationParameters (PaymentMethodTokenizationParameters parameters) => null;
			public PaymentDataRequest Build () => null;
		}
	}

	[Register ("com/google/android/gms/wallet/TransactionInfo", DoNotGenerateAcw = true)]
	public sealed class TransactionInfo : Java.Lang.Object
	{
		internal TransactionInfo (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static Builder NewBuilder () => null;

		[Register ("com/google/android/gms/wallet/TransactionInfo$Builder", DoNotGenerateAcw = true)]
		public sealed class Builder : Java.Lang.Object
		{
			internal Builder (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
			public Builder SetTotalPriceStatus (int totalPriceStatus) => null;
			public Builder SetTotalPrice (string totalPrice) => null;
			public Builder SetCurrencyCode (string currencyCode) => null;
			public TransactionInfo Build () => null;
		}
	}

	[Register ("com/google/android/gms/wallet/CardRequirements", DoNotGenerateAcw = true)]
	public sealed class CardRequirements : Java.Lang.Object
	{
		internal CardRequirements (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static Builder NewBuilder () => null;

		[Register ("com/google/android/gms/wallet/CardRequirements$Builder", DoNotGenerateAcw = true)]
		public sealed class Builder : Java.Lang.Object
		{
			internal Builder (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
			public Builder AddAllowedCardNetworks (ICollection<Java.Lang.Integer> allowedCardNetworks) => null;
			public CardRequirements Build () => null;
		}
	}

	[Register ("com/google/android/gms/wallet/PaymentMethodTokenizationParameters", DoNotGenerateAcw = true)]
	public sealed class PaymentMethodTokenizationParameters : Java.Lang.Object
	{
		internal PaymentMethodTokenizationParameters (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static Builder NewBuilder () => null;

		[Register ("com/google/android/gms/wallet/PaymentMethodTokenizationParameters$Builder", DoNotGenerateAcw = true)]
		public sealed class Builder : Java.Lang.Object
		{
			internal Builder (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
			public Builder SetPaymentMethodTokenizationType (int paymentMethodTokenizationType) => null;
			public Builder AddParameter (string name, string value) => null;
			public PaymentMethodTokenizationParameters Build () => null;
		}
	}

	[Register ("com/google/android/gms/wallet/PaymentData", DoNotGenerateAcw = true)]
	public sealed class PaymentData : Java.Lang.Object
	{
		internal PaymentData (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		/// <summary>
		/// Null whatever the intent holds, where the library reads the chosen payment data from it.
		/// </summary>
		public static PaymentData GetFromIntent (Intent data) => null;
		public CardInfo CardInfo => null;
		public string GoogleTransactionId => null;
		public PaymentMethodToken PaymentMethodToken => null;
	}

	[Register ("com/google/android/gms/wallet/CardInfo", DoNotGenerateAcw = true)]
	public sealed class CardInfo : Java.Lang.Object
	{
		internal CardInfo (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public string CardNetwork => null;
		public string CardDetails => null;
		public Android.Gms.Identity.Intents.Model.UserAddress BillingAddress => null;
	}

	[Register ("com/google/android/gms/wallet/PaymentMethodToken", DoNotGenerateAcw = true)]
	public sealed class PaymentMethodToken : Java.Lang.Object
	{
		internal PaymentMethodToken (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public string Token => null;
	}
}
