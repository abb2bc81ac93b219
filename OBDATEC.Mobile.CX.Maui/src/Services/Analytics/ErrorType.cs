namespace OBDATEC.Mobile.CX.Maui.Services.Analytics;

/// <summary>
/// The "errorType" values of analytics error events, logged by name.
/// </summary>
public enum ErrorType
{
    incompleteFields,
    invalidCode
}
