/*
 * Loads this page's XAML layout and binds it to the thank-you feedback view model passed into the
 * constructor.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.More.ContactCustomerCare;

public partial class ThankYouFeedbackView : BaseContentPage
{
    public ThankYouFeedbackView(ThankYouFeedbackViewModel thankYouFeedbackViewModel)
    {
        InitializeComponent();
        // Set after InitializeComponent, so the XAML-created elements exist and inherit this view
        // model for their bindings.
        BindingContext = thankYouFeedbackViewModel;
    }
}
