/*
 * Shows a digital-lane order status page bound to its view model, which gets this page as its view
 * callback; each callback call toggles the time range picker between shown and focused, and hidden
 * and unfocused.
 */
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.OrderStatus;

public partial class DigitalLaneOrderStatusView : BaseOrderStatusContentPage, IViewCallback
{
    public DigitalLaneOrderStatusView(DigitalLaneOrderStatusViewModel digitalLaneOrderStatusViewModel)
    {
        InitializeComponent();
        digitalLaneOrderStatusViewModel.ViewCallback = this;
        BindingContext = digitalLaneOrderStatusViewModel;
    }

    public Task ExecuteAsync(object value)
    {
        // Visibility is read from the focus state before it changes: an unfocused picker is shown
        // and then focused, while a focused one is hidden and then unfocused.
        timeRangePicker.IsVisible = !timeRangePicker.IsFocused;
        if(!timeRangePicker.IsFocused)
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
