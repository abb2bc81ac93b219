/*
 * Page that receives its view model through the constructor and binds its content to it.
 */
using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.ViewModels.SampleViewModels;
namespace OBDATEC.Mobile.CX.Maui.Views.SampleViews;

public partial class TabViewTestView : global::Microsoft.Maui.Controls.ContentPage
{
    public TabViewTestView(TabViewTestViewModel viewModel)
	{
		InitializeComponent();
        // Assigned after InitializeComponent, so the page's existing child elements inherit this
        // context.
        BindingContext = viewModel;
	}
}
