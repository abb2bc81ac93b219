/*
 * Code-behind for a card view whose layout is defined in XAML.
 */
namespace OBDATEC.Mobile.CX.Maui.Views.Home.Templates
{
    public partial class LoyaltyCardView : BaseCardView
    {
        public LoyaltyCardView()
        {
            // Loads the XAML layout; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
