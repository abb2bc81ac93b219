/*
 * Gift card contact page that loads its XAML layout, then binds it to the
 * GiftCardContactUsViewModel passed in; its using directives sit inside the namespace block.
 */
namespace OBDATEC.Mobile.CX.Maui.Views.VirtualGiftCard
{
    using OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard;
    using OBDATEC.Mobile.CX.Maui.Views.Base;

    public partial class GiftCardContactUsView : BaseContentPage
    {
        public GiftCardContactUsView(GiftCardContactUsViewModel viewModel)
        {
            this.InitializeComponent();
            this.BindingContext = viewModel;
        }
    }
}
