/*
 * A reusable MAUI content view whose code-behind only loads its markup-defined layout.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using System.Runtime.CompilerServices;
using OBDATEC.Mobile.CX.Maui.ViewModels.More.Template;

namespace OBDATEC.Mobile.CX.Maui.Views.More.Template
{
    public partial class UserSettingsButtonItemView : ContentView
    {
        public UserSettingsButtonItemView()
        {
            // Builds the controls declared in the XAML markup, so named elements stay unset until
            // this call runs.
            InitializeComponent();
        }
    }
}
