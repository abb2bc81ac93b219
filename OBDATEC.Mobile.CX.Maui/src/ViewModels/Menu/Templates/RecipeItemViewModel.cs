/*
 * Observable recipe entry implementing IAutocompleteItem, with an id, a title and image URL that
 * notify on change, and a selectable flag.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.Utilities;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Menu.Templates;

public partial class RecipeItemViewModel : ObservableObject, IAutocompleteItem
{
    public int Id { get; set; }
    
    [ObservableProperty]
    private string title;

    [ObservableProperty]
    private string imageUrl;

    public bool CanSelectItem { get; set; }
}
