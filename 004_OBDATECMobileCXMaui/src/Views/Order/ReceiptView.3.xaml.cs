using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using OBDATEC.Mobile.CX.Maui.Views.Base;
using OBDATEC.Mobile.CX.Maui.Views.Home;
using OBDATEC.Mobile.CX.Maui.Views.Location;

namespace OBDATEC.Mobile.CX.Maui.Views.Order;

public partial class ReceiptView : BaseContentPage
{
    /// <summary>
    /// Code-behind only builds the page; receipt data and actions come from the bound view model.
    /// </summary>
    public ReceiptView()
    {
        // Must run first so named XAML elements exist before any use.
        InitializeComponent();
    }
    
}
