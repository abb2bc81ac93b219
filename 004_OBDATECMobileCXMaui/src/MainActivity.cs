using Android.App;
using Android.Content;
using Android.Content.PM;
using CommunityToolkit.Mvvm.Messaging;
using OBDATEC.Mobile.CX.Maui.Platforms.Android.Models;
using OBDATEC.Mobile.CX.Maui.Platforms.Android.Utilities;

namespace OBDATEC.Mobile.CX.Maui;

/// <summary>
/// The app's one activity. Activity and permission results go out as messages: Google Pay's
/// (request code 1000) to DevicePaymentService, permission answers to whoever asked, and the rest
/// to the callbacks registered for their request codes.
/// </summary>
[Activity(MainLauncher = true, Exported = true, LaunchMode = LaunchMode.SingleTop)]
public class MainActivity : MauiAppCompatActivity
{
    private const int GooglePayRequestCode = 1000;

    protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
    {
        base.OnActivityResult(requestCode, resultCode, data);

        if (requestCode == GooglePayRequestCode)
        {
            WeakReferenceMessenger.Default.Send(new GooglePayPaymentRequestResultMsg { Result = resultCode, Intent = data });
            return;
        }

        ExtendedActivityResultCallbackRegistry.InvokeActivityResultCallback(requestCode, resultCode, data);
    }

    public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
    {
        base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

        WeakReferenceMessenger.Default.Send(new PermissionRequestCompleteMessage
        {
            RequestResult = new PermissionRequestResult
            {
                PermissionRequestCode = requestCode,
                IsGranted = grantResults.Length > 0 && grantResults.All(result => result == Permission.Granted)
            }
        });
    }
}
