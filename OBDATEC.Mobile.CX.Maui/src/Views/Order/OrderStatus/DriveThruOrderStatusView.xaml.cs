/*
 * Drive-thru order status page that binds to its view model and registers itself as that view
 * model's IViewCallback, so the view model can show or hide the time range picker.
 */
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.OrderStatus;

public partial class DriveThruOrderStatusView : BaseOrderStatusContentPage, IViewCallback
{
    public DriveThruOrderStatusView(DriveThruOrderStatusViewModel viewModel)
    {
        InitializeComponent();
        // The view model calls back through this to open or close the time picker.
        viewModel.ViewCallback = this;
        BindingContext = viewModel;
    }

    public Task ExecuteAsync(object value)
    {
        // Visibility follows the focus state from before this call: a closed picker is shown, then
        // focused, and an open one is hidden, then unfocused. The value is not used.
        timeRangePicker.IsVisible = !timeRangePicker.IsFocused;
        if (!timeRangePicker.IsFocused)
            timeRangePicker.Focus();
        else
            timeRangePicker.Unfocus();

        return Task.CompletedTask;
    }
}
