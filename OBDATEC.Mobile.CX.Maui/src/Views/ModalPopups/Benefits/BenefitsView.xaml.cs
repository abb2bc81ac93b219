/*
 * Builds a popup holding just one close button, whose command binds to the supplied view model's
 * close command.
 */
using Mopups.Pages;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Benefits;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups.Benefits;

public partial class BenefitsView : PopupPage
{
    public BenefitsView(BenefitsViewModel benefitsViewModel)
    {
        InitializeComponent();
        BindingContext = benefitsViewModel;
    }

    private void InitializeComponent()
    {
        var closeButton = new Button { Text = AppStrings.CloseButton };
        closeButton.SetBinding(Button.CommandProperty, nameof(BenefitsViewModel.CloseCommand));
        Content = new VerticalStackLayout { Children = { closeButton } };
    }
}
