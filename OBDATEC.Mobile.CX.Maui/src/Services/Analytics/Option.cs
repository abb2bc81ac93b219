namespace OBDATEC.Mobile.CX.Maui.Services.Analytics;

/// <summary>
/// The "option" values of analytics events, logged by name.
/// </summary>
public enum Option
{
    Email,
    Share
}
