/*
 * Code-behind for a reusable ContentView whose layout comes entirely from its paired XAML markup.
 */
namespace OBDATEC.Mobile.CX.Maui.Views.Location.Templates
{
    public partial class DeliveryLocationItemView : ContentView
    {
        public DeliveryLocationItemView()
        {
            InitializeComponent();
        }
    }
}
