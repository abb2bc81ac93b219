/*
 * Code-behind for a XAML ContentView that only loads its markup.
 */
namespace OBDATEC.Mobile.CX.Maui.Views.Order.Templates
{
    public partial class UpsellItemCardView : ContentView
    {
        public UpsellItemCardView()
        {
            // Builds the controls declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
