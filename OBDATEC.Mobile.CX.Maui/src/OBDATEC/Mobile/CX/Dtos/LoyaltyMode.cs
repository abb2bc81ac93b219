namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// An enum with the single value AppModen, which is also its default.
/// </summary>
public enum LoyaltyMode
{
    AppModen
}
