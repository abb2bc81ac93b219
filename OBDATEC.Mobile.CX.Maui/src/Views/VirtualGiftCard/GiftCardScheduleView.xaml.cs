/*
 * Code-behind that binds the schedule view model and registers itself as that view model's
 * animation service, so the view model can fade the schedule time grid in or out by passing a
 * bool.
 */
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard;

namespace OBDATEC.Mobile.CX.Maui.Views.VirtualGiftCard;

public partial class GiftCardScheduleView : IAnimationService
{
    private readonly IDeviceInfoProvider deviceInfoProvider;

    private GiftCardScheduleViewModel ViewModel => BindingContext as GiftCardScheduleViewModel;

    public GiftCardScheduleView(GiftCardScheduleViewModel scheduleGiftCardDeliveryTimeViewModel, IDeviceInfoProvider deviceInfoProvider)
    {
        InitializeComponent();
        this.deviceInfoProvider = deviceInfoProvider;

        BindingContext = scheduleGiftCardDeliveryTimeViewModel;

        // Handing the view model this page lets it start fades without touching controls;
        // scheduleTimeGrid already exists because InitializeComponent ran first.
        scheduleGiftCardDeliveryTimeViewModel.AnimationService = this;
    }
    
    public async Task ShowHideAsync<T>(T value)
    {
        // Any value that is not a bool, including null, does nothing.
        if (value is not bool isHidden)
            return;

        // True fades the grid out in 100 ms; false fades it back in over 500 ms.
        if (isHidden)
        {
            await scheduleTimeGrid.FadeTo(0, 100);
        }
        else
        {
            await scheduleTimeGrid.FadeTo(1, 500);
        }
    }
}
