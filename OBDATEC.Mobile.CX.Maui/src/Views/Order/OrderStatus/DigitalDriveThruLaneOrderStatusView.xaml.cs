/*
 * Shows the drive-thru lane order status page and lets its view model toggle the time range picker
 * through the callback: an unfocused picker is shown and focused, a focused one hidden and
 * unfocused.
 */
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.OrderStatus;

public partial class DigitalDriveThruLaneOrderStatusView : BaseOrderStatusContentPage, IViewCallback
{
    public DigitalDriveThruLaneOrderStatusView(DigitalDriveThruLaneOrderStatusViewModel viewModel)
    {
        InitializeComponent();
        // Lets the view model call ExecuteAsync to toggle the picker.
        viewModel.ViewCallback = this; 
        BindingContext = viewModel;
    }

    public Task ExecuteAsync(object value)
    {
        // The argument is ignored; visibility comes from the focus state read before Focus or
        // Unfocus changes it.
        timeRangePicker.IsVisible = !timeRangePicker.IsFocused;
        if (!timeRangePicker.IsFocused)
        {
            timeRangePicker.Focus();
        }
        else
        {
            timeRangePicker.Unfocus();
        }
        return Task.CompletedTask;
    }
}
