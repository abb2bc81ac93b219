/*
 * Pairs the foreground and background location permission results. Services count as denied only
 * when the foreground status is Denied, whatever the background status is.
 */
namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class LocationPermissionStatus
    {
        public PermissionStatus BackgroundAccessStatus { get; set; }

        public PermissionStatus ForegroundAccessStatus { get; set; }

        public bool AreLocationServicesDenied => ForegroundAccessStatus == PermissionStatus.Denied;

        public bool AreBackgroundPermissionsDeclared { get; set; }
    }
}
