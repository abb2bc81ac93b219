/*
 * Builds the feedback page from its XAML and binds it to the view model passed in.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.More.ContactCustomerCare;

public partial class SubmitFeedbackView : BaseContentPage
{
    /// <summary>
    /// Whoever creates this page must supply the view model.
    /// </summary>
    public SubmitFeedbackView(SubmitFeedbackViewModel submitFeedbackViewModel)
    {
        InitializeComponent();

        BindingContext = submitFeedbackViewModel;
    }
}
