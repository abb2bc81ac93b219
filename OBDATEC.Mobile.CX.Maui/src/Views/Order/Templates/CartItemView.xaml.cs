/*
 * MAUI view whose visual content is built from its paired XAML markup.
 */
using Microsoft.Maui.Controls;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.Templates
{
    public partial class CartItemView : ContentView
    {
        public CartItemView()
        {
            InitializeComponent();
        }
    }
}
