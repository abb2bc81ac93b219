/*
 * Holds the bindable state shared by location cards (selection, favorite flag, title, subtitle
 * items, card type and id) and derives read-only flags from that state when they are read.
 */
using System.Collections.ObjectModel;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Location;

public abstract partial class BaseLocationCardViewModel : ObservableObject {
    [ObservableProperty]
    protected bool isSelected;

    [ObservableProperty]
    protected bool isFavorite;
        
    [ObservableProperty]
    protected string title;

    [ObservableProperty]
    protected ObservableCollection<LocationCardSubtitleItem> subTitleItems;

    public LocationCardType CardType { get; set; }
    public long Id { get; set; }

    /// <summary>
    /// False when the subtitle collection is null or empty, and true as soon as one item is
    /// tappable.
    /// </summary>
    public bool IsSubtitleClickable =>
        SubTitleItems?.Any(x => x.IsTappable) == true;

    public bool IsPickupCard => this is PickupLocationCardViewModel;
    public bool IsDeliveryCard => false;

    protected BaseLocationCardViewModel(LocationCardType cardType) {
        CardType = cardType;
        OnPropertyChanged("IsPickupCard");
        OnPropertyChanged("IsDeliveryCard");
    }
}
