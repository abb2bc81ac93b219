// Stand-in for ZXing.Net.Maui.BarcodeDetectionEventArgs: the barcodes a reader detected.
namespace ZXing.Net.Maui;

public class BarcodeDetectionEventArgs : EventArgs
{
    public BarcodeDetectionEventArgs(BarcodeResult[] results) => Results = results;

    public BarcodeResult[] Results { get; }
}
