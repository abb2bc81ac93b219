/*
 * Builds the page from its XAML markup and binds it to the view model it receives.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.CustomerSupport;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.CustomerSupport;

public partial class FaqsView : BaseContentPage
{
    public FaqsView(FaqsViewModel faqsViewModel)
    {
        InitializeComponent();
        // Bindings declared in the XAML resolve against this object.
        this.BindingContext = faqsViewModel;
    }
}
