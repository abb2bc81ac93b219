/*
 * Builds the load-funds page in code and binds every visible element to view-model properties and
 * commands by name. Picker selection changes reach AmountPickerSelectionChangedCommand, with the
 * selected item passed as the parameter. Two expanders hold the amount and payment-method
 * sections, and the caret in each header follows its expander's IsExpanded.
 */
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Layouts;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Earn;

public partial class LoadFundsView : BaseContentPage
{
    private LoadFundsView @this;
    /// <summary>
    /// Centered, with an absolute size of 1x1 from Rect(0.5, 0.5, 1, 1). It is added before the
    /// full-size scroll view, so the scroll view is drawn on top of it.
    /// </summary>
    private ExtendedPicker amountPicker;
    private Expander amountExpander;
    private Expander paymentMethodExpander;

    private void InitializeComponent()
    {
        @this = this;
        Loaded += this_Loaded;
        Unloaded += this_Unloaded;

        var titleView = new TitleView();
        titleView.SetValue(TitleView.TitleProperty, AppStrings.LoadFundsViewTitle);
        Shell.SetTitleView(this, titleView);

        var rootLayout = new AbsoluteLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };

        amountPicker = new ExtendedPicker();
        AbsoluteLayout.SetLayoutFlags(amountPicker, AbsoluteLayoutFlags.PositionProportional);
        AbsoluteLayout.SetLayoutBounds(amountPicker, new Rect(0.5, 0.5, 1, 1));
        amountPicker.SetValue(ExtendedPicker.TitleTextProperty, "Amount");
        amountPicker.SetBinding(Picker.ItemsSourceProperty, new Binding("OtherLoadAmounts"));
        amountPicker.ItemDisplayBinding = new Binding(".");
        var amountChangedBehavior = new EventToCommandBehavior { EventName = "SelectedIndexChanged" };
        amountChangedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("AmountPickerSelectionChangedCommand"));
        amountChangedBehavior.SetBinding(EventToCommandBehavior.CommandParameterProperty, new Binding("SelectedItem", source: amountPicker));
        amountPicker.Behaviors.Add(amountChangedBehavior);
        rootLayout.Children.Add(amountPicker);

        var scrollView = new ScrollView();
        AbsoluteLayout.SetLayoutBounds(scrollView, new Rect(0, 0, 1, 1));
        AbsoluteLayout.SetLayoutFlags(scrollView, AbsoluteLayoutFlags.All);

        var mainLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = GetColor("CreamColor"),
            Padding = new Thickness(0, 18, 0, 25)
        };

        var balanceLabel = new Label
        {
            FontSize = 26,
            FontFamily = "UnitedSerifCdBold",
            TextColor = GetColor("TextGreyColor"),
            HorizontalTextAlignment = TextAlignment.Center,
            HorizontalOptions = LayoutOptions.CenterAndExpand
        };
        balanceLabel.SetBinding(Label.TextProperty, new Binding("GiftCardBalance", stringFormat: "${0:N2}"));
        mainLayout.Children.Add(balanceLabel);

        mainLayout.Children.Add(new Label
        {
            Text = "Account Balance",
            FontSize = 12,
            FontFamily = "Arimo",
            TextColor = GetColor("TextGreyColor"),
            HorizontalTextAlignment = TextAlignment.Center,
            HorizontalOptions = LayoutOptions.CenterAndExpand
        });

        var sectionsLayout = new VerticalStackLayout
        {
            Spacing = 16,
            Margin = new Thickness(0, 18, 0, 0),
            BackgroundColor = GetColor("CreamColor"),
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        sectionsLayout.Children.Add(CreateDivider());

        amountExpander = new Expander();

        var amountHeader = new StackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Horizontal,
            Spacing = 6,
            Margin = new Thickness(16, 0)
        };
        amountHeader.Children.Add(new Label
        {
            Text = "Amount",
            TextColor = GetColor("TextGreyColor"),
            FontSize = 18,
            FontFamily = "Arimo",
            HorizontalOptions = LayoutOptions.StartAndExpand
        });
        var selectedAmountLabel = new Label
        {
            FontSize = 14,
            TextColor = GetColor("TextGreyColor"),
            FontFamily = "Arimo",
            FontAttributes = FontAttributes.Bold,
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.End
        };
        selectedAmountLabel.SetBinding(Label.TextProperty, new Binding("SelectedReloadAmount"));
        amountHeader.Children.Add(selectedAmountLabel);
        amountHeader.Children.Add(CreateCaretImage(amountExpander));
        amountExpander.Header = amountHeader;

        var amountContent = new VerticalStackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        amountContent.Children.Add(new BoxView
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            HeightRequest = 1,
            Color = GetColor("BrownBeefColor"),
            Margin = new Thickness(16, 15)
        });
        var defaultAmountsLayout = new HorizontalStackLayout
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Spacing = 16
        };
        BindableLayout.SetItemsSource(defaultAmountsLayout, null);
        defaultAmountsLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("DefaultLoadAmounts"));
        var defaultAmountTemplate = new DefaultAmountTemplate { root = this };
        BindableLayout.SetItemTemplate(defaultAmountsLayout, new DataTemplate(defaultAmountTemplate.LoadDataTemplate));
        amountContent.Children.Add(defaultAmountsLayout);
        amountExpander.Content = amountContent;
        sectionsLayout.Children.Add(amountExpander);

        sectionsLayout.Children.Add(CreateDivider());

        paymentMethodExpander = new Expander();

        var paymentMethodHeader = new StackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Margin = new Thickness(16, 0),
            Orientation = StackOrientation.Horizontal,
            Spacing = 6
        };
        paymentMethodHeader.Children.Add(new Label
        {
            Text = "Payment Method",
            FontSize = 18,
            FontFamily = "Arimo",
            TextColor = GetColor("TextGreyColor"),
            HorizontalOptions = LayoutOptions.StartAndExpand
        });
        paymentMethodHeader.Children.Add(CreateCaretImage(paymentMethodExpander));
        paymentMethodExpander.Header = paymentMethodHeader;

        var paymentMethodContent = new VerticalStackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        paymentMethodContent.Children.Add(new BoxView
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            HeightRequest = 1,
            Color = GetColor("BrownBeefColor"),
            Margin = new Thickness(16, 15)
        });
        var paymentMethodsLayout = new VerticalStackLayout
        {
            Spacing = 16,
            Margin = new Thickness(16, 0)
        };
        paymentMethodsLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("AvailablePaymentMethods"));
        var paymentMethodTemplate = new PaymentMethodTemplate { root = this };
        BindableLayout.SetItemTemplate(paymentMethodsLayout, new DataTemplate(paymentMethodTemplate.LoadDataTemplate));
        paymentMethodContent.Children.Add(paymentMethodsLayout);
        paymentMethodExpander.Content = paymentMethodContent;
        sectionsLayout.Children.Add(paymentMethodExpander);

        var bottomDivider = CreateDivider();
        bottomDivider.Margin = new Thickness(0, 0, 0, 16);
        sectionsLayout.Children.Add(bottomDivider);

        mainLayout.Children.Add(sectionsLayout);

        var buttonsLayout = new VerticalStackLayout
        {
            Spacing = 8,
            VerticalOptions = LayoutOptions.EndAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        var addPaymentMethodButton = new ExtendedButton
        {
            Margin = new Thickness(0, 8, 0, 0),
            Text = "Add Payment Method"
        };
        addPaymentMethodButton.SetValue(ExtendedButton.ButtonStyleProperty, ButtonStyle.Secondary);
        addPaymentMethodButton.SetValue(ExtendedButton.ButtonTypeProperty, ButtonType.Large);
        addPaymentMethodButton.SetBinding(Button.CommandProperty, new Binding("AddPaymentMethodCommand"));
        buttonsLayout.Children.Add(addPaymentMethodButton);

        var loadFundsButton = new ExtendedButton
        {
            Margin = new Thickness(16, 0),
            Text = "Load Funds"
        };
        loadFundsButton.SetValue(ExtendedButton.ButtonStyleProperty, ButtonStyle.Primary);
        loadFundsButton.SetValue(ExtendedButton.ButtonTypeProperty, ButtonType.Large);
        loadFundsButton.SetBinding(ExtendedButton.IsDisabledProperty, new Binding("IsLoadFundsButtonDisabled"));
        loadFundsButton.SetBinding(Button.CommandProperty, new Binding("LoadFundsCommand"));
        buttonsLayout.Children.Add(loadFundsButton);

        mainLayout.Children.Add(buttonsLayout);

        scrollView.Content = mainLayout;
        rootLayout.Children.Add(scrollView);

        Content = rootLayout;
    }

    private BoxView CreateDivider()
    {
        return new BoxView
        {
            Color = GetColor("BrownBeefColor"),
            HeightRequest = 1,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
    }

    private static Image CreateCaretImage(Expander expander)
    {
        var caretImage = new Image
        {
            HeightRequest = 24,
            WidthRequest = 24,
            HorizontalOptions = LayoutOptions.End
        };
        // When expanded the up caret shows; when collapsed the down caret shows.
        caretImage.Triggers.Add(CreateCaretTrigger(expander, true, "ic_up_caret"));
        caretImage.Triggers.Add(CreateCaretTrigger(expander, false, "ic_down_caret"));
        return caretImage;
    }

    private static DataTrigger CreateCaretTrigger(Expander expander, bool isExpanded, string imageFile)
    {
        var trigger = new DataTrigger(typeof(Image))
        {
            Binding = new Binding("IsExpanded", source: expander),
            Value = isExpanded
        };
        trigger.Setters.Add(new Setter
        {
            Property = Image.SourceProperty,
            Value = ImageSource.FromFile(imageFile)
        });
        return trigger;
    }

    /// <summary>
    /// Looks in the page's resources first, then the application's resources, and returns null if
    /// neither has the key. A value that is not a Color throws on the cast.
    /// </summary>
    private Color GetColor(string key)
    {
        if (Resources.TryGetValue(key, out var value))
        {
            return (Color)value;
        }

        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return (Color)value;
        }

        return null;
    }
}
