using OBDATEC.Mobile.CX.Maui.ViewModels.Earn;
using OBDATEC.Mobile.CX.Maui.Views.Base;
using ZXing.Net.Maui;

namespace OBDATEC.Mobile.CX.Maui.Views.Earn;

public partial class ScanOfferCouponView : BaseContentPage
{
    private readonly ScanOfferCouponViewModel viewModel;

    public ScanOfferCouponView(ScanOfferCouponViewModel viewModel)
    {
        InitializeComponent();
        this.viewModel = viewModel;
        BindingContext = viewModel;
    }

    /// <summary>
    /// The reader raises this off the main thread; the first code read goes to the view model.
    /// </summary>
    private void OnBarcodesDetected(object sender, BarcodeDetectionEventArgs e) =>
        viewModel.ScanResultCommand.Execute(e.Results?.FirstOrDefault());
}
