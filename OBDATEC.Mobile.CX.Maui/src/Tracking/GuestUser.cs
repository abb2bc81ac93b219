/*
 * A TrackableUser built from the fixed value "Guest" plus the given device.
 */
namespace OBDATEC.Mobile.CX.Maui.Tracking
{
    public class GuestUser : TrackableUser
    {
        public GuestUser(string device) : base("Guest", device)
        {
        }
    }
}
