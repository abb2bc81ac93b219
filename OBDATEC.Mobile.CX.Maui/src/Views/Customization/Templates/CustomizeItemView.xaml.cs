/*
 * Code-behind for a MAUI content view whose constructor builds its XAML-defined layout.
 */
namespace OBDATEC.Mobile.CX.Maui.Views.Customization.Templates
{
    public partial class CustomizeItemView : ContentView
    {
        public CustomizeItemView()
        {
            InitializeComponent();
        }
    }
}
