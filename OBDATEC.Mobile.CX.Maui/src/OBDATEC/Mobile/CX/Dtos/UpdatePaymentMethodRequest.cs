/*
 * An update to a saved method by token: default and auto-reload flags plus card fields.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class UpdatePaymentMethodRequest
{
    public string Token { get; set; }
    public bool IsDefault { get; set; }
    public bool IsAutoReload { get; set; }
    public UpdateCardInfo UpdateCardInfo { get; set; }
}
