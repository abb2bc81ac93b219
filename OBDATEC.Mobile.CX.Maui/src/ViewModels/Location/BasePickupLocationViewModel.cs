/*
 * Base view model for pickup-location screens that decides, before an order starts at a card's
 * location, whether ordering may go ahead, and shows the matching dialog. The check result has
 * three states: null means no decision or nothing blocking, true means the user agreed to order
 * for a later opening, and false means ordering is blocked or was declined. Along the way it
 * updates the card's CanPlaceMobileOrderAtLocation flag. Subclasses supply what an order tap does.
 */
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.Views.Location;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Location;

public abstract partial class BasePickupLocationViewModel : BaseViewModel {
    protected readonly ILocationsService locationsService;

    [ObservableProperty]
    private LocationViewContext viewContext;

    [ObservableProperty]
    private PickupLocationCardViewModel selectedLocation;
    
    [ObservableProperty]
    private RangeObservableCollection<IUnitLocationService> pinnedLocations;

    public BasePickupLocationViewModel(ILocationsService locationsService) {
        this.locationsService = locationsService;
    }
    
    /// <summary>
    /// Each concrete subclass defines the response to tapping a card's order button.
    /// </summary>
    protected abstract Task OrderButtonTappedAsync(PickupLocationCardViewModel cardViewModel);

    protected async Task<bool?> CheckCanPlaceOrderAndNotifyAsync(PickupLocationCardViewModel cardViewModel) {
        if (cardViewModel is null) {
            return null;
        }
        
        // The checks run only while the location list or details page is showing. Otherwise, or
        // when closed locations may be selected, the method returns null without showing any
        // dialog.
        var areLocationScreensVisible = Navigation.IsPageCurrentlyVisible(typeof(LocationView)) || Navigation.IsPageCurrentlyVisible(typeof(LocationDetailsView));
        if (!areLocationScreensVisible || ViewContext.AllowClosedLocationSelection) {
            return null;
        }
        
        try {
            // Coming-soon locations short-circuit the check: the card flag is cleared, a single OK
            // dialog is shown, and the result is false.
            if (cardViewModel?.UnitLocationService?.IsLocationOrderingComingSoon() == true) {
                cardViewModel.CanPlaceMobileOrderAtLocation = false;
                var comingSoonDialogItems = new List<IDialogItem>() {
                    new DialogButtonItem() { Title = AppStrings.OkGotIt, IsCancel = true, IsAutoDismiss = true}
                };

                await Dialog.ShowAlertAsync(comingSoonDialogItems, AppStrings.OrderingOnTheWayMessage, null);
                return false;
            }

            // Starts from the service setting. The no-slot branch below may still overwrite it
            // with false.
            cardViewModel.CanPlaceMobileOrderAtLocation = cardViewModel.UnitLocationService.IsMobileOrderingEnabled;
            
            // Takes the first selectable pickup slot. If there is none, it becomes null and
            // control falls through to the no-slot branch.
            var firstSelectableSlot = (await locationsService.GetPickupTimeRangesAsync(cardViewModel.UnitLocationService.Id))
                .FirstOrDefault(x => x.IsSelectable);

            // A first slot that is not immediate means ordering resumes later, so the user is
            // asked whether to order for the next open hour.
            if (firstSelectableSlot is not null && !firstSelectableSlot.IsImmediate) {
                var dialogItems = new List<IDialogItem>() {
                    new DialogButtonItem() { Title = AppStrings.ProceedWithOrder, IsAutoDismiss = true},
                    new DialogButtonItem() { Title = AppStrings.NevermindCancelText, IsAutoDismiss = true, IsCancel = true, ButtonStyle = ButtonStyle.Cancel}
                };
                
                var title = string.Format(AppStrings.MobileOrderingResumeHourTitle, cardViewModel.UnitLocationService.GetNextOpenHour(firstSelectableSlot));

                var cancel = await Dialog.ShowAlertAsync(dialogItems, title, AppStrings.MobileOrderingResumeHourMessage);

                // Only a non-cancel button gives true. A null dialog result or the cancel button
                // gives false.
                if (cancel is not null && cancel.IsCancel == false) {
                    return true;
                }

                return false;
            }

            // An immediate slot is available. Ordering proceeds unblocked (null) unless mobile
            // ordering is disabled.
            if (firstSelectableSlot is not null) {
                if (!cardViewModel.UnitLocationService.IsMobileOrderingEnabled) {
                    await NotifyMobileOrderingNotAvailableAsync();
                    return false;
                }

                return null;
            }

            cardViewModel.CanPlaceMobileOrderAtLocation = false;
            await NotifyMobileOrderingNotAvailableAsync();
            return false;
        }
        catch (Exception ex) {
            if (areLocationScreensVisible) {
                await ExceptionHandler.HandleExceptionAsync(ex, nameof(LocationView));
            }
            return null;
        }
    }

    /// <summary>
    /// Shows a notice with a single OK button and an empty message body.
    /// </summary>
    private async Task NotifyMobileOrderingNotAvailableAsync() {
        var dialogItems = new List<IDialogItem>() {
            new DialogButtonItem() { Title = AppStrings.OkGotIt, IsAutoDismiss = true}
        };

        await Dialog.ShowAlertAsync(dialogItems, AppStrings.MobileOrderingNotAvailable, string.Empty);
    }
}
