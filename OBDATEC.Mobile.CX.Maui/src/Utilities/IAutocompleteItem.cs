/*
 * Autocomplete item contract with a CanSelectItem flag that can be set.
 */
namespace OBDATEC.Mobile.CX.Maui.Utilities
{
    public interface IAutocompleteItem
    {
        bool CanSelectItem { get; set; }
    }
}
