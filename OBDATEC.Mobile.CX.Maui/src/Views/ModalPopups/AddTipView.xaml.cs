using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.Views.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups;

public partial class AddTipView : BaseContentPage, IViewCallback
{
	public AddTipView(AddTipViewModel addTipViewModel)
	{
		InitializeComponent();
		addTipViewModel.ViewCallback = this;
		BindingContext = addTipViewModel;
	}

	/// <summary>
	/// True opens the amount picker ("Other"), false closes it (a preset amount).
	/// </summary>
	public Task ExecuteAsync(object value)
	{
		var open = value is true;
		tipAmountPicker.IsVisible = open;
		if (open)
			tipAmountPicker.Focus();
		else
			tipAmountPicker.Unfocus();

		return Task.CompletedTask;
	}
}
