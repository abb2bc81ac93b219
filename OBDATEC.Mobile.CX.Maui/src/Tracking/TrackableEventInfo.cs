/*
 * A named event to track; ToString returns just the name.
 */
namespace OBDATEC.Mobile.CX.Maui.Tracking
{
    public class TrackableEventInfo
    {
        public string Name { get; set; }

        public override string ToString() => Name;
    }
}
