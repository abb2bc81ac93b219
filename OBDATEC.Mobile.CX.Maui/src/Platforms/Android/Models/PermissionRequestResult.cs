/*
 * Whether a permission was granted, paired with its request code.
 */
namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Models
{
    public class PermissionRequestResult
    {
        public bool IsGranted { get; set; }
        public int PermissionRequestCode { get; set; }
    }
}
