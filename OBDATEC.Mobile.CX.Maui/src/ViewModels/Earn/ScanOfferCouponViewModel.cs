/*
 * Drives a barcode-scanning screen that turns a scanned physical coupon into a user offer. On
 * initialization the scanner is enabled, and coupon settings are fetched in the background through
 * the cache state service, which calls back into LoadDataAsync. Each scan is checked against the
 * optional regex from those settings and then sent to the offers service while scanning is paused.
 * Success shows a confirmation and navigates to the Rewards offers tab. Failure maps known error
 * codes to dialogs and re-enables scanning.
 */
using System.Text.RegularExpressions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Offers;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using ZXing.Net.Maui;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Earn;

public partial class ScanOfferCouponViewModel : BaseViewModel
{
    private readonly IOffersService offersService;
    private readonly ICacheStateService cacheStateService;
    private PhysicalCouponSettings PhysicalCouponSettings { get; set; }
    private List<IDialogItem> dialogItems;

    [ObservableProperty] private bool isDetecting;

    public ScanOfferCouponViewModel(IOffersService offersService, ICacheStateService cacheStateService)
    {
        this.offersService = offersService;
        this.cacheStateService = cacheStateService;
        // The cache service decides when loading runs and calls back into this class through these
        // delegates for data and busy state.
        this.cacheStateService.InternalLoadAsync = LoadDataAsync;
        this.cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
        this.cacheStateService.CatchExceptions = true;

        // One shared acknowledgement button, used by both the success alert and every error-code
        // dialog.
        dialogItems = new()
        {
            new DialogButtonItem()
            {
                Title = AppStrings.OkGotIt
            }
        };
    }

    private async Task LoadDataAsync(bool fromCache)
    {
        try 
        {
            // Until this succeeds, PhysicalCouponSettings stays null, so scans are sent without
            // regex filtering.
            PhysicalCouponSettings = await offersService.GetPhysicalCouponSettingsAsync();
        }
        catch (Exception e)
        {
            await ExceptionHandler.HandleExceptionAsync(e, ScreenName);
        }
    }

    public override async Task InitializeAsync()
    {
        ShouldScannerEnable(true);
        cacheStateService.LoadFromRemoteInBackground();
    }

    [RelayCommand]
    private async Task ScanResultAsync(BarcodeResult barcodeResult)
    {
        var barcode = barcodeResult?.Value;
        if (!string.IsNullOrWhiteSpace(barcode))
        {
            var pattern = PhysicalCouponSettings?.BarcodeValidationRegularExpression;
            // A missing or blank pattern accepts any non-blank barcode. A barcode that does not
            // match is dropped silently while detection stays on.
            if (!string.IsNullOrWhiteSpace(pattern) && !Regex.IsMatch(barcode, pattern))
            {
                return;
            }
            await SendOfferAsync(barcode);
        }
    }

    private async Task SendOfferAsync(string barcode)
    {
        // Detection is switched off first, so further reads are ignored while the request is in
        // flight.
        ShouldScannerEnable(false);
        await SetIsBusyAsync(true);
        try 
        {
            await offersService.SendUserOfferForPhysicalCouponAsync(new()
            {
                Barcode = barcode
            });     
            await Dialog.ShowAlertAsync(dialogItems, "Your coupon has been added", "", true, true);
            await MainThread.InvokeOnMainThreadAsync(async () =>
            {
                await Navigation.NavigateToAsync($"///{NavigationTabs.Rewards}", RewardTemplate.Offers, true);
            });
        }
        catch (Exception ex)
        {
            // Busy is cleared before any error dialog is shown, and the finally block clears it
            // again.
            await SetIsBusyAsync(false);
            if (ex is AppException appException)
            {
                if (!await HandleInvalidCouponAsync(appException.ErrorCode))
                {
                    await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
                }
            }
            else
            {
                await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
            }
            // Scanning resumes only after a failure. On success the screen navigates away with
            // detection still off.
            ShouldScannerEnable(true);
        }
        finally
        {
            await SetIsBusyAsync(false);
        }
    }

    private void ShouldScannerEnable(bool isEnable)
    {
        IsDetecting = isEnable;
    }

    private async Task<bool> HandleInvalidCouponAsync(ErrorCode errorCode)
    {
        var isValidHandled = false;

        // No entry for the code makes this return false, so the caller falls back to the generic
        // exception handler.
        var dialogMessage = DialogMessageMap.Map.FirstOrDefault(x => x.ErrorCode == errorCode);

        isValidHandled = dialogMessage != null;

        if (isValidHandled)
        {
            await Dialog.ShowAlertAsync(dialogItems, dialogMessage.Title, dialogMessage.Message, true, true);
        }

        return isValidHandled;
    }
}
