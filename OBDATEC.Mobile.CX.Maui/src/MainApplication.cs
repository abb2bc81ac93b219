/*
 * Android application class for the MAUI app: it requests a large heap, forces the non-night
 * theme, and builds the app through MauiProgram.CreateMauiApp.
 */
using Android.App;
using Android.Runtime;
using AndroidX.AppCompat.App;

namespace OBDATEC.Mobile.CX.Maui;

[Application(LargeHeap = true)]
public class MainApplication : MauiApplication
{
    public MainApplication(IntPtr handle, JniHandleOwnership ownership)
        : base(handle, ownership)
    {
        // Set in the constructor, so it takes effect before OnCreate and before any activity
        // starts.
        AppCompatDelegate.DefaultNightMode = AppCompatDelegate.ModeNightNo;
    }

    public override void OnCreate()
    {
        base.OnCreate();
    }

    protected override Microsoft.Maui.Hosting.MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();
}
