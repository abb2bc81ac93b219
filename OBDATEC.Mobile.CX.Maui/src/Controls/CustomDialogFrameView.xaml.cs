/*
 * A content view that builds its layout from its paired XAML markup when constructed.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace OBDATEC.Mobile.CX.Maui.Controls
{
    public partial class CustomDialogFrameView : ContentView
    {
        public CustomDialogFrameView()
        {
            // Named elements from the XAML stay unset until this call runs.
            InitializeComponent();
        }

        private void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
        {
        }
    }
}
