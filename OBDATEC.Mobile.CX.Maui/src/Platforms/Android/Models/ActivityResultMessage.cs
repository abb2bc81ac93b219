using Android.App;
using Android.Content;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Models
{
    /// <summary>
    /// RequestCode, Result and Data mirror the three arguments of an activity result callback.
    /// </summary>
    public class ActivityResultMessage
    {
        public int RequestCode { get; set; }
        public Result Result { get; set; }
        public Intent Data { get; set; }

        /// <summary>
        /// This property will be true if the OnActivityResult callback is triggered from a Deeplink flow (Intent != null), which is triggered from the OS instead of this App.
        /// </summary>
        public bool FromDeepLink { get; set; }

        public ActivityResultMessage() { }
    }
}
