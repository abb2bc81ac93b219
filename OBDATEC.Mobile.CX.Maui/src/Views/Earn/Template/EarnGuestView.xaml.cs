/*
 * Defines a MAUI content view whose controls are built from its paired XAML markup.
 */
namespace OBDATEC.Mobile.CX.Maui.Views.Earn.Template
{
    public partial class EarnGuestView : global::Microsoft.Maui.Controls.ContentView
    {
        public EarnGuestView()
        {
            InitializeComponent();
        }
    }
}
