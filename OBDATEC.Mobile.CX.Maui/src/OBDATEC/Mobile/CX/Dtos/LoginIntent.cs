namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Declares one intent, ForgotPassword, which LoginRequest holds as nullable.
/// </summary>
public enum LoginIntent
{
    ForgotPassword
}
