namespace OBDATEC.Mobile.CX.Maui.Models;

/// <summary>
/// Navigation parameter names, read through nameof.
/// </summary>
public enum ParameterKeys
{
    ChangePasswordRequest
}
