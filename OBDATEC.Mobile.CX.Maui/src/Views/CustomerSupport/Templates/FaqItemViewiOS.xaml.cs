/*
 * Content view that builds its UI from paired XAML markup.
 */
using Microsoft.Maui.Controls;

namespace OBDATEC.Mobile.CX.Maui.Views.CustomerSupport.Templates;

public partial class FaqItemViewiOS : ContentView
{
    public FaqItemViewiOS()
    {
        // Named XAML elements stay null until this call runs.
        InitializeComponent();
    }
}
