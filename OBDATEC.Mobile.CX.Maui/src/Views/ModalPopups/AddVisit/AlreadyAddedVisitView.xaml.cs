/*
 * Builds an already-added-visit popup in code, binding the explanation text and the customer-care
 * and close button commands to the supplied view model.
 */
using Mopups.Pages;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.AddVisit;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups.AddVisit;

public partial class AlreadyAddedVisitView : PopupPage
{
    public AlreadyAddedVisitView(AlreadyAddedVisitViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }

    private void InitializeComponent()
    {
        var onlyOneVisitLabel = new Label();
        onlyOneVisitLabel.SetBinding(Label.TextProperty, nameof(AlreadyAddedVisitViewModel.OnlyOneVisitText));
        var contactButton = new Button { Text = AppStrings.AddVisitContactCCText };
        contactButton.SetBinding(Button.CommandProperty, nameof(AlreadyAddedVisitViewModel.ContactCustomerCareCommand));
        var closeButton = new Button { Text = AppStrings.CloseButton };
        closeButton.SetBinding(Button.CommandProperty, nameof(AlreadyAddedVisitViewModel.CloseCommand));
        Content = new VerticalStackLayout { Children = { new Label { Text = AppStrings.AddVisitAlreadyAddedVisitText }, onlyOneVisitLabel, contactButton, closeButton } };
    }
}
