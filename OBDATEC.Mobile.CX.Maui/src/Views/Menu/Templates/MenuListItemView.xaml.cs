/*
 * Code-behind for a MAUI view whose layout is declared in XAML.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu.Templates;

namespace OBDATEC.Mobile.CX.Maui.Views.Menu.Templates;

public partial class MenuListItemView : ContentView
{
    public MenuListItemView()
    {
        // Builds the XAML layout; named child elements exist only afterwards.
        InitializeComponent();
    }
}
