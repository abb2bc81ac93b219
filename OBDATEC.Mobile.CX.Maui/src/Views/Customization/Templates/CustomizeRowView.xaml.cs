/*
 * A list view cell whose displayed content is declared in its paired XAML markup.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui;

namespace OBDATEC.Mobile.CX.Maui.Views.Customization.Templates;
public partial class CustomizeRowView : ViewCell
{
    public CustomizeRowView()
    {
        // Loads the XAML-declared content into this cell; without this call the cell shows
        // nothing.
        InitializeComponent();
    }
}
