/*
 * Gets a Paze payment token for checkout. It creates a Paze session through the payment API from
 * the order details, opens the session's client URL in the platform web authenticator, and reads
 * the outcome, session id and payload from the callback. A success with a payload is wrapped as a
 * PaymentToken; an empty payload with a session id leads to a fetch of the session for the
 * payload. A non-success result or an exception after session creation returns null, while errors
 * from creating the session reach the caller.
 */
using Microsoft.Maui.Authentication;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Payment.Paze;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Base;
using OBDATEC.Mobile.CX.Maui.Services.RestApis;
using PazeAddress = OBDATEC.Mobile.CX.Dtos.Payment.Paze.Address;

namespace OBDATEC.Mobile.CX.Maui.Services.Payment;

public class PazePaymentService(IPaymentApi paymentApi) : BaseService, IPazePaymentService
{
    public async Task<PaymentToken?> GetPaymentTokenAsync(PazeOptions pazeOptions, string callbackUrl)
    {
        // Outside the try, so connectivity and API errors from session creation propagate instead
        // of turning into null.
        SessionResponse sessionResponse = await CreatePazeSessionAsync(pazeOptions, callbackUrl);

        try
        {
            // A null or malformed ClientUrl throws here and, being inside the try, ends in null;
            // cancelling the browser flow also throws and is caught.
            WebAuthenticatorResult? result = await WebAuthenticator.Default.AuthenticateAsync(new()
            {
                Url = new Uri(sessionResponse.ClientUrl!),
                CallbackUrl = new Uri(callbackUrl),
            });

            var transactionResult = new PazeTransactionResult(result);
            if (transactionResult.Result == Result.Success)
            {
                if(string.IsNullOrWhiteSpace(transactionResult.Payload) && !string.IsNullOrWhiteSpace(transactionResult.SessionId))
                {
                    // Android devices sometimes go through our callback twice and the payload
                    // gets lost. The user proceeded from the Paze screen but we can still obtain the
                    // payload with the sessionId
                    sessionResponse = await GetPazeSessionAsync(transactionResult.SessionId);
                    // The fetched payload may still be empty, which the next check turns into
                    // null.
                    transactionResult.Payload = sessionResponse.Payload;
                }

                if(string.IsNullOrWhiteSpace(transactionResult.Payload))
                {
                    return null;
                }

                return new PaymentToken
                {
                    PaymentServiceProvider = PaymentServiceProvider.Paze,
                    PaymentType = PaymentType.PazeCard,
                    Token = transactionResult.Payload
                };
            }
        }
        catch { }
        // Reached for any non-success result and for every exception caught above.
        return null;
    }

    private Task<SessionResponse> CreatePazeSessionAsync(PazeOptions pazeOptions, string callbackUrl)
    {
        return CreatePazeSessionAsync(GetPazeSessionRequest(pazeOptions, callbackUrl));
    }

    private async Task<SessionResponse> CreatePazeSessionAsync(CreateSessionRequest sessionRequest)
    {
        // Each API call first checks connectivity and throws when offline.
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        return await paymentApi.CreatePazeSessionAsync(sessionRequest).ConfigureAwait(false);
    }

    private async Task<SessionResponse> GetPazeSessionAsync(string sessionId)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        return await paymentApi.GetPazeSessionAsync(sessionId).ConfigureAwait(false);
    }

    private CreateSessionRequest GetPazeSessionRequest(PazeOptions pazeOptions, string callbackUrl)
    {
        // Only email, amounts, cart details, shipping address and callback vary per order; the
        // other fields are fixed for an authorize-only goods purchase with a full payload.
        return new CreateSessionRequest
        {
            EmailAddress = pazeOptions.EmailAddress,
            ActionCode = ActionCode.PurchaseOrBooking,
            Intent = Intent.Authorize,
            TransactionType = TransactionType.Goods,
            ShippingPreference = ShippingPreference.SetByMerchant,
            BillingPreference = BillingPreference.None,
            PayloadTypeIndicator = PayloadTypeIndicator.Full,
            TransactionAmount = pazeOptions.Amount,
            CartContainsGiftCard = pazeOptions.CartContainsGiftCard,
            OrderForPickup = pazeOptions.OrderForPickup,
            OrderQuantity = pazeOptions.OrderQuantity,
            OrderHighestCost = pazeOptions.OrderHighestCost,
            FinalShippingAddress = GetFinalShippingAddress(pazeOptions),
            CallbackUrl = callbackUrl,
        };
    }

    private PazeAddress? GetFinalShippingAddress(PazeOptions pazeOptions)
    {
        // Pickup orders, or deliveries without an address, send no shipping address.
        if (!pazeOptions.OrderForPickup && pazeOptions.DeliveryAddress is not null)
        {
            return new PazeAddress
            {
                Name = pazeOptions.CustomerName,
                Line1 = pazeOptions.DeliveryAddress.Line1,
                Line2 = pazeOptions.DeliveryAddress.Line2,
                City = pazeOptions.DeliveryAddress.City,
                State = pazeOptions.DeliveryAddress.State,
                Zip = pazeOptions.DeliveryAddress.ZipCode,
            };
        }

        return null;
    }

    private class PazeTransactionResult
    {
        public Result Result { get; }
        public string? SessionId { get; }
        public string? Payload { get; set; }

        public PazeTransactionResult(WebAuthenticatorResult result)
        {
            // A missing or unparsable "result" gives default(Result), the enum's zero value;
            // parsing ignores case, so "SUCCESS" and "success" both match Success.
            Result = GetEnumProperty<Result>(result?.Properties, "result").GetValueOrDefault();
            SessionId = GetValueOrDefault(result?.Properties, "sessionId");
            // Requires a non-null result, since the null-forgiving access throws otherwise; the
            // payload is the callback's access token.
            Payload = result!.AccessToken;
        }

        private string? GetValueOrDefault(Dictionary<string, string>? properties, string propertyName)
        {
            if (properties is null)
            {
                return null;
            }

            if (properties.TryGetValue(propertyName, out var value))
            {
                return value;
            }

            return null;
        }

        /// <summary>
        /// Returns null when the property is missing or does not parse; Enum.TryParse also accepts
        /// numeric strings such as "1".
        /// </summary>
        private T? GetEnumProperty<T>(Dictionary<string, string>? properties, string propertyName) where T : struct
        {
            if (properties is null)
            {
                return null;
            }

            if (properties.TryGetValue(propertyName, out var value) && Enum.TryParse<T>(value, true, out var parsed))
            {
                return parsed;
            }

            return null;
        }
    }
}
