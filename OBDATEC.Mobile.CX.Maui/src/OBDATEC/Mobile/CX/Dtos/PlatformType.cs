namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// The platform names a push registration gives.
/// </summary>
public static class PlatformType
{
    public const string Android = "Android";
}
