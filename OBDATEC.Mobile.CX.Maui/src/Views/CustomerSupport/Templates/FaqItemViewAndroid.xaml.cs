/*
 * Code-behind for a MAUI content view whose layout is declared in XAML.
 */
using Microsoft.Maui.Controls;

namespace OBDATEC.Mobile.CX.Maui.Views.CustomerSupport.Templates
{
    public partial class FaqItemViewAndroid : ContentView
    {
        public FaqItemViewAndroid()
        {
            // Builds the controls declared in the paired XAML markup.
            InitializeComponent();
        }
    }
}
