/*
 * Base view model for menu screens. It shows ten grey placeholder rows until a list provider
 * supplies real items, then swaps them into the bound collection. The constructor hands
 * LoadDataAsync and SetIsBusyAsync to the cache service as callbacks, so loading runs through that
 * service with its own fromCache choice. LoadDataAsync passes a context snapshot of auth state,
 * location, pickup type and navigation data to the provider, then copies the provider's items.
 * MenuItemListProvider is never assigned here and every use dereferences it, so it must be
 * non-null before subscribing or loading.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Graphics;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Menu;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu.MenuList;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu.MenuList.Providers;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu.Templates;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.AddVisit;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Menu;

public abstract partial class BaseMenuViewModel : BaseViewModel
{
    /// <summary>
    /// Source of the real menu items and busy state; none of its uses here check it for null.
    /// </summary>
    protected BaseMenuListProvider MenuItemListProvider;

    protected IMenuService MenuService { get; }
    protected ILocationsService LocationsService { get; }

    protected ICacheStateService CacheService { get; }
    protected IUnitLocationService UnitLocationService { get; set; }
    protected PickupTypeViewModel PickupType { get; set; }
    protected MenuNavigationData MenuNavigationData;
    protected string ClientIdForReplaceUnavailableRecipe { get; set; }

    [ObservableProperty]
    private MenuListItemViewModel selectedItem;

    [ObservableProperty]
    private bool isDelivery;

    [ObservableProperty]
    private string address;

    /// <summary>
    /// Starts with the placeholder rows so the list has something to show before the first load
    /// finishes.
    /// </summary>
    private RangeObservableCollection<MenuListItemViewModel> items = new(GetDefaultItems());
    
    public BaseMenuViewModel(
        IMenuService menuService,
        ILocationsService locationsService,
        ICacheStateService cacheService)
    {
        MenuService = menuService;
        LocationsService = locationsService;
        CacheService = cacheService;
        // Loading is driven by the cache service calling back into this view model, not by direct
        // calls from here.
        CacheService.InternalLoadAsync = LoadDataAsync;
        CacheService.SetIsBusyAsync = SetIsBusyAsync;
        CacheService.CatchExceptions = true;
    }

    public RangeObservableCollection<MenuListItemViewModel> Items => items;

    /// <summary>
    /// Pair with UnsubscribeEvents. Its -= removes only one registration, so subscribing twice
    /// leaves a handler attached.
    /// </summary>
    protected virtual void SubscribeEvents()
    {
        MenuItemListProvider.SubscribeEvents();
        MenuItemListProvider.PropertyChanged += MenuItemListProvider_PropertyChanged;
    }

    protected virtual void UnsubscribeEvents()
    {
        MenuItemListProvider.UnsubscribeEvents();
        MenuItemListProvider.PropertyChanged -= MenuItemListProvider_PropertyChanged;
    }

    protected void MenuItemListProvider_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only Items and IsBusy changes are acted on; any other property name is ignored.
        switch (e.PropertyName)
        {
            case nameof(MenuItemListProvider.Items):
                RefreshItems();
                break;
            case nameof(MenuItemListProvider.IsBusy):
                UpdateIsBusy();
                break;
        }
    }

    /// <summary>
    /// Lazily yields ten Loading rows indexed 1 to 10. Their space-only titles and subtitles give
    /// the text areas width against the grey background.
    /// </summary>
    public static IEnumerable<MenuListItemViewModel> GetDefaultItems()
    {
        for (var i = 1; i <= 10; i++)
        {
            yield return new MenuListItemViewModel
            {
                ImageUrl = "img_placeholder.png",
                Index = i,
                ItemType = MenuLandingItemType.Loading,
                ItemTitleText = "           ",
                ItemSubtitleText = "             ",
                TextBackgroundColor = Color.FromArgb("#E7E7E7")
            };
        }
    }

    protected virtual async Task LoadDataAsync(bool fromCache)
    {
        // A provider Items change can also trigger RefreshItems. When the items already match, the
        // second call does nothing.
        await MenuItemListProvider.LoadAsync(GetContext(), fromCache);
        RefreshItems();
    }

    private void RefreshItems()
    {
        RefreshItems(MenuItemListProvider.Items);
    }

    private void RefreshItems(List<MenuListItemViewModel> items)
    {
        // An empty result keeps the current rows, such as the placeholders on first load. An
        // identical sequence skips the replace.
        if (items.Any() && !items.SequenceEqual(this.Items))
        {
            this.Items.AddRange(items, true);
        }
    }
    
    protected MenuListContext GetContext()
    {
        // Each call builds a fresh context from the current property values.
        return new MenuListContext
        {
            IsAuthenticated = IsAuthenticated,
            Location = UnitLocationService,
            PickupType = PickupType,
            NavigationData = MenuNavigationData,
            ClientIdForReplaceUnavailableRecipe = ClientIdForReplaceUnavailableRecipe
        };
    }

    protected void UpdateIsBusy()
    {
        // Only logs the current IsBusy. It does not read or copy the provider's busy state.
        Console.WriteLine("SetIsBusy to {0}", IsBusy);
    }
    
    protected async Task SetLocationBannerPropertiesAsync(bool isDelivery)
    {
        // Pickup shows the unit location's Address1. It becomes null when there is no location.
        if (!isDelivery)
        {
            Address = UnitLocationService?.Location?.Address1;
            return;
        }

        // Delivery shows the shopping cart's delivery address Line1. It is null when the cart
        // returns no address.
        var deliveryAddress = await ShoppingCart.GetDeliveryAddressAsync();
        Address = deliveryAddress?.Line1;
    }
}
