using Com.Zalvefen.Api.Analytics;
using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.Services.Fraud;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Services;

/// <summary>
/// Device data collection for card and gift-card payments through the Zalvefen SDK (002's
/// binding): the merchant and environment come from the settings, each collection runs under the
/// payment's session id.
/// </summary>
public class ZalvefenFraudDataCollector : IZalvefenFraudDataCollector
{
    public ZalvefenFraudDataCollector(IAppSettings appSettings)
    {
        AnalyticsCollector.SetMerchantId(appSettings.ZalvefenMerchantId.ToString());
        AnalyticsCollector.SetEnvironment(appSettings.ZalvefenEnvironment == FraudDataEnvironment.Production
            ? AnalyticsCollector.EnvironmentProduction
            : AnalyticsCollector.EnvironmentTest);
    }

    public string GetSessionId(string sessionId)
    {
        AnalyticsCollector.SessionId = sessionId;
        // The SDK may keep its own form of the id; without one the offered id stands.
        return AnalyticsCollector.SessionId ?? sessionId;
    }

    public Task<bool> CollectAsync(string sessionId)
    {
        AnalyticsCollector.SessionId = sessionId;
        AnalyticsCollector.CollectAnalytics(true);
        _ = new AnalyticsCollector(Microsoft.Maui.ApplicationModel.Platform.AppContext);
        // The SDK reports a status only for a collection it ran.
        return Task.FromResult(AnalyticsCollector.CollectionStatus is not null);
    }

    public bool SupportsPaymentType(PaymentType paymentType) => paymentType is PaymentType.Card or PaymentType.Device;
}
