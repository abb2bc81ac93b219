namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Utilities;

/// <summary>
/// A native click listener that raises ViewClicked, with the clicked view as sender.
/// </summary>
public class GenericViewClickListener : Java.Lang.Object, global::Android.Views.View.IOnClickListener
{
    public event EventHandler ViewClicked;

    public void OnClick(global::Android.Views.View v) => ViewClicked?.Invoke(v, EventArgs.Empty);
}
