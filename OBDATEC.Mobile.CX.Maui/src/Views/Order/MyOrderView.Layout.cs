/*
 * Builds the order screen in code: a scrolling cart list over an auto-sized footer of action
 * buttons, totals and checkout, each bound by property name to the view model.
 */
using CommunityToolkit.Maui.Converters;
using Microsoft.Maui.Layouts;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order;

public partial class MyOrderView : BaseContentPage, ITitleViewUpdate
{
    MyOrderViewModel ViewModel;
    TitleView lblTitle;

    public MyOrderView(MyOrderViewModel viewModel)
    {
        // The controls are built before the binding context is set, and their name-based bindings
        // resolve once the context arrives.
        InitializeComponent();
        ViewModel = viewModel;
        BindingContext = viewModel;
        
    }

    private void InitializeComponent()
    {
        lblTitle = new TitleView();
        Shell.SetTitleView(this, lblTitle);

        var cartItems = new CollectionView { ItemTemplate = new DataTemplate(typeof(Templates.CartItemView)) };
        cartItems.SetBinding(ItemsView.ItemsSourceProperty, nameof(MyOrderViewModel.CartItemViewModels));

        var addMoreItemsButton = new Button { Text = AppStrings.AddMoreItems };
        addMoreItemsButton.SetBinding(Button.CommandProperty, nameof(MyOrderViewModel.AddMoreItemsCommand));

        // Favorite and redeem are a member's: a guest sees neither.
        var favoriteButton = new Button { Text = AppStrings.FavoriteThisOrderBannerTitle };
        favoriteButton.SetBinding(Button.CommandProperty, nameof(MyOrderViewModel.FavoriteThisOrderCommand));
        favoriteButton.SetBinding(IsVisibleProperty, new Binding(nameof(MyOrderViewModel.ShowGuestRewardBanner), converter: new InvertedBoolConverter()));

        var redeemButton = new Button { Text = AppStrings.RedeemRewardOfferTitle };
        redeemButton.SetBinding(Button.CommandProperty, nameof(MyOrderViewModel.RedeemRewardOfferCommand));
        redeemButton.SetBinding(IsVisibleProperty, new Binding(nameof(MyOrderViewModel.ShowGuestRewardBanner), converter: new InvertedBoolConverter()));

        // The order's lines as the cart's total gives them: subtotal, tax, fees, tip, total.
        var totalItems = new VerticalStackLayout();
        totalItems.SetBinding(BindableLayout.ItemsSourceProperty, nameof(MyOrderViewModel.TotalItemViewModels));
        BindableLayout.SetItemTemplate(totalItems, new DataTemplate(typeof(Templates.TotalItemView)));

        var checkOutButton = new Button { Text = OBDATEC.Mobile.CX.Maui.Resources.AppStrings.ContinueToCheckout };
        checkOutButton.SetBinding(Button.CommandProperty, nameof(MyOrderViewModel.CheckOutCommand));

        var layout = new Grid { RowDefinitions = { new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Auto) } };
        layout.Add(cartItems, 0, 0);
        layout.Add(new VerticalStackLayout { Children = { addMoreItemsButton, favoriteButton, redeemButton, totalItems, checkOutButton } }, 0, 1);
        Content = layout;
    }
}
