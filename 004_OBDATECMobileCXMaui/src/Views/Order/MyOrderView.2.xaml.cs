using Microsoft.Maui.Layouts;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order;

public partial class MyOrderView : BaseContentPage, ITitleViewUpdate
{
    MyOrderViewModel ViewModel;
    TitleView lblTitle;

    /// <summary>
    /// Takes its view model by constructor so the page stays bound to the instance the caller
    /// supplies.
    /// </summary>
    public MyOrderView(MyOrderViewModel viewModel)
    {
        // Must run first so named XAML elements exist before the binding context is assigned.
        InitializeComponent();
        ViewModel = viewModel;
        // The view model is injected, so bindings in the XAML resolve against it once the
        // component tree exists.
        BindingContext = viewModel;
        
    }

    private void InitializeComponent()
    {
        lblTitle = new TitleView();
        Shell.SetTitleView(this, lblTitle);

        var cartItems = new CollectionView { ItemTemplate = new DataTemplate(typeof(Templates.CartItemView)) };
        cartItems.SetBinding(ItemsView.ItemsSourceProperty, nameof(MyOrderViewModel.CartItemViewModels));

        var checkOutButton = new Button { Text = OBDATEC.Mobile.CX.Maui.Resources.AppStrings.ContinueToCheckout };
        checkOutButton.SetBinding(Button.CommandProperty, nameof(MyOrderViewModel.CheckOutCommand));

        var layout = new Grid { RowDefinitions = { new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Auto) } };
        layout.Add(cartItems, 0, 0);
        layout.Add(checkOutButton, 0, 1);
        Content = layout;
    }
}
