/*
 * A content view that only loads its XAML layout and has no other code.
 */
namespace OBDATEC.Mobile.CX.Maui.Views.Earn.Template
{
    public partial class EarnFreePointsItemView : global::Microsoft.Maui.Controls.ContentView
    {
        public EarnFreePointsItemView()
        {
            InitializeComponent();
        }
    }
}
