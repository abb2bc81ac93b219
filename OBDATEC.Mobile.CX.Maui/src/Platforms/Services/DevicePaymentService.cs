/*
 * Runs the Google Pay flow on Android as an IDevicePaymentService: it checks that Google Pay is
 * ready, gets a PaymentDataRequest from the payment provider service, opens the Google Pay sheet
 * and turns the result into a PaymentToken. The sheet's outcome arrives as an activity result, not
 * a return value. So BeginProcessingPaymentAsync makes the caller wait on a TaskCompletionSource,
 * and OnActivityResultCallback completes it when a GooglePayPaymentRequestResultMsg arrives
 * through WeakReferenceMessenger. The PaymentsClient and its activity context are created once and
 * reused. One payment is pending at a time, because starting another ends the earlier one with
 * null.
 */
using Android.Content;
using Android.Gms.Wallet;
using CommunityToolkit.Mvvm.Messaging;
using Newtonsoft.Json;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Platforms.Android.Models;
using OBDATEC.Mobile.CX.Maui.Services.Payment;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Services
{
    public class DevicePaymentService : IDevicePaymentService
    {
        // Arbitrarily-picked constant integer you define to track a request for payment data
        // from the Google Wallet app
        private const int LoadPaymentDataRequestCode = 1000;
        /// <summary>
        /// Set when the client is first created; the same activity later hosts the Google Pay
        /// sheet.
        /// </summary>
        private Context context;

        private readonly IAppSettings appSettings;
        /// <summary>
        /// The source the pending payment call awaits; each new payment replaces it.
        /// </summary>
        private TaskCompletionSource<PaymentToken> paymentTokenTaskCompletionSource;

        /// <summary>
        /// Copied onto a successful token in OnActivityResultCallback.
        /// </summary>
        private List<OrderLineItem> orderLineItems;

        public PaymentType PaymentType => PaymentType.Device;

        public PaymentServiceProviderMethod PaymentServiceProviderMethodType => PaymentServiceProviderMethod.GooglePay;

        /// <summary>
        /// Set at the start of each payment, so tokenization uses the provider that built the
        /// request.
        /// </summary>
        public IPaymentProviderService PaymentProviderService { get; set; }

        public DevicePaymentService()
        {
            orderLineItems = new List<OrderLineItem>();
            appSettings = ServicesProvider.GetProvider<IAppSettings>();
        }

        #region PrivateVariables

        private PaymentsClient paymentsClient;

        #endregion

        #region PrivateMethods

        /// <summary>
        /// The first call waits for an activity if none is current; later calls return the cached
        /// client.
        /// </summary>
        public async Task<PaymentsClient> GetPaymentsClient()
        {
            if (paymentsClient == null)
            {
                context = Microsoft.Maui.ApplicationModel.Platform.CurrentActivity ??
                        await Microsoft.Maui.ApplicationModel.Platform.WaitForActivityAsync();

                paymentsClient = WalletClass.GetPaymentsClient(
                    context,
                    new WalletClass.WalletOptions.Builder()
                        .SetEnvironment(GetDigitalWalletIdentifierForEnvironment<int>())
                        .Build());
            }

            return paymentsClient;
        }

        #endregion

        #region IDevicePaymentService Methods

        public T GetDigitalWalletIdentifierForEnvironment<T>()
        {
            // Only Production selects the production wallet; Test and any other value use the test
            // environment.
            int returnIdentifier = (appSettings.GoogleWalletEnvironment switch
            {
                GoogleWalletEnvironment.Production => WalletConstants.EnvironmentProduction,
                GoogleWalletEnvironment.Test => WalletConstants.EnvironmentTest,
                _ => WalletConstants.EnvironmentTest
            });
            return (T)Convert.ChangeType(returnIdentifier, typeof(T));
        }

        public async Task<bool> CheckIsDevicePaymentReadyAsync()
        {
            // The default readiness payload is turned into JSON because IsReadyToPayRequest is
            // built from a JSON string.
            var payload = JsonConvert.SerializeObject(GooglePayIsReadyToPayRequest.DefaultPayload);
            var request = IsReadyToPayRequest.FromJson(payload);
            var client = await GetPaymentsClient();
            var task = client.IsReadyToPayAsync(request);
            return (await task) == Java.Lang.Boolean.True;
        }

        public async Task<PaymentToken?> SubmitPaymentAsync(int? locationId, List<OrderLineItem> orderLineItems)
        {
            // A null or empty list returns null without asking the provider or opening the sheet.
            if (orderLineItems == null || !orderLineItems.Any()) return null;

            this.orderLineItems = orderLineItems;
            // The amount comes from the first Total line item, or 0 if there is none; for example,
            // Subtotal 10.00, Tax 0.80 and Total 10.80 give 10.80.
            var amount = orderLineItems?.FirstOrDefault(x => x.ItemType == OrderLineItemType.Total)?.Amount ?? 0;

            return await BeginProcessingPaymentAsync(locationId, amount, orderLineItems);
        }

        public async Task<PaymentToken?> SubmitPaymentAsync(int? locationId, decimal amount)
        {
            // An amount alone carries no line items, so none from an earlier payment are kept.
            this.orderLineItems = new List<OrderLineItem>();
            return await BeginProcessingPaymentAsync(locationId, amount, null);
        }

        private async Task<PaymentToken?> BeginProcessingPaymentAsync(int? locationId, decimal amount, List<OrderLineItem> orderLineItems)
        {
            // A payment still pending ends with null, and this call awaits its own fresh source.
            paymentTokenTaskCompletionSource?.TrySetResult(null);
            var taskCompletionSource = paymentTokenTaskCompletionSource = new TaskCompletionSource<PaymentToken?>();

            PaymentProviderService = await ServicesProvider.GetProvider<IPaymentService>()
                .GetPaymentProviderServiceAsync(PaymentServiceProviderMethod.GooglePay);

            // Line items are null when the amount overload started the payment.
            var paymentRequest = await PaymentProviderService.GetDevicePaymentRequestAsync<PaymentDataRequest>(locationId, amount, orderLineItems);

            // With no request the sheet is not opened and the payment ends with null.
            if (paymentRequest != null)
            {
                // The handler is registered before the sheet opens so the result message cannot
                // arrive first. One left by a pending payment is dropped first.
                WeakReferenceMessenger.Default.Unregister<GooglePayPaymentRequestResultMsg>(this);
                WeakReferenceMessenger.Default.Register<GooglePayPaymentRequestResultMsg>(this,
                    new MessageHandler<object, GooglePayPaymentRequestResultMsg>(OnActivityResultCallback));

                var client = await GetPaymentsClient();
                // ResolveTask shows the sheet from the stored activity with request code 1000; the
                // outcome is expected to come back as the message registered above.
                var task = client.LoadPaymentData(paymentRequest);

                // Payment data request is ready; open the payment sheet w/Google Pay
                AutoResolveHelper.ResolveTask(
                    task,
                    context as global::Android.App.Activity,
                    LoadPaymentDataRequestCode);
            }
            else
            {
                taskCompletionSource.TrySetResult(null);
            }

            // Resumes when the callback completes the source, when a newer payment ends it with
            // null, or at once when there is no request.
            return await taskCompletionSource.Task;
        }

        //Callback to be registered!
        public async void OnActivityResultCallback(object sender, GooglePayPaymentRequestResultMsg? args)
        {
            // The handler unregisters before doing any work, so a repeated message cannot tokenize
            // a second time.
            WeakReferenceMessenger.Default.Unregister<GooglePayPaymentRequestResultMsg>(this);

            // Canceled completes with null. Any other result is tokenized, and a null token or a
            // failed tokenization also completes with null.
            if (args.Result != global::Android.App.Result.Canceled)
            {
                var googlePayPayment = new GooglePayPayment(args.Result, args.Intent);

                PaymentToken? paymentToken = null;
                try
                {
                    paymentToken = await PaymentProviderService.TokenizeDevicePaymentAsync(googlePayPayment);
                }
                catch (Exception)
                {
                    // Left null, so the failure completes below as a null token does.
                }

                if (paymentToken != null)
                {
                    // The stored line items are attached. They are empty when the amount overload
                    // was used.
                    paymentToken.LineItems = orderLineItems;
                    if (paymentTokenTaskCompletionSource != null)
                    {
                        paymentTokenTaskCompletionSource.TrySetResult(paymentToken);
                    }
                }
                else
                {
                    paymentTokenTaskCompletionSource?.TrySetResult(null);
                }
            }
            else
            {
                paymentTokenTaskCompletionSource?.TrySetResult(null);
            }
        }

        /// <summary>
        /// Flags of 0 only test for presence; a missing package throws NameNotFoundException, which
        /// returns false.
        /// </summary>
        private bool CheckIfPackageIsInstalled(string packageName)
        {
            try
            {
                return Microsoft.Maui.ApplicationModel.Platform.CurrentActivity
                    .PackageManager.GetPackageInfo(packageName, 0) != null;
            }
            catch (global::Android.Content.PM.PackageManager.NameNotFoundException e) // package not found
            {
                return false;
            }
        }

        public Task<bool> CheckIsDevicePaymentSupportedAsync()
        {
            // The second check runs only when the first package is not installed.
            return Task.FromResult(CheckIfPackageIsInstalled("com.google.android.apps.walletnfcrel") ||   // GPay, US, NOT INDIA
                                            CheckIfPackageIsInstalled("com.google.android.apps.nbu.paisa.user"));   // GPay, INDIA
        }

        public Task AddPassToDigitalWalletAsync<T>(T passData)
        {
            // passData is placed into the save path through its ToString form, and the link is
            // opened by a view intent from the current activity.
            global::Android.Net.Uri uri = global::Android.Net.Uri.Parse($"https://pay.google.com/gp/v/save/{passData}");
            Intent i = new Intent(Intent.ActionView, uri);
            Microsoft.Maui.ApplicationModel.Platform.CurrentActivity.StartActivity(i);

            return Task.CompletedTask;
        }

        public bool CheckDoesDigitalWalletPassExist()
        {
            // Always false here, so no pass is ever reported as present.
            return false;
        }

        #endregion

        #region Provider Methods

        public async Task<List<PaymentMethodViewModel>> GetAdditionalPaymentMethodsProvidersAsync()
        {
            // Google Pay is offered only when the readiness check passes; otherwise an empty list
            // is returned. Exceptions from the check reach the caller.
            var isDevicePaySet = await CheckIsDevicePaymentReadyAsync();
            if (isDevicePaySet)
            {
                var providerList = new List<PaymentMethodViewModel>()
                {
                    new PaymentMethodViewModel(PaymentMethodType.GooglePay, true),
                };
                return providerList;
            }

            return new List<PaymentMethodViewModel>();
        }
        #endregion
    }
}
