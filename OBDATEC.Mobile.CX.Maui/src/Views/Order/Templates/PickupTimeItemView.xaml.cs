/*
 * Code-behind for a MAUI content view whose layout comes from its XAML.
 */
using Microsoft.Maui.Controls;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.Templates {
    public partial class PickupTimeItemView : ContentView {
        public PickupTimeItemView() {
            // Loads the child elements declared in the XAML.
            InitializeComponent();
        }
    }
}
