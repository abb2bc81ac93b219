/*
 * Card view that adds nothing to BaseCardView beyond building its content when constructed.
 */
using Microsoft.Maui.Controls.Shapes;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.ViewModels.Home;
using OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates;

namespace OBDATEC.Mobile.CX.Maui.Views.Home.Templates;

public partial class AccountGuestCardView : BaseCardView
{
    /// <summary>
    /// InitializeComponent builds the card's declared controls; without it the card shows nothing.
    /// </summary>
    public AccountGuestCardView() => InitializeComponent();
}
