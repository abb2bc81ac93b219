// Stand-in for ZXing.Net.Maui.BarcodeResult: a decoded barcode's text.
namespace ZXing.Net.Maui;

public class BarcodeResult
{
    public string Value { get; set; }
}
