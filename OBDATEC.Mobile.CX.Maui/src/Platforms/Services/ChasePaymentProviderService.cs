/*
 * Builds the Google Pay request for the card gateway on Android and turns the result the Google
 * Pay sheet returns into a PaymentToken for the app's payment flow. GetDevicePaymentRequestAsync
 * assembles a PaymentDataRequest with a final USD total, the allowed card networks and gateway
 * tokenization parameters that carry the merchant id from app settings; the caller opens the
 * Google Pay sheet with it. Once the sheet returns, TokenizeDevicePaymentAsync maps the card
 * details and raw token from a GooglePayPayment into a PaymentToken. Both methods finish
 * synchronously through Task.FromResult, and the shared services go straight to the base class.
 */
using Android.Gms.Wallet;
using OBDATEC.Mobile.CX.Dtos;
using CardInfo = OBDATEC.Mobile.CX.Dtos.CardInfo;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Platforms.Android.Models;
using OBDATEC.Mobile.CX.Maui.Services.Fraud;
using OBDATEC.Mobile.CX.Maui.Services.Payment;
using OBDATEC.Mobile.CX.Maui.Services.RestApis;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Services
{
    public class ChasePaymentProviderService : BaseChasePaymentProviderService
    {
        public ChasePaymentProviderService(IJavascriptEngineService encryptionScriptService, IJavascriptEngineService keyScriptService, IZalvefenFraudDataCollector fraudDataCollector, IPaymentApi paymentApi, IAppSettings appSettings)
        : base(encryptionScriptService, keyScriptService, fraudDataCollector, paymentApi, appSettings)
        {
        }

        public override Task<T> GetDevicePaymentRequestAsync<T>(int? locationId, decimal amount, IEnumerable<OrderLineItem> items)
        {
            var tokenizationParameters = PaymentMethodTokenizationParameters.NewBuilder()
                .SetPaymentMethodTokenizationType(WalletConstants.PaymentMethodTokenizationTypePaymentGateway)
                .AddParameter("gateway", "chase")
                .AddParameter("gatewayMerchantId", appSettings.ChaseGooglePayMerchantId)
                .Build();

            // The total is passed as a plain numeric string because the currency is set separately
            // as the USD code below.
            var strAmount = amount.FormatAsCurrencyWithoutSymbol();

            var paymentDataRequest = PaymentDataRequest.NewBuilder()
            .SetTransactionInfo(
                TransactionInfo.NewBuilder()
                    .SetTotalPriceStatus(WalletConstants.TotalPriceStatusFinal)
                    .SetTotalPrice(strAmount)
                    .SetCurrencyCode("USD")
                    .Build())
            .AddAllowedPaymentMethod(WalletConstants.PaymentMethodCard)
            .AddAllowedPaymentMethod(WalletConstants.PaymentMethodTokenizedCard)
            .SetCardRequirements(
                CardRequirements.NewBuilder()
                    .AddAllowedCardNetworks(new List<Java.Lang.Integer>()
                {
                    (Java.Lang.Integer) WalletConstants.CardNetworkAmex,
                    (Java.Lang.Integer) WalletConstants.CardNetworkDiscover,
                    (Java.Lang.Integer) WalletConstants.CardNetworkVisa,
                    (Java.Lang.Integer) WalletConstants.CardNetworkMastercard
                })
                    .Build());

            // The gateway tokenization parameters are added to the same builder before Build, so
            // the built request asks Google Pay for a gateway token.
            paymentDataRequest.SetPaymentMethodTokenizationParameters(tokenizationParameters);

            // Convert.ChangeType returns the built object unchanged when T is PaymentDataRequest;
            // for any other T it throws InvalidCastException, because the request does not
            // implement IConvertible.
            return Task.FromResult((T)Convert.ChangeType(paymentDataRequest.Build(), typeof(T)));
        }

        public override Task<PaymentToken?> TokenizeDevicePaymentAsync(object devicePayment)
        {           
            // Only a GooglePayPayment can be tokenized; any other object ends the call with an
            // ArgumentException.
            if (devicePayment is not GooglePayPayment googlePay)
            {
                throw new ArgumentException("Device Payment should be of type GooglePayment", nameof(devicePayment));
            }

            // A result code other than Ok gives a null token, which callers treat as no payment.
            if (googlePay.ResultCode != global::Android.App.Result.Ok)
            {
                return Task.FromResult<PaymentToken?>(null);
            }

            // Without a transaction id, the Hasher.Default hash of the raw token is used as the
            // id.
            var transactionId = googlePay.TransactionId ?? Hasher.Default.ComputeHash(googlePay.Token);
            var cardBrand = googlePay.CardBrand;

            // Token and CardInfo.Id share one id, Number holds only the last four digits, and the
            // full Google Pay token goes in DevicePaymentData.
            return Task.FromResult<PaymentToken?>(new PaymentToken()
            {
                CardBrand = cardBrand,
                CardLastFour = googlePay.LastFour,
                PaymentServiceProvider = PaymentServiceProvider.Chase,
                PaymentType = PaymentType.Device,
                Token = transactionId,
                CardInfo = new CardInfo()
                {
                    Id = transactionId,
                    Brand = googlePay.CardNetwork,
                    CardBrand = cardBrand,
                    Name = googlePay.BillingName,
                    ZipCode = googlePay.PostalCode,
                    Number = googlePay.LastFour,
                    PaymentServiceProvider = PaymentServiceProvider.Chase
                },
                DevicePaymentData = googlePay.Token
            });
        }
    }
}
