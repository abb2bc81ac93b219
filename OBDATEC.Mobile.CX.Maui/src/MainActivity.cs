using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using CommunityToolkit.Mvvm.Messaging;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Maui.Platforms.Android.Models;
using OBDATEC.Mobile.CX.Maui.Platforms.Android.Utilities;
using OBDATEC.Mobile.CX.Maui.Services.DeepLink;

namespace OBDATEC.Mobile.CX.Maui;

/// <summary>
/// The app's one activity. Activity and permission results go out as messages: Google Pay's
/// (request code 1000) to DevicePaymentService, permission answers to whoever asked, and the rest
/// to the callbacks registered for their request codes. A link of the app's host (its app links,
/// the host of LegacyDeepLinkHostnames) that Android hands it at create or as a new intent goes to
/// the app's link handling.
/// </summary>
[Activity(MainLauncher = true, Exported = true, LaunchMode = LaunchMode.SingleTop)]
[IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable },
    DataSchemes = new[] { "http", "https" }, DataHost = "localhost", AutoVerify = true)]
public class MainActivity : MauiAppCompatActivity
{
    private const int GooglePayRequestCode = 1000;

    protected override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        OpenLink(Intent);
    }

    protected override void OnNewIntent(Intent intent)
    {
        base.OnNewIntent(intent);
        OpenLink(intent);
    }

    private static void OpenLink(Intent intent)
    {
        if (Uri.TryCreate(intent?.Data?.ToString(), UriKind.Absolute, out var link))
        {
            _ = ServicesProvider.GetProvider<IDeepLinkService>().HandleUniversalLink(link);
        }
    }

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
