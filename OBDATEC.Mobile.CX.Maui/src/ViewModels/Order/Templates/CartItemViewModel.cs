/*
 * Holds the bindable state of one cart line: display text, price, quantity, availability and offer
 * and reward flags. Each observable field raises change notices, and two change hooks keep
 * TotalPrice equal to Price times Quantity.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order.Templates;

public partial class CartItemViewModel : BaseViewModel
{
    /// <summary>
    /// A change here also raises a notice for IsDiscountedRecipe, which has no field of its own.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsDiscountedRecipe))]
    private bool isOfferRecipe;

    [ObservableProperty]
    private string imageUrl;

    [ObservableProperty]
    private string title;

    [ObservableProperty]
    private string subTitle;

    [ObservableProperty]
    private string calories;

    [ObservableProperty]
    private decimal price;

    [ObservableProperty]
    private int quantity;

    [ObservableProperty]
    private string includes;

    [ObservableProperty]
    private string sidesAndDrinks;

    [ObservableProperty]
    private bool shouldExpanded;

    [ObservableProperty]
    private bool isAvailable;

    [ObservableProperty]
    private string warningMessage;

    [ObservableProperty]
    private bool canEdit;

    [ObservableProperty]
    private bool isWhatasized;

    [ObservableProperty]
    private bool isWhatasizable;

    [ObservableProperty]
    private bool isWhatasizeAvailable;

    [ObservableProperty]
    private bool isMissingRecipe;

    [ObservableProperty]
    private bool isLoading;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsDiscountedRecipe))]
    private bool isRewardRecipe;

    [ObservableProperty]
    private decimal totalPrice;

    public int RecipeId { get; set; }
    public int ParentRecipeId { get; set; }
    public string ClientId { get; set; }
    public bool UseMealBuilder { get; set; }
    public Offer Offer { get; set; }

    /// <summary>
    /// True when either the reward flag or the offer flag is set; bindings refresh through the
    /// notices those two fields raise.
    /// </summary>
    public bool IsDiscountedRecipe => IsRewardRecipe || IsOfferRecipe;

    /// <summary>
    /// Runs only when Price actually changes and uses the current Quantity, so 2.50 with a quantity
    /// of 3 gives 7.50.
    /// </summary>
    partial void OnPriceChanged(decimal value)
    {
        TotalPrice = value * (decimal)Quantity;
    }

    /// <summary>
    /// Mirrors OnPriceChanged, so setting either value in any order leaves TotalPrice as their
    /// product, and a quantity of 0 gives 0.
    /// </summary>
    partial void OnQuantityChanged(int value)
    {
        TotalPrice = (decimal)value * Price;
    }
}
