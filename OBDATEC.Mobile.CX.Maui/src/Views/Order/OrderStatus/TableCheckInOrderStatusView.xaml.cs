/*
 * Table check-in order status page that registers itself as its view model's IViewCallback, so the
 * view model can toggle either the time range picker or the table number picker.
 */
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.OrderStatus;

public partial class TableCheckInOrderStatusView : BaseOrderStatusContentPage, IViewCallback
{
    public TableCheckInOrderStatusView(TableCheckInOrderStatusViewModel viewModel)
    {
        InitializeComponent();
        // Set before BindingContext so the callback is already in place when the view model first
        // receives calls from the bound page.
        viewModel.ViewCallback = this;
        BindingContext = viewModel;
    }

    /// <summary>
    /// A boxed true toggles the time picker; any other value toggles the table-number picker.
    /// </summary>
    public Task ExecuteAsync(object value)
    {
        // Only a boxed bool true picks the time picker; false, null or the string "true" all
        // toggle tableNumberPicker.
        var picker = value is true ? timeRangePicker : tableNumberPicker;
        picker.IsVisible = !picker.IsFocused;
        if (!picker.IsFocused)
            picker.Focus();
        else
            picker.Unfocus();

        return Task.CompletedTask;
    }
}
