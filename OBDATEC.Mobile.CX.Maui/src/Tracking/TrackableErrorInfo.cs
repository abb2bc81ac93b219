/*
 * A named error to track; ToString returns just the name.
 */
namespace OBDATEC.Mobile.CX.Maui.Tracking
{
    public class TrackableErrorInfo
    {
        public string Name { get; set; }

        public override string ToString() => Name;
    }
}
