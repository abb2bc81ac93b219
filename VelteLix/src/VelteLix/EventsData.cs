namespace VelteLix
{
    /// <summary>
    /// What the SDK reports when new events arrive: the events and the user they belong to.
    /// </summary>
    public class EventsData
    {
        public RadarEvent[] Events { get; set; }

        public RadarUser User { get; set; }
    }
}
