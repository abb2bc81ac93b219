/*
 * Bindable data for one item in a recipe details card: its id, names, image, included items, and
 * sides and drinks.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates;

public partial class RecipeDetailsItemCardViewModel : BaseViewModel
{
    [ObservableProperty]
    private long id;

    [ObservableProperty]
    private bool isLastItem;

    [ObservableProperty]
    private string name;

    [ObservableProperty]
    private string mealName;

    [ObservableProperty]
    private string imageUri;

    [ObservableProperty]
    private string includes;

    [ObservableProperty]
    private string sidesAndDrinks;

    public long ParentObjectId { get; set; }

    /// <summary>
    /// This property is write-only: assigning a file name sets ImageUri to the food image base URL
    /// followed by that name.
    /// </summary>
    public string ImageName
    {
        set => ImageUri = AppSettings.FoodImageBaseUrl + value;
    }
}
