/*
 * Code-behind for a ContentView whose layout is defined in XAML.
 */
using Microsoft.Maui.Controls;

namespace OBDATEC.Mobile.CX.Maui.Views.Home.Templates;

public partial class ContentCardButtonView : ContentView
{
    public ContentCardButtonView()
    {
        InitializeComponent();
    }
}
