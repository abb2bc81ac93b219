namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Pairs a token with the confirmation code submitted for it.
/// </summary>
public class MFACodeConfirmationRequest
{
    public string Token { get; set; }
    public string Code { get; set; }
}
