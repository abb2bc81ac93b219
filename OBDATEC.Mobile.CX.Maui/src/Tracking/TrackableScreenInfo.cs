/*
 * A named screen to track; ToString returns just the name.
 */
namespace OBDATEC.Mobile.CX.Maui.Tracking
{
    public class TrackableScreenInfo
    {
        public string Name { get; set; }

        public override string ToString() => Name;
    }
}
