namespace OBDATEC.Mobile.CX.Maui.Services.Payment;

/// <summary>
/// Supplies the token or id used for a PayPal-type payment when the selected payment method has
/// none of its own.
/// </summary>
public partial interface IPayPalPaymentProviderServiceManager
{
}
