namespace OBDATEC.Mobile.CX.Maui.Services.Payment;

/// <summary>
/// The payment provider that checks and encrypts cards with Chase's scripts.
/// </summary>
public interface IChasePaymentProviderService : IPaymentProviderService
{
}
