/*
 * Result message for a Google Pay payment request, adding nothing to its base.
 */
namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Models
{
    public class GooglePayPaymentRequestResultMsg : BaseActivityResultMsg
    {
    }
}
