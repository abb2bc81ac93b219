/*
 * Holds one autocomplete address suggestion; [ObservableProperty] turns each field into a
 * change-notifying property for binding.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.Utilities;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Location.Templates;

public partial class AutoCompleteAddressItem : ObservableObject, IAutocompleteItem
{
    [ObservableProperty]
    string addressFirstPart;

    [ObservableProperty]
    string addressSecondPart;

    [ObservableProperty]
    string imageUrl;

    [ObservableProperty]
    object address;

    [ObservableProperty]
    string displayAddress;

    /// <summary>
    /// A plain property, so changing it raises no change notification.
    /// </summary>
    public bool CanSelectItem { get; set; }
}
