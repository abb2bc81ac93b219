/*
 * Loads the user's offers, keeps those that apply to the nearest ordering location, and shows them
 * as OfferItemViewModel items on the rewards offers tab. LoadRewardsDataAsync fetches offers,
 * reloads the nearby-location cache, and filters them with FilterOffersByLocation. It rebuilds the
 * bound Offers collection on the main thread only when IsOfferCollectionChanged finds a
 * difference. Commands scan a coupon (after a camera permission check), show an offer's terms in a
 * popup, or redeem it through RewardOfferNavigationService, whose busy callback the constructor
 * points at this instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Offers;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Message;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Permission;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Reward.Templates;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Reward;

public partial class OffersViewModel: BaseRewardTabViewModel
{
    #region Fields

    private readonly IOffersService offersService;
    private readonly IPermissionProvider permissionProvider;
    private readonly INearbyLocationCacheService nearbyLocationCacheService;

    #endregion
    
    #region ObservableProperties
    
    [ObservableProperty]
    private RangeObservableCollection<OfferItemViewModel> offers;

    [ObservableProperty]
    private bool hasOffers;
    
    /// <summary>
    /// Buffer reused by FilterOffersByLocation, which clears it on each call, so a list it returned
    /// earlier is the same object and is emptied by the next filtering.
    /// </summary>
    private List<Offer> _offers;

    #endregion

    public OffersViewModel(IMessengerProvider messengerProvider, IOffersService offersService, ICacheStateService cacheStateService, IPermissionProvider permissionProvider, INearbyLocationCacheService nearbyLocationCacheService) : base(RewardTemplate.Offers, messengerProvider, cacheStateService)
    {
        this.offersService = offersService;
        this.permissionProvider = permissionProvider;
        this.nearbyLocationCacheService = nearbyLocationCacheService;
        // Lets offer redemption toggle this view model's busy state through SetIsBusyAsync.
        RewardOfferNavigationService.SetIsBusyAsync = SetIsBusyAsync;
    }

    #region Overridden Methods

    public override async Task LoadRewardsDataAsync(bool fromCache)
    {
        var offersForUser = await offersService.GetMyOffersAsync(fromCache);
        // The cache is reloaded before NearestOrderingLocation is read, so the filter below uses
        // the freshly loaded nearest location.
        await nearbyLocationCacheService.LoadAsync(true);
        
        var myLocation = nearbyLocationCacheService?.NearestOrderingLocation;
        var filteredOffers = FilterOffersByLocation(offersForUser, myLocation);
        
        // Created on first load so the comparison and the Clear below always have a collection to
        // work on.
        Offers ??= new RangeObservableCollection<OfferItemViewModel>();

        // When the filtered offers match the items already shown, the bound collection is left
        // untouched.
        if (IsOfferCollectionChanged(Offers, filteredOffers))
        {
            // Items are built before switching threads; only the collection edits and HasOffers
            // run on the main thread, where bound properties are updated.
            var offerItems = filteredOffers?.Select(o => new OfferItemViewModel(AppSettings.FoodImageBaseUrl, o)).ToList();
            MainThread.BeginInvokeOnMainThread(() =>
            {
                Offers.Clear();
                if (offerItems?.Any() is true)
                {
                    Offers.AddRange(offerItems);
                }

                HasOffers = Offers?.Any() is true;
            });
        }
    }

    /// <summary>
    /// Counts are compared first; for example, 2 shown items against 3 filtered offers counts as
    /// changed. When the counts are equal, each offer needs a shown item that matches on coupon
    /// code, name, description and banner URL (ignoring case) and on image width and height. A null
    /// filtered list against an empty collection has a null count, so it counts as changed, and the
    /// rebuild clears the tab.
    /// </summary>
    private bool IsOfferCollectionChanged(IEnumerable<OfferItemViewModel> offerItemViewModels, IEnumerable<Offer> offers)
    {
        var hasOffersChanged = offerItemViewModels?.Count() != offers?.Count();
        if (!hasOffersChanged)
        {
            // Reached only with equal counts; the loop stops at the first offer that has no
            // matching item.
            foreach (var offer in offers)
            {
                hasOffersChanged = offerItemViewModels?.Any(o => o.Offer.CouponCode.Equals(offer.CouponCode, StringComparison.OrdinalIgnoreCase)
                                                                 && o.Offer.Name.Equals(offer.Name, StringComparison.OrdinalIgnoreCase)
                                                                 && o.Offer.Description.Equals(offer.Description, StringComparison.OrdinalIgnoreCase)
                                                                 && o.Offer.BannerImageUrl.Equals(offer.BannerImageUrl, StringComparison.OrdinalIgnoreCase)
                                                                 && o.Offer.ImageWidth.Equals(offer.ImageWidth)
                                                                 && o.Offer.ImageHeight.Equals(offer.ImageHeight)) == false;
                if (hasOffersChanged)
                {
                    break;
                }
            }
        }

        return hasOffersChanged;
    }

    /// <summary>
    /// Filters a list of offers based on their location targeting and operating hours.
    /// </summary>
    /// <param name="offers">The list of offers to filter.</param>
    /// <param name="nearestLocation">The nearest order location.</param>
    /// <returns>A filtered list of offers applicable to the specified location and time.</returns>
    private List<Offer> FilterOffersByLocation(List<Offer> offers, IUnitLocationService nearestLocation)
    {
        // Check if there are no offers to filter.
        if (offers?.Any() != true)
        {
            // Returns null, not an empty list; the caller's null-conditional handling then clears
            // Offers and sets HasOffers to false.
            return null;
        }

        // Check if there is no nearest order location or location information is missing.
        if (nearestLocation is null || nearestLocation?.Location is null)
        {
            // Without a location, every offer is returned as is: no overrides are applied and
            // AllowDefaultContent is not checked.
            return offers;
        }
        var locationTimeZone = nearestLocation?.TimeZone;
        // Uses the time at the location's time zone, or UTC when that zone is missing.
        var localDateTime = locationTimeZone?.ConvertTimeFromUtc(DateTime.UtcNow) ?? DateTime.UtcNow;
        var location = nearestLocation?.Location;
        
        _offers = _offers ?? [];
        _offers.Clear();
        foreach (var o in offers)
        {
            // Picks the first override whose regions include the location's unit, area, zone or
            // region and whose effective-to-expiry window, as judged by WithinRange, contains the
            // local time.
            var locationOverride = o?.OverrideContent?.FirstOrDefault(c =>
                c.Regions?.Any(r =>
                        location?.Unit == r ||
                        location?.Area == r ||
                        location?.Zone == r ||
                        location?.Region == r) ==
                true && c.EffectiveDateTimeLocal.WithinRange(c.ExpiryDateTimeLocal, localDateTime));
            if (locationOverride is not null)
            {
                // Writes the override content onto the Offer object itself, so the instance
                // received from the service keeps these values.
                o.Name = locationOverride.Name;
                o.Description = locationOverride.Description;
                o.BannerImageUrl = locationOverride.BannerImageUrl;
                o.ImageWidth = locationOverride.ImageWidth;
                o.ImageHeight = locationOverride.ImageHeight;
                _offers.Add(o);
            }
            else if (o.AllowDefaultContent)
            {
                // Offers with no matching override are kept only when they allow default content,
                // and they keep their own content; all other offers are dropped.
                _offers.Add(o);
            }
        }

        return _offers;
    }

    #endregion

    #region RelayCommands

    [RelayCommand]
    private async Task ScanInCouponTappedAsync()
    {
        if (await permissionProvider.HasCameraPermissionAsync() != true)
        {
            // When permission is not granted, the user gets an alert pointing to settings and no
            // navigation happens.
            await ShowPermissionAlertAsync(AppStrings.CameraPermissionDeniedHeading,
                AppStrings.CameraPermissionDeniedMessage);
            return;
        }
        await Navigation.NavigateToAsync("ScanOfferCouponViewModel");
    }

    [RelayCommand]
    private async Task ViewOfferTermsAsync(OfferItemViewModel offerItem)
    {
        await Navigation.ShowModalPopupAsync<OfferTermsPopupViewModel, OfferItemViewModel, bool>(offerItem);
    }

    [RelayCommand]
    private async Task OrderNowOfferButtonTappedAsync(OfferItemViewModel offerItem)
    {
        await RewardOfferNavigationService.RedeemOfferAsync(offerItem.Offer);
    }

    #endregion

    private async Task ShowPermissionAlertAsync(string title, string message)
    {
        // One default, auto-dismissing button that opens the app's settings page.
        var dialogItems = new List<IDialogItem>()
        {
            new DialogButtonItem()
            {
                ButtonAction = () =>
                {
                    permissionProvider.OpenAppSettings();
                }, Title = AppStrings.Settings, IsAutoDismiss = true, IsDefault = true,
            }
        };
        await Dialog.ShowAlertAsync(dialogItems, title, message);
    }
}
