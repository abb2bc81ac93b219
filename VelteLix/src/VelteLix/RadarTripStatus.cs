namespace VelteLix
{
    /// <summary>
    /// A trip's state (the SDK's RadarTrip.RadarTripStatus).
    /// </summary>
    public enum RadarTripStatus
    {
        Unknown, Started, Approaching, Arrived, Expired, Completed, Canceled
    }
}
