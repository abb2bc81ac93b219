/*
 * Builds a visit-submitted popup in code, binding the contact email label and both buttons'
 * commands to the supplied view model.
 */
using Mopups.Pages;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.AddVisit;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups.AddVisit;

public partial class AddedVisitView : PopupPage
{
    public AddedVisitView(AddedVisitViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }

    private void InitializeComponent()
    {
        var emailLabel = new Label();
        emailLabel.SetBinding(Label.TextProperty, nameof(AddedVisitViewModel.ContactEmail));
        var accountHistoryButton = new Button { Text = AppStrings.AccountHistory };
        accountHistoryButton.SetBinding(Button.CommandProperty, nameof(AddedVisitViewModel.AccountHistoryCommand));
        var closeButton = new Button { Text = AppStrings.CloseButton };
        closeButton.SetBinding(Button.CommandProperty, nameof(AddedVisitViewModel.CloseCommand));
        Content = new VerticalStackLayout { Children = { new Label { Text = AppStrings.AddVisitThanksForSubmitting }, emailLabel, accountHistoryButton, closeButton } };
    }
}
