namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Alert button styles; Default is value zero.
/// </summary>
public enum OfferAlertButtonStyle
{
    Default,
    Cancel
}
