/*
 * Topic selection page that loads its XAML layout, then binds it to the SelectYourTopicViewModel
 * passed to its constructor.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.More.ContactCustomerCare;

public partial class SelectYourTopicView : BaseContentPage
{
    public SelectYourTopicView(SelectYourTopicViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
