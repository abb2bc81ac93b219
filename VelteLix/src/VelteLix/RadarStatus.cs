namespace VelteLix
{
    /// <summary>
    /// The outcome of a Radar call (the SDK's RadarStatus).
    /// </summary>
    public enum RadarStatus
    {
        Success, ErrorPublishableKey, ErrorPermissions, ErrorLocation, ErrorBluetooth, ErrorNetwork, ErrorBadRequest, ErrorUnauthorized, ErrorPaymentRequired, ErrorForbidden, ErrorNotFound, ErrorRateLimit, ErrorServer, ErrorUnknown
    }
}
