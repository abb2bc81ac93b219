/*
 * Gets PayPal data through the Braintree Android SDK by turning its Java callbacks into awaitable
 * tasks. GetClientMetadataIdAsync collects device data and returns its correlation id, or the raw
 * string if none can be read. GetPayPalAuthorizationAsync starts a vault flow that leaves the app
 * for a browser. The listener is stored in a static field on BraintreeBrowserSwitchActivity, which
 * the browser's return intent launches; that activity passes the intent to the listener and clears
 * the field. The listener completes its task with a nonce or null, and a nonce becomes a
 * PaymentToken. Both flows tell the SDK whether foreground location access is granted.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Com.Braintreepayments.Api;
using Newtonsoft.Json;
using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Client.Services.Providers.Cache;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Platforms.Android.Models;
using OBDATEC.Mobile.CX.Maui.Services.Payment;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Permission;
using Platform = Microsoft.Maui.ApplicationModel.Platform;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Services;

public class PayPalBrainTreePaymentProviderService : IPayPalPaymentProviderService
{
	private readonly IAppSettings appSettings;
	private readonly ILocationPermissionProvider locationPermissionProvider;


	public PaymentType PaymentType => PaymentType.PayPal;

	public PayPalBrainTreePaymentProviderService(IAppSettings appSettings, ILocationPermissionProvider locationPermissionProvider)
	{
		this.appSettings = appSettings;
		this.locationPermissionProvider = locationPermissionProvider;
	}
	
	public async Task<string> GetClientMetadataIdAsync()
	{
		BraintreeClient braintreeClient = new BraintreeClient(Platform.CurrentActivity, appSettings.BraintreeTokenizationKey);
		PayPalDataCollector payPalDataCollector = new PayPalDataCollector(braintreeClient);
		PayPalDataCollectorRequest payPalDataCollectorRequest = new PayPalDataCollectorRequest(
			await locationPermissionProvider.CheckAreLocationServicesGranted(LocationAccessMode.Foreground), null);

		
		var dataCollector = new PayPalDataCollectorCallback();
		payPalDataCollector.CollectDeviceData(Platform.CurrentActivity, payPalDataCollectorRequest, dataCollector);
		
		// Completes when the SDK calls OnResult. An SDK error is thrown here, outside the try
		// below, so it reaches the caller.
		var result = await dataCollector.Task;

		// Device data that parses as JSON yields its correlation_id. A parse failure, a null
		// object or a missing id returns the raw string; for example, text that isn't JSON comes
		// back unchanged.
		try
		{
			var correlationId = JsonConvert.DeserializeObject<ClientMetadata>(result);
		
			return correlationId?.CorrelationId ?? result;
		}
		catch
		{
			return result;
		}	
	}

	/// <summary>
	/// Returns null when the user cancels, when the browser result can't be parsed, or when any
	/// step inside the try throws, because the catch then returns the still-null token. Callers
	/// must treat null as "no authorization".
	/// </summary>
	public async Task<PaymentToken> GetPayPalAuthorizationAsync()
	{
		PaymentToken paymentToken = null;
		
		// GetContext(null) falls back to the current activity. GetActivity throws if that activity
		// is not an AppCompatActivity, and since this runs before the try, the exception reaches
		// the caller.
		var context = GetContext(null);
		var activity = GetActivity(context);
		
		try
		{
			BraintreeClient braintreeClient = new BraintreeClient(activity, appSettings.BraintreeTokenizationKey);
			PayPalClient payPalClient = new PayPalClient(activity, braintreeClient);
			
			BraintreePaymentMethodNonceListener listener = new BraintreePaymentMethodNonceListener(payPalClient, 
				Platform.CurrentActivity);
			
			// This must be set before TokenizePayPalAccount so the browser-switch activity can
			// find the listener when the browser returns.
			BraintreeBrowserSwitchActivity.BraintreePaymentMethodNonceListener = listener;
			payPalClient.SetListener(listener);
			
			PayPalVaultRequest payPalRequest = new PayPalVaultRequest(        
				await locationPermissionProvider.CheckAreLocationServicesGranted(LocationAccessMode.Foreground))
			{
				BillingAgreementDescription = "Pay for Obleno online orders or load funds into your Obleno app."
			};
			
			payPalClient.TokenizePayPalAccount(activity, payPalRequest);
			// An implicit cancel completes this task with null (see OnPayPalFailure), as an
			// explicit cancel does.
			var tokenPayPalAccountNonce = await listener.Task;
			// A null nonce means cancel or failure without an exception, which leaves paymentToken
			// null.
			if (tokenPayPalAccountNonce != null)
			{
				paymentToken = new PaymentToken
				{
					PaymentType = PaymentType,
					Token = tokenPayPalAccountNonce.String,
					PaymentServiceProvider = PaymentServiceProvider.Braintree,
					FraudDataCollectorSessionId = tokenPayPalAccountNonce?.ClientMetadataId
				};
			}

			return paymentToken;
		}
		catch (Exception)
		{
		}
		
		return paymentToken;
	}
	
	/// <summary>
	/// Maps the device-data JSON read by GetClientMetadataIdAsync; only correlation_id is bound.
	/// </summary>
	class ClientMetadata
	{
		[JsonProperty("correlation_id")]
		public string CorrelationId { get; set; }
	}

	/// <summary>
	/// Returns the argument if it is already a Context; otherwise returns the current activity.
	/// </summary>
	Context GetContext(object context = null)
	{
		if (context is Context c)
			return c;
		
		return Platform.CurrentActivity;
	}

	AppCompatActivity GetActivity(object context)
	{
		if (context is AppCompatActivity a)
			return a;
	
		if(Platform.CurrentActivity is AppCompatActivity ca)
			return ca;
	
		throw new Exception("context should be AppCompatActivity");
	}
}
	
/// <summary>
/// Each instance completes once, because TrySetResult and TrySetException ignore any later
/// callback.
/// </summary>
public class PayPalDataCollectorCallback : Java.Lang.Object, IPayPalDataCollectorCallback
{
	//tcs completing whenever a value changes
	//or errors
	TaskCompletionSource<string> tcs
		= new TaskCompletionSource<string>();

	//getter for the underlying task
	public Task<string> Task
		=> tcs.Task;

	public void OnResult(string deviceData, Java.Lang.Exception error)
	{
		if (error is not null)
			tcs.TrySetException(error);
		else
			tcs.TrySetResult(deviceData);
	}
}

/// <summary>
/// OnNewIntent creates one of these for each browser return. An SDK error faults its task, and
/// OnNewIntent's catch turns that into a failure.
/// </summary>
public class PayPalBrowserSwitchResultListener : Java.Lang.Object, IPayPalBrowserSwitchResultCallback
{
	//tcs completing whenever a value changes
	//or errors
	TaskCompletionSource<PayPalAccountNonce> tcs
		= new TaskCompletionSource<PayPalAccountNonce>();

	//getter for the underlying task
	public Task<PayPalAccountNonce> Task
		=> tcs.Task;
	
	public void OnResult(PayPalAccountNonce payPalAccountNonce, Java.Lang.Exception error)
	{
		if (error is not null)
			tcs.TrySetException(error);
		else
			tcs.TrySetResult(payPalAccountNonce);
	}
}

/// <summary>
/// Joins the vault flow's outcome into one task. OnPayPalSuccess, OnPayPalFailure and OnNewIntent
/// all complete the same TaskCompletionSource, and only the first completion counts.
/// </summary>
public class BraintreePaymentMethodNonceListener : Java.Lang.Object, IPayPalListener
{
	readonly PayPalClient payPalClient;
	readonly Type launchActivityType;
	
	//getter for the underlying task
	public Task<PayPalAccountNonce> Task
		=> tcs.Task;

	//tcs completing whenever a value changes
	//or errors
	TaskCompletionSource<PayPalAccountNonce> tcs
		= new TaskCompletionSource<PayPalAccountNonce>();
	
	public BraintreePaymentMethodNonceListener(PayPalClient payPalClient, global::Android.App.Activity launchActivity)
	{
		this.payPalClient = payPalClient;
		// Only the activity's type is kept, so LaunchActivity can bring that activity class back
		// to the front with a new intent; a null activity turns this off.
		launchActivityType = launchActivity?.GetType();
	}
	
	/// <summary>
	/// A null error and an explicit user cancel both complete with null. A non-explicit cancel
	/// also completes with null.
	/// </summary>
	public void OnPayPalFailure(Java.Lang.Exception error)
	{
		if (error is not null)
		{
			if (error is UserCanceledException)
			{
				if (((UserCanceledException)error).IsExplicitCancelation)
				{
					tcs.TrySetResult(null);
				}
				else
				{
					tcs.TrySetResult(null);
				}
			}
			else
			{
				// Any other SDK error faults the task, so the await in GetPayPalAuthorizationAsync
				// throws and its catch returns null.
				tcs.TrySetException(error);
			}
		}
		else
		{
			tcs.TrySetResult(null);
		}
	}

	void LaunchActivity(Context context)
	{
		if (launchActivityType is null)
			return;

		//put this activity back to the front, so they
		//don't stay on the in app browser after paying
		var launchIntent = new Intent(context, launchActivityType);
		// SingleTop together with ClearTop reuses the existing instance of the activity and
		// removes the activities above it, instead of stacking a new one.
		launchIntent.AddFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop);
		context.StartActivity(launchIntent);
	}
	
	/// <summary>
	/// This is async void and called from BraintreeBrowserSwitchActivity.OnCreate, which does not
	/// wait for it. The activity may therefore finish while the result is still pending, and every
	/// outcome reaches the caller only through this listener's task.
	/// </summary>
	public async void OnNewIntent(Context context, Intent intent)
	{
		LaunchActivity(context);
		try
		{
			// A null parse result is handled as a failure without an error, which completes the
			// task with null.
			var result = this.payPalClient.ParseBrowserSwitchResult(context, intent);
			if (result != null)
			{
				var browserSwitchResultListener = new PayPalBrowserSwitchResultListener();
				this.payPalClient.OnBrowserSwitchResult(result, browserSwitchResultListener);
				var nonce = await browserSwitchResultListener.Task;
				
				if(nonce != null)
				{
					this.OnPayPalSuccess(nonce);
				}
				else
				{
					this.OnPayPalFailure(null);
				}

				// Runs only after a non-null parse result, once the task has already been
				// completed.
				payPalClient.ClearActiveBrowserSwitchRequests(context);
			}
			else
			{
				this.OnPayPalFailure(null);
			}
		}
		catch (Exception e)
		{
			// The "as" cast turns a non-Java exception into null, which OnPayPalFailure completes
			// as a null result.
			this.OnPayPalFailure(e as Java.Lang.Exception);
		}
	}

	public void OnPayPalSuccess(PayPalAccountNonce paymentMethodNonce)
	{
		tcs.TrySetResult(paymentMethodNonce); //hooooray!
	}
}

/// <summary>
/// Exported activity that the browser returns to through the custom data scheme, with ActionView
/// and the Browsable category. It does no work of its own beyond handing off the intent.
/// </summary>
[global::Android.App.Activity(Exported = true, LaunchMode = global::Android.Content.PM.LaunchMode.SingleTop)]
[global::Android.App.IntentFilter(new string[] { global::Android.Content.Intent.ActionView },
	Categories = new[]
	{
		global::Android.Content.Intent.CategoryDefault,
		global::Android.Content.Intent.CategoryBrowsable
	},
	DataScheme = "wb.mobile.cx.client.droid.braintree")]
public class BraintreeBrowserSwitchActivity : global::Android.App.Activity
{
	// Set by GetPayPalAuthorizationAsync before the browser opens; starting another flow
	// overwrites it, so only one listener can be pending.
	public static BraintreePaymentMethodNonceListener BraintreePaymentMethodNonceListener;
	
	protected override void OnCreate(global::Android.OS.Bundle savedInstanceState)
	{
		base.OnCreate(savedInstanceState);

		// The intent is delivered once and the field is cleared, so a later launch with no pending
		// flow just finishes.
		if (BraintreePaymentMethodNonceListener is not null)
		{
			BraintreePaymentMethodNonceListener.OnNewIntent(this, this.Intent);
			BraintreePaymentMethodNonceListener = null;
		}

		this.Finish();
	}
}
