namespace VelteLix
{
    /// <summary>
    /// One location update of a tracking call, with the events and user it produced.
    /// </summary>
    public class TrackData
    {
        public RadarStatus Status { get; set; }

        public RadarLocation Location { get; set; }

        public RadarEvent[] Events { get; set; }

        public RadarUser User { get; set; }
    }
}
