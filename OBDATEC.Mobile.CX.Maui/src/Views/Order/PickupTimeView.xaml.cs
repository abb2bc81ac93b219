/*
 * Pickup time page that binds to its view model and hands itself to that view model as an
 * IViewCallback, through which the time range picker is toggled.
 */
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order;

public partial class PickupTimeView : BaseContentPage, IViewCallback
{
    public PickupTimeView(PickupTimeViewModel viewModel)
    {
        InitializeComponent();
        // The view model calls back through this to open the schedule picker.
        viewModel.ViewCallback = this;
        BindingContext = viewModel;
    }

    public Task ExecuteAsync(object value)
    {
        // The picker is shown and focused when it is not focused, and hidden and unfocused when it
        // is. Any value passed in is ignored.
        timeRangePicker.IsVisible = !timeRangePicker.IsFocused;
        if (!timeRangePicker.IsFocused)
            timeRangePicker.Focus();
        else
            timeRangePicker.Unfocus();

        return Task.CompletedTask;
    }
}
