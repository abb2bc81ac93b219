/*
 * Base class carrying an activity's result code and returned intent.
 */
using Android.App;
using Android.Content;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Models
{
    public abstract class BaseActivityResultMsg
    {
        public Result Result { get; set; }
        public Intent Intent { get; set; }
    }
}
