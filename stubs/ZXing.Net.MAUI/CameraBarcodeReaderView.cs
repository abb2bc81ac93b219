// Stand-in for ZXing.Net.Maui.Controls.CameraBarcodeReaderView: there is no camera here, so this plain view never detects a barcode.
namespace ZXing.Net.Maui.Controls;

public class CameraBarcodeReaderView : View
{
    public static readonly BindableProperty IsDetectingProperty =
        BindableProperty.Create(nameof(IsDetecting), typeof(bool), typeof(CameraBarcodeReaderView), true);

    public bool IsDetecting
    {
        get => (bool)GetValue(IsDetectingProperty);
        set => SetValue(IsDetectingProperty, value);
    }

    public event EventHandler<BarcodeDetectionEventArgs> BarcodesDetected;
}
