/*
 * Builds the page in code, with footer items scrolling beneath a transparent time picker, all
 * bound to the view model, which toggles that picker through ExecuteAsync.
 */
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.OrderStatus;

public partial class FoodLockerOrderStatusView : BaseOrderStatusContentPage, IViewCallback
{
    public FoodLockerOrderStatusView(FoodLockerOrderStatusViewModel viewModel)
    {
        InitializeComponent();
        viewModel.ViewCallback = this;
        this.BindingContext = viewModel;
    }

    public Task ExecuteAsync(object value)
    {
        // An unfocused picker is made visible and focused, and a focused one is hidden and
        // unfocused; Opacity 0 keeps it unseen either way.
        timeRangePicker.IsVisible = !timeRangePicker.IsFocused;
        if (!timeRangePicker.IsFocused)
            timeRangePicker.Focus();
        else
            timeRangePicker.Unfocus();

        return Task.CompletedTask;
    }

    private ExtendedPicker timeRangePicker;

    private void InitializeComponent()
    {
        timeRangePicker = new ExtendedPicker { Title = "Select A Time", Opacity = 0, IsVisible = false, ItemDisplayBinding = new Binding("DisplayTimeRangeWithSuffix") };
        timeRangePicker.SetBinding(Picker.ItemsSourceProperty, "PickupTimeRangeViewModels");
        timeRangePicker.SetBinding(Picker.SelectedItemProperty, "SelectedPickupTimeRangeViewModel");
        timeRangePicker.SetBinding(ExtendedPicker.DoneButtonCommandProperty, "TimeRangePickerDoneCommand");

        var footerItems = new VerticalStackLayout();
        footerItems.SetBinding(BindableLayout.ItemsSourceProperty, "OrderStatusFooterItems");
        BindableLayout.SetItemTemplate(footerItems, new DataTemplate(typeof(Templates.OrderStatusFooterItemView)));

        Content = new Grid { Children = { new ScrollView { Content = footerItems }, timeRangePicker } };
    }
}
