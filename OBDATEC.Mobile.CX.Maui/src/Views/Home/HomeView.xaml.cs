/*
 * Builds the home page from its XAML layout and binds it to the given view model.
 */
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.ViewModels.Home;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Home;

public partial class HomeView : BaseContentPage
{
    public HomeView(HomeViewModel viewModel)
    {
        InitializeComponent();
        // XAML bindings on this page read from this view model.
        BindingContext = viewModel;
    }
}
