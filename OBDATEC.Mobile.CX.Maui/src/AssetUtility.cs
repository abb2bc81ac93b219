/*
 * Opens the named file from the Android app's packaged assets as a stream, through the global
 * application context.
 */
using Android.App;
using Android.Content.Res;

namespace OBDATEC.Mobile.CX.Maui;

public static class AssetUtility
{
    public static Stream GetAssetStream(string filename)
    {
        return Android.App.Application.Context.Assets.Open(filename);
    }
}
