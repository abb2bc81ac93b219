/*
 * Card view, derived from BaseCardView, whose constructor only loads its XAML-defined layout.
 */
namespace OBDATEC.Mobile.CX.Maui.Views.Home.Templates;

public partial class AccountSignedInCardView : BaseCardView
{
       
    public AccountSignedInCardView()
    {
        InitializeComponent();
    }
}
