/*
 * Gift card checkout page that loads its XAML layout, then binds it to the
 * GiftCardCheckoutViewModel passed in; its using directives sit inside the namespace block.
 */
namespace OBDATEC.Mobile.CX.Maui.Views.VirtualGiftCard
{
    using OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard;
    using OBDATEC.Mobile.CX.Maui.Views.Base;

    public partial class GiftCardCheckoutView : BaseContentPage
    {
        public GiftCardCheckoutView(GiftCardCheckoutViewModel viewModel)
        {
            this.InitializeComponent();
            this.BindingContext = viewModel;
        }
    }
}
