/*
 * A page whose constructor builds the XAML controls, binds the injected view model as their data
 * source and keeps the injected messenger.
 */
namespace OBDATEC.Mobile.CX.Maui.Views.VirtualGiftCard
{
    using OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard;
    using OBDATEC.Mobile.CX.Maui.Services.Providers.Message;
    using OBDATEC.Mobile.CX.Maui.Views.Base;

    public partial class GiftCardDetailsView : BaseContentPage
    {
        private readonly IMessengerProvider messengerProvider;

        /// <summary>
        /// Uses an as cast, so this yields null if the binding context is not this view model type.
        /// </summary>
        private GiftCardDetailsViewModel ViewModel => this.BindingContext as GiftCardDetailsViewModel;

        public GiftCardDetailsView(GiftCardDetailsViewModel yourGiftCardViewModel, IMessengerProvider messengerProvider)
        {
            this.InitializeComponent();
            // Set after InitializeComponent, so the controls created from the XAML inherit this
            // context and their bindings resolve against the injected view model.
            this.BindingContext = yourGiftCardViewModel;
            this.messengerProvider = messengerProvider;
        }

        private void amountPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
