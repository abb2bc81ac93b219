namespace OBDATEC.Mobile.CX.Maui.Services.Fraud;

/// <summary>
/// The fraud data collector of the Zalvefen analytics SDK.
/// </summary>
public interface IZalvefenFraudDataCollector : IFraudDataCollector
{
}
