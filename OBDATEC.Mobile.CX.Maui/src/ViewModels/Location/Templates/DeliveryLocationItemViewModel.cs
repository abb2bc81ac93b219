/*
 * Wraps a delivery address response as a bindable list item, deriving all its display state once
 * in the constructor.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Location.Templates;

public partial class DeliveryLocationItemViewModel : BaseItemViewModel
{
    [ObservableProperty] 
    private bool showFavoriteIcon;
    
    [ObservableProperty] 
    private bool isFavorite;
    
    [ObservableProperty] 
    private bool forFavorites;

    [ObservableProperty]
    private string title;
    
    [ObservableProperty] 
    private string directionsText;
    
    /// <summary>
    /// Setting this after construction does not refresh Id, Title or the other derived values.
    /// </summary>
    public ExpandedDeliveryAddressResponse DeliveryAddress { get; set; }
    
    public long Id { get; set; }

    public DeliveryLocationItemViewModel(
        ExpandedDeliveryAddressResponse deliveryAddress,
        bool isAuthenticated,
        bool forFavorites)
    {
        DeliveryAddress = deliveryAddress;
        Id = deliveryAddress.Id;
        // Only a positive Id marks the item as favorite; an Id of 0 leaves IsFavorite false.
        IsFavorite = Id > 0;
        ShowFavoriteIcon = isAuthenticated;
        ForFavorites = forFavorites;
        // In favorites mode the stored title is shown; otherwise the formatted address is.
        Title = forFavorites ? deliveryAddress.Title : deliveryAddress.FormatDeliveryAddress();
        // Instructions pass through TruncateIfLong with a limit of 110.
        DirectionsText = deliveryAddress.Instructions.TruncateIfLong(110);
    }
}
