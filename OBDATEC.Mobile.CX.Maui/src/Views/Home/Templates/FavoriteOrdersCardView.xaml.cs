/*
 * A card view that only loads its XAML layout.
 */
namespace OBDATEC.Mobile.CX.Maui.Views.Home.Templates
{
    public partial class FavoriteOrdersCardView : BaseCardView
    {
        public FavoriteOrdersCardView()
        {
            InitializeComponent();
        }
    }
}
