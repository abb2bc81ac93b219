/*
 * Message wrapping a single permission request result.
 */
namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Models
{
    public class PermissionRequestCompleteMessage
    {
        public PermissionRequestResult RequestResult { get; set; }
    }
}
