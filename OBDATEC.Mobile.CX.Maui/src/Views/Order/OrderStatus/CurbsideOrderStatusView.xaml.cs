/*
 * Shows a curbside order status page and lets its view model toggle one of two pickers through a
 * callback. A true bool argument selects the time range picker, and any other value selects the
 * parking space picker. An unfocused picker is made visible and focused, and a focused one is
 * hidden and unfocused.
 */
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.OrderStatus;

public partial class CurbsideOrderStatusView : BaseOrderStatusContentPage, IViewCallback
{
    public CurbsideOrderStatusView(CurbsideOrderStatusViewModel curbsideOrderStatusViewModel)
    {
        InitializeComponent();
        // Gives the view model this page as its callback target, so it can call ExecuteAsync.
        curbsideOrderStatusViewModel.ViewCallback = this;
        BindingContext = curbsideOrderStatusViewModel;
    }

    public Task ExecuteAsync(object value)
    {
        if (value is bool isTimeRangePicker && isTimeRangePicker)
        {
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
            
        // Reached for false, null or any non-bool value.
        parkingSpacePicker.IsVisible = !parkingSpacePicker.IsFocused;
        if (!parkingSpacePicker.IsFocused)
        {
            parkingSpacePicker.Focus();
        }
        else
        {
            parkingSpacePicker.Unfocus();
        }

        return Task.CompletedTask;
    }
}
