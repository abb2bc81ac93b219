namespace VelteLix
{
    /// <summary>
    /// The kind of a Radar event; kinds not listed here read as Unknown.
    /// </summary>
    public enum RadarEventType
    {
        Unknown, UserExitedGeofence, UserUpdatedTrip, UserStoppedTrip
    }
}
