/*
 * Builds the corporate contact page and binds its XAML to the view model passed to the
 * constructor.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.CustomerSupport;

namespace OBDATEC.Mobile.CX.Maui.Views.CustomerSupport;
public partial class CorporateContactView : Base.BaseContentPage
{
    public CorporateContactView(CorporateContactViewModel viewModel)
    {
        InitializeComponent();
        // Bindings declared in the XAML resolve against this view model.
        this.BindingContext = viewModel;
    }
}
