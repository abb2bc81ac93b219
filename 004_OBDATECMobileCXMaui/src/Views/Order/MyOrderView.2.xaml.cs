using Microsoft.Maui.Layouts;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order;

public partial class MyOrderView : BaseContentPage, ITitleViewUpdate
{
    MyOrderViewModel ViewModel;

    public MyOrderView(MyOrderViewModel viewModel)
    {
        // Must run first so named XAML elements exist before the binding context is assigned.
        InitializeComponent();
        ViewModel = viewModel;
        // The view model is injected, so bindings in the XAML resolve against it once the
        // component tree exists.
        BindingContext = viewModel;
        
    }

}
