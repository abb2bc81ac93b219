using global::Android.Views;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Utilities;

/// <summary>
/// A native click listener that raises ViewClicked, with the clicked view as sender.
/// </summary>
public class GenericViewClickListener : Java.Lang.Object, View.IOnClickListener
{
    public event EventHandler ViewClicked;

    public void OnClick(View v) => ViewClicked?.Invoke(v, EventArgs.Empty);
}
