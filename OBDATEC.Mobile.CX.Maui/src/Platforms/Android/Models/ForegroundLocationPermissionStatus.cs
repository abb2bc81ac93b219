/*
 * Holds the coarse and fine location grant states as separate Android permission values.
 */
using Android.Content.PM;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Models
{
    public class ForegroundLocationPermissionStatus
    {
        public Permission CoarseLocationStatus { get; set; }
        public Permission FineLocationStatus { get; set; }
    }
}
