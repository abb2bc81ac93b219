/*
 * Content page that loads its XAML layout and binds it to the AccountHistoryViewModel it is
 * constructed with.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.More;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.More;

public partial class AccountHistoryView : BaseContentPage
{
    public AccountHistoryView(AccountHistoryViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
