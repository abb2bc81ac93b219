namespace OBDATEC.Mobile.CX.Maui.Exceptions;

/// <summary>
/// Codes of the service errors the server sends inside an error body.
/// </summary>
public static class ServiceErrorCode
{
    public const int IdempotencyKeyUsedAlready = 1001;
    public const int PreviousOrderIdAndGuid = 1005;
}
