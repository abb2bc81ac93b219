namespace OBDATEC.Mobile.CX.Maui.Services.Payment;

/// <summary>
/// The Chase provider: cards are tokenised through its encryption script, Google Pay through its
/// gateway.
/// </summary>
public interface IChasePaymentProviderService : IPaymentProviderService
{
}
