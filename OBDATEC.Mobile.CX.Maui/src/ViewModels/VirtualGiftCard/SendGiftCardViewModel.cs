/*
 * Lists the gift card designs from the feature configuration and moves the user on once one is
 * chosen. The constructor hands this view model's busy setter and InternalLoadAsync to the cache
 * state service, which runs them when InitializeAsync asks it to load from cache and then from
 * remote in the background. InternalLoadAsync turns each card image into an item for the list.
 * SelectGiftCardAsync saves the chosen item, logs it to analytics, and then either goes back or
 * opens the details page.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Models;
using System.ComponentModel;
using OBDATEC.Mobile.CX.Maui.Utilities;
using System.Collections;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using Refit;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Services;
using System.Linq;
using OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard.Base;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard.Templates;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard;

public partial class SendGiftCardViewModel : VirtualGiftCardBaseViewModel
{
    #region Fields
    private readonly ICacheStateService cacheStateService;

    #endregion

    #region Observable Properties

    public RangeObservableCollection<SendGiftCardItemViewModel> SendGiftCardItemViewModels { get; } = new();

    [ObservableProperty]
    SendGiftCardItemViewModel? selectedItem;
    
    #endregion

    #region Constructor
    public SendGiftCardViewModel(ICacheStateService cacheStateService)
    {
        this.cacheStateService = cacheStateService;
        // These callbacks and the exception flag must be set before InitializeAsync calls the load
        // methods, because the service runs loads through them.
        cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
        cacheStateService.InternalLoadAsync = InternalLoadAsync;
        cacheStateService.CatchExceptions = true;
    }

    public override async Task InitializeAsync()
    {
        // An already filled list means an earlier load succeeded, so returning to the page does
        // not fetch again.
        if (SendGiftCardItemViewModels?.Any() is true)
            return;

        await cacheStateService.LoadFromCacheAsync();
        cacheStateService.LoadFromRemoteInBackground();
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // A SendGiftCardContext in the navigation query empties the shopping cart, so a new gift
        // card flow starts with an empty cart.
        if (query?.TryGetValue(nameof(SendGiftCardContext), out var value) is true &&
            value is SendGiftCardContext sendGiftCardContext && sendGiftCardContext is not null)
        {
            GiftShoppingCart?.Clear();
        }
    }

    private async Task InternalLoadAsync(bool fromCache)
    {
        var featureConfiguration = await VirtualGiftCardService.GetFeatureConfigurationAsync(fromCache);

        var cardImages = featureConfiguration?.CardImages;
        // If the configuration is null or has no images, the list keeps its current contents.
        if (cardImages?.Any() is true)
        {
            List<SendGiftCardItemViewModel> sendGiftCardItemViewModels = featureConfiguration?.CardImages?.ConvertAll(
                x => new SendGiftCardItemViewModel
                {
                    Id = x.Id,
                    Url = x.Url,
                    Description = x.Description
                });

            SendGiftCardItemViewModels.AddRange(sendGiftCardItemViewModels, true);
        }
    }
    #endregion

    #region Command

    [RelayCommand]
    private async Task SelectGiftCardAsync()
    {
        if (SelectedItem is null)
            return;

        SaveOrUpdateVirtualGiftCardData(SelectedItem);
        FirebaseAnalytics.VirtualGiftCardStart(SelectedItem.Description);

        // When the base reports an update flow, popping returns the user to the screen that opened
        // this one instead of starting the details page.
        if (IsUpdateScreenAndChangeState())
        {
            await Navigation.PopAsync(null, true);
        }
        else
        {
            await Navigation.NavigateToAsync(nameof(GiftCardDetailsViewModel), new SendGiftCardContext
            {
                SelectedGiftCardImageUrl = SelectedItem.Url
            }, true);
        }
        
        // The selection is cleared after navigating, so the list shows no chosen card when the
        // user comes back.
        SelectedItem = null;
    }

    #endregion
}
