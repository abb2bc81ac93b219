namespace OBDATEC.Mobile.CX.Maui.Views.More
{
	public partial class TransferGiftCardBalanceView : global::OBDATEC.Mobile.CX.Maui.Views.Base.BaseContentPage
	{
		public TransferGiftCardBalanceView(global::OBDATEC.Mobile.CX.Maui.ViewModels.More.TransferGiftCardBalanceViewModel viewModel)
		{
			InitializeComponent();
			BindingContext = viewModel;
		}
	}
}
