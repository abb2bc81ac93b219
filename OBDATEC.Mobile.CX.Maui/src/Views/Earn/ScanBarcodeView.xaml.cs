/*
 * Binds this base page to the ScanBarcodeViewModel it receives, and contains no code beyond that
 * binding.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Earn;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Earn;

public partial class ScanBarcodeView : BaseContentPage
{
    public ScanBarcodeView(ScanBarcodeViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
