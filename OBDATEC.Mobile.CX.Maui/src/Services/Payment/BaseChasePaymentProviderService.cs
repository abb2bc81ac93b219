/*
 * Turns raw card details into a Chase payment token by running JavaScript downloaded from the
 * provider on the device. TokenizeCardAsync first opens a fraud data collection session. It then
 * runs the encryption script in one engine and the key script in a second, copies the PIE key
 * object from the key engine into the encryption engine, and calls ProtectPANandCVV there. The
 * encrypted fields are packed into EncryptedCardData, whose JSON hash becomes the token, while
 * only the last four digits, expiry, name and zip code are kept in clear form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Payment;
using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Fraud;
using OBDATEC.Mobile.CX.Maui.Services.RestApis;

namespace OBDATEC.Mobile.CX.Maui.Services.Payment;

public abstract class BaseChasePaymentProviderService : BasePaymentProviderService, IChasePaymentProviderService
{
    protected readonly IAppSettings appSettings;
    /// <summary>
    /// Two engines keep the encryption library and the subscriber key script apart; the key reaches
    /// the encryption engine only through the explicit copy in TokenizeCardAsync.
    /// </summary>
    private readonly IJavascriptEngineService encryptionScriptService;
    private readonly IJavascriptEngineService keyScriptService;
    private readonly IPaymentApi paymentApi;
    private readonly IFraudDataCollector fraudDataCollector;

    private bool encryptionScriptInitialized;
    /// <summary>
    /// Static, so one client serves every script download across all instances.
    /// </summary>
    private static HttpClient httpClient = new HttpClient();

    public BaseChasePaymentProviderService(IJavascriptEngineService encryptionScriptService,
        IJavascriptEngineService keyScriptService,
        IZalvefenFraudDataCollector fraudDataCollector,
        IPaymentApi paymentApi,
        IAppSettings appSettings)
    {
        this.encryptionScriptService = encryptionScriptService;
        this.keyScriptService = keyScriptService;
        this.fraudDataCollector = fraudDataCollector;
        this.paymentApi = paymentApi;
        this.appSettings = appSettings;
    }

    protected async Task<MerchantCredentials> GetMerchantCredentialsAsync(int? locationId)
    {
        return await paymentApi.GetMerchantCredentialsAsync(locationId).ConfigureAwait(false);
    }

    public async Task InitializeEncryptionScriptAsync()
    {
        // When encryptionScriptInitialized is set, the download and run are skipped.
        if (!encryptionScriptInitialized)
        {
            string url = $"{appSettings.ChaseEncryptionUrl}/pie/v1/encryption.js";
            await LoadScriptAsync(encryptionScriptService, url).ConfigureAwait(false);
        }
    }

    private async Task<ChaseEncryptionKey> GetKeyAsync(string format, string subscriberId)
    {
        string baseUrl = appSettings.ChaseEncryptionUrl; 
        // Format and subscriber id are joined with no separator, so format "64" and id "123" give
        // .../pie/v1/64123/getkey.js.
        string url = $"{baseUrl}/pie/v1/{format}{subscriberId}/getkey.js";
        await LoadScriptAsync(keyScriptService, url).ConfigureAwait(false);

        // Running the key script leaves a global named PIE in the key engine, which is read back
        // here as ChaseEncryptionKey.
        return await keyScriptService.GetValueAsync<ChaseEncryptionKey>("PIE").ConfigureAwait(false);
    }

    public override async Task<PaymentToken> TokenizeCardAsync(CardInfoClient cardInfo)
    {
        // Fraud data collection runs before any encryption, and its session id is stored on the
        // returned token.
        var sessionId = await GetFraudDataCollectorSessionId();
        await InitializeEncryptionScriptAsync();

        string format = "64";
        string subscriberId = appSettings.ChaseSubscriberId;
        var key = await GetKeyAsync(format, subscriberId).ConfigureAwait(false);

        // ProtectPANandCVV reads PIE as a global of its own engine, so the key must be set here
        // before the call below.
        await encryptionScriptService.SetValueAsync("PIE", key).ConfigureAwait(false);

        // With mode Second, splitEncryption is false; only mode First would pass true to the
        // script.
        var mode = EncryptionMode.Second;
        bool splitEncryption = mode == EncryptionMode.First;
        var encryptedResult = await encryptionScriptService.InvokeAsync<List<string>>("ProtectPANandCVV", cardInfo.Number, cardInfo.Cvv, splitEncryption).ConfigureAwait(false);
        // The script's list is read in order as card number, CVV and integrity check value, and
        // ElementAtOrDefault leaves a field null if fewer strings come back.
        var encryptedData = new EncryptedCardData
        {
            EncryptedCardNumber = encryptedResult.ElementAtOrDefault(0),
            EncryptedCVV = encryptedResult.ElementAtOrDefault(1),
            IntegrityCheckValue = encryptedResult.ElementAtOrDefault(2),
            KeyId = key.key_id,
            Phase = key.phase,
            Mode = mode,
            Format = format,
        };

        // The token is a hash of the whole encrypted payload's JSON, so a change to any field or
        // to how it serializes changes the token.
        string hashText = Hasher.Default.ComputeHash(Newtonsoft.Json.JsonConvert.SerializeObject(encryptedData));

        var cardBrand = GetCardBrand(cardInfo.Number);
        return new PaymentToken
        {
            FraudDataCollectorSessionId = sessionId,
            CardInfo = new CardInfo
            {
                Brand = cardBrand.ToString(),
                CardBrand = cardBrand,
                ExpirationMonth = cardInfo.ExpirationDate.Month.ToString(),
                ExpirationYear = cardInfo.ExpirationDate.Year.ToString(),
                Id = encryptedData.EncryptedCardNumber,
                Name = cardInfo.Name,
                Number = CardInfoUtility.GetLastFourDigits(cardInfo.Number),
                PaymentServiceProvider = PaymentServiceProvider.Chase,
                ZipCode = cardInfo.ZipCode
            },
            Token = hashText,
            CardBrand = cardBrand,
            CardLastFour = CardInfoUtility.GetLastFourDigits(cardInfo.Number),
            PaymentServiceProvider = PaymentServiceProvider.Chase,
            PaymentType = PaymentType.Card,
            ChaseEncryptedCardData = encryptedData
        };
    }

    private async Task LoadScriptAsync(IJavascriptEngineService javascriptEngine, string url)
    {
        string script = await GetAsync(url).ConfigureAwait(false);
        await javascriptEngine.ExecuteAsync(script).ConfigureAwait(false);
    }

    private async Task<string> GetAsync(string url)
    {
        var response = await httpClient.GetAsync(url).ConfigureAwait(false);
        return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
    }

    public Task<bool> ValidatePANChecksumAsync(string cardNumber)
    {
        // The function lives in the encryption engine, so the encryption script must already have
        // been loaded there.
        return encryptionScriptService.InvokeAsync<bool>("ValidatePANChecksum", cardNumber);
    }

    public override IFraudDataCollector GetFraudDataCollector()
    {
        return fraudDataCollector;
    }

    private async Task<string> GetFraudDataCollectorSessionId()
    {
        // A fresh GUID is offered to the collector, which returns the id actually used; that id is
        // collected on and returned.
        string sessionId = Guid.NewGuid().ToString();
        sessionId = fraudDataCollector.GetSessionId(sessionId);
        await fraudDataCollector.CollectAsync(sessionId);
        return sessionId;
    }
}
