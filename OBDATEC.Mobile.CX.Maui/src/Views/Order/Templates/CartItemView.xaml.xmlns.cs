/*
 * Builds the cart item card in code: a missing-recipe card or a regular card, chosen by
 * IsMissingRecipe, with commands taken from the enclosing MyOrderViewModel.
 */
using CommunityToolkit.Maui.Core;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Templates;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.Templates;

public partial class CartItemView : ContentView
{
    /// <summary>
    /// Styles, colors and converters come from Application.Current.Resources, so the application's
    /// resources must be loaded before this runs.
    /// </summary>
    private void InitializeComponent()
    {
        object Resource(string key) => Application.Current.Resources[key];

        Binding ParentBinding(string path) =>
            new Binding(path, source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(MyOrderViewModel)));

        Binding ExpanderBinding(string path) =>
            new Binding(path, source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(CustomExpander)));

        Binding InvertedBinding(string path) =>
            new Binding(path, converter: (IValueConverter)Resource("InvertedBoolConverter"));

        // Card shown when the recipe is missing.
        var missingRecipeGrid = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)),
            RowSpacing = 14d,
            Padding = new Thickness(16d),
        };
        missingRecipeGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(CartItemViewModel.IsMissingRecipe)));

        var missingHeaderGrid = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)),
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(57d)),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)),
        };
        Grid.SetRow(missingHeaderGrid, 0);

        var missingImage = new Image
        {
            VerticalOptions = LayoutOptions.Start,
            HorizontalOptions = LayoutOptions.Start,
            HeightRequest = 45d,
            WidthRequest = 45d,
            Aspect = Aspect.AspectFit,
        };
        missingImage.SetBinding(Image.SourceProperty, new Binding(nameof(CartItemViewModel.ImageUrl)));
        Grid.SetRow(missingImage, 0);
        Grid.SetColumn(missingImage, 0);
        missingHeaderGrid.Children.Add(missingImage);

        var missingTitleGrid = new Grid();
        Grid.SetRow(missingTitleGrid, 0);
        Grid.SetColumn(missingTitleGrid, 1);
        Grid.SetColumnSpan(missingTitleGrid, 2);

        var missingTitleLabel = new Label
        {
            VerticalTextAlignment = TextAlignment.Center,
            LineBreakMode = LineBreakMode.WordWrap,
        };
        Grid.SetColumn(missingTitleLabel, 1);
        var missingTitleSpan = new Span { FontAttributes = FontAttributes.Bold };
        missingTitleSpan.SetBinding(Span.TextProperty, new Binding(nameof(CartItemViewModel.Title)));
        missingTitleSpan.SetValue(Span.StyleProperty, Resource("P1Span"));
        var missingSubTitleSpan = new Span { FontAttributes = FontAttributes.Bold };
        missingSubTitleSpan.SetBinding(Span.TextProperty, new Binding(nameof(CartItemViewModel.SubTitle), stringFormat: "\n{0}"));
        missingSubTitleSpan.SetValue(Span.StyleProperty, Resource("P3Span"));
        var missingTitleText = new FormattedString();
        missingTitleText.Spans.Add(missingTitleSpan);
        missingTitleText.Spans.Add(missingSubTitleSpan);
        missingTitleLabel.FormattedText = missingTitleText;
        missingTitleGrid.Children.Add(missingTitleLabel);
        missingHeaderGrid.Children.Add(missingTitleGrid);
        missingRecipeGrid.Children.Add(missingHeaderGrid);

        var missingWarningStack = new VerticalStackLayout();
        Grid.SetRow(missingWarningStack, 1);

        var missingTopLine = new VerticalStackLayout { HeightRequest = 1d };
        missingTopLine.SetBinding(VisualElement.IsVisibleProperty, InvertedBinding(nameof(CartItemViewModel.IsAvailable)));
        missingTopLine.SetValue(VisualElement.BackgroundColorProperty, Resource("BrownBeefColor"));
        missingWarningStack.Children.Add(missingTopLine);

        var missingWarningGrid = new Grid
        {
            Padding = new Thickness(0d, 8d),
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(24d)),
                new ColumnDefinition(GridLength.Star)),
        };
        missingWarningGrid.SetBinding(VisualElement.IsVisibleProperty, InvertedBinding(nameof(CartItemViewModel.IsAvailable)));

        var missingWarningImage = new Image
        {
            Source = ImageSource.FromFile("ic_warning.png"),
            Margin = new Thickness(4d, 0d),
            Aspect = Aspect.AspectFit,
            WidthRequest = 16d,
            HeightRequest = 16d,
        };
        Grid.SetColumn(missingWarningImage, 0);
        missingWarningGrid.Children.Add(missingWarningImage);

        var missingWarningLabel = new Label();
        Grid.SetColumn(missingWarningLabel, 1);
        missingWarningLabel.SetValue(VisualElement.StyleProperty, Resource("P3"));
        missingWarningLabel.FontAttributes = FontAttributes.Italic;
        missingWarningLabel.LineBreakMode = LineBreakMode.WordWrap;
        missingWarningLabel.SetBinding(Label.TextProperty, new Binding(nameof(CartItemViewModel.WarningMessage)));
        missingWarningGrid.Children.Add(missingWarningLabel);
        missingWarningStack.Children.Add(missingWarningGrid);

        var missingBottomLine = new VerticalStackLayout { HeightRequest = 1d };
        missingBottomLine.SetValue(VisualElement.BackgroundColorProperty, Resource("BrownBeefColor"));
        missingWarningStack.Children.Add(missingBottomLine);
        missingRecipeGrid.Children.Add(missingWarningStack);

        var missingRemoveButton = new ExtendedButton
        {
            HorizontalOptions = LayoutOptions.End,
            Text = "REMOVE",
        };
        Grid.SetRow(missingRemoveButton, 2);
        missingRemoveButton.SetValue(ExtendedButton.ButtonTypeProperty, ButtonType.XtraSmall);
        missingRemoveButton.SetValue(ExtendedButton.ButtonStyleProperty, ButtonStyle.Secondary);
        missingRemoveButton.SetBinding(Button.CommandProperty, ParentBinding("RemoveItemCommand"));
        missingRemoveButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
        missingRecipeGrid.Children.Add(missingRemoveButton);

        // Regular card.
        var itemGrid = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)),
            RowSpacing = 14d,
            Padding = new Thickness(16d, 16d, 16d, 0d),
        };
        itemGrid.SetBinding(VisualElement.IsVisibleProperty, InvertedBinding(nameof(CartItemViewModel.IsMissingRecipe)));

        var itemHeaderGrid = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)),
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(57d)),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)),
        };
        Grid.SetRow(itemHeaderGrid, 0);

        var itemImage = new Image
        {
            VerticalOptions = LayoutOptions.Start,
            HorizontalOptions = LayoutOptions.Start,
            HeightRequest = 45d,
            WidthRequest = 45d,
            Aspect = Aspect.AspectFit,
        };
        itemImage.SetBinding(Image.SourceProperty, new Binding(nameof(CartItemViewModel.ImageUrl)));
        Grid.SetRow(itemImage, 0);
        Grid.SetColumn(itemImage, 0);
        itemHeaderGrid.Children.Add(itemImage);

        var itemTitleStack = new VerticalStackLayout { Spacing = 0d };
        Grid.SetRow(itemTitleStack, 0);
        Grid.SetColumn(itemTitleStack, 1);
        Grid.SetColumnSpan(itemTitleStack, 2);

        var itemTitleLabel = new Label
        {
            VerticalTextAlignment = TextAlignment.Center,
            LineBreakMode = LineBreakMode.WordWrap,
        };
        Grid.SetColumn(itemTitleLabel, 1);
        var itemTitleSpan = new Span { FontAttributes = FontAttributes.Bold };
        itemTitleSpan.SetBinding(Span.TextProperty, new Binding(nameof(CartItemViewModel.Title)));
        itemTitleSpan.SetValue(Span.StyleProperty, Resource("P1Span"));
        var itemSubTitleSpan = new Span { FontAttributes = FontAttributes.Bold };
        itemSubTitleSpan.SetBinding(Span.TextProperty, new Binding(nameof(CartItemViewModel.SubTitle), stringFormat: "\n{0}"));
        itemSubTitleSpan.SetValue(Span.StyleProperty, Resource("P3Span"));
        var itemTitleText = new FormattedString();
        itemTitleText.Spans.Add(itemTitleSpan);
        itemTitleText.Spans.Add(itemSubTitleSpan);
        itemTitleLabel.FormattedText = itemTitleText;
        itemTitleStack.Children.Add(itemTitleLabel);

        var caloriesLabel = new Label();
        caloriesLabel.SetBinding(Label.TextProperty, new Binding(nameof(CartItemViewModel.Calories), stringFormat: "{0} Cal"));
        caloriesLabel.SetValue(VisualElement.StyleProperty, Resource("P3"));
        itemTitleStack.Children.Add(caloriesLabel);
        itemHeaderGrid.Children.Add(itemTitleStack);

        var whatasizeStack = new HorizontalStackLayout
        {
            VerticalOptions = LayoutOptions.End,
            HorizontalOptions = LayoutOptions.End,
            Spacing = 0d,
            Margin = new Thickness(0d, 0d, 0d, 0d),
        };
        Grid.SetRow(whatasizeStack, 0);
        Grid.SetColumn(whatasizeStack, 2);
        whatasizeStack.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(CartItemViewModel.IsWhatasizeAvailable)));

        var whatasizeLabel = new Label { Text = "Whatasize®" };
        whatasizeLabel.SetValue(VisualElement.StyleProperty, Resource("P3"));
        whatasizeLabel.SetValue(Label.TextColorProperty, Resource("CompliantOrangeColor"));
        whatasizeLabel.VerticalTextAlignment = TextAlignment.Center;
        whatasizeLabel.Margin = new Thickness(0d, 0d, 4d, 0d);
        whatasizeStack.Children.Add(whatasizeLabel);

        var whatasizeSwitch = new CustomSwitchView();
        whatasizeSwitch.SetBinding(CustomSwitchView.ToggledCommandProperty, ParentBinding("WhatASizeCommand"));
        whatasizeSwitch.SetBinding(CustomSwitchView.ToggledCommandParameterProperty, new Binding("."));
        whatasizeSwitch.SetBinding(VisualElement.IsEnabledProperty, new Binding(nameof(CartItemViewModel.IsWhatasizeAvailable)));
        whatasizeSwitch.SetBinding(CustomSwitchView.IsToggledProperty, new Binding(nameof(CartItemViewModel.IsWhatasized)));
        whatasizeStack.Children.Add(whatasizeSwitch);
        itemHeaderGrid.Children.Add(whatasizeStack);
        itemGrid.Children.Add(itemHeaderGrid);

        var expander = new CustomExpander();
        Grid.SetRow(expander, 1);
        expander.SetValue(CustomExpander.DirectionProperty, ExpandDirection.Up);
        expander.SetBinding(CustomExpander.IsExpandedProperty, new Binding(nameof(CartItemViewModel.ShouldExpanded)));

        var expanderHeaderGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(57d)),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)),
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)),
            RowSpacing = 12d,
            Padding = new Thickness(0d, 0d, 0d, 16d),
        };

        var quantityStepper = new CustomStepperView();
        Grid.SetRow(quantityStepper, 0);
        Grid.SetColumn(quantityStepper, 1);
        quantityStepper.SetValue(CustomStepperView.ButtonBackgroundColorProperty, Resource("SugarWhiteColor"));
        quantityStepper.SetValue(CustomStepperView.BorderColorProperty, Resource("CompliantOrangeColor"));
        quantityStepper.SetValue(CustomStepperView.ButtonWidthProperty, 30d);
        quantityStepper.SetValue(CustomStepperView.ButtonHeightProperty, 30d);
        quantityStepper.SetValue(CustomStepperView.ButtonBorderWidthProperty, 1d);
        quantityStepper.SetValue(CustomStepperView.ButtonCornerRadiusProperty, 4d);
        quantityStepper.SetBinding(CustomStepperView.CountProperty, new Binding(nameof(CartItemViewModel.Quantity), BindingMode.TwoWay));
        quantityStepper.SetValue(CustomStepperView.TextColorProperty, Resource("TextGreyColor"));
        quantityStepper.SetValue(CustomStepperView.TextFontProperty, "Arimo");
        quantityStepper.SetValue(CustomStepperView.TextSizeProperty, 14d);
        quantityStepper.SetBinding(CustomStepperView.CommandParameterProperty, new Binding("."));
        quantityStepper.SetBinding(CustomStepperView.DecrementButtonCommandProperty, ParentBinding("CartItemDecrementCommand"));
        quantityStepper.SetBinding(CustomStepperView.IncrementButtonCommandProperty, ParentBinding("CartItemIncrementCommand"));
        expanderHeaderGrid.Children.Add(quantityStepper);

        var priceStack = new HorizontalStackLayout
        {
            Spacing = 15d,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.EndAndExpand,
            Margin = new Thickness(0d, 0d, 0d, -4d),
        };
        Grid.SetRow(priceStack, 0);
        Grid.SetColumn(priceStack, 2);

        var rewardImage = new ExtendedImage
        {
            Aspect = Aspect.AspectFit,
            Source = ImageSource.FromFile("ic_reward_star_dark.png"),
            WidthRequest = 24d,
        };
        rewardImage.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(CartItemViewModel.IsDiscountedRecipe)));
        rewardImage.SetValue(ExtendedImage.TintColorProperty, Resource("CompliantOrangeColor"));
        rewardImage.HeightRequest = 24d;
        var offerTrigger = new DataTrigger(typeof(Image))
        {
            Binding = new Binding("IsOfferRecipe"),
            Value = "True",
        };
        offerTrigger.Setters.Add(new Setter { Property = Image.SourceProperty, Value = ImageSource.FromFile("ic_startwithhand.png") });
        rewardImage.Triggers.Add(offerTrigger);
        priceStack.Children.Add(rewardImage);

        var priceLabel = new Label { VerticalTextAlignment = TextAlignment.Center };
        priceLabel.SetValue(VisualElement.StyleProperty, Resource("P2_Bold"));
        priceLabel.SetBinding(Label.TextProperty, new Binding(nameof(CartItemViewModel.TotalPrice), stringFormat: "{0:C}"));
        priceStack.Children.Add(priceLabel);
        expanderHeaderGrid.Children.Add(priceStack);

        var warningStack = new VerticalStackLayout();
        Grid.SetRow(warningStack, 1);
        Grid.SetColumn(warningStack, 0);
        Grid.SetColumnSpan(warningStack, 3);

        var warningTopLine = new BoxView { HeightRequest = 1d };
        warningTopLine.SetBinding(VisualElement.IsVisibleProperty, InvertedBinding(nameof(CartItemViewModel.IsAvailable)));
        warningTopLine.SetValue(VisualElement.BackgroundColorProperty, Resource("BrownBeefColor"));
        warningStack.Children.Add(warningTopLine);

        var warningGrid = new Grid
        {
            Padding = new Thickness(0d, 8d),
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(24d)),
                new ColumnDefinition(GridLength.Star)),
        };
        warningGrid.SetBinding(VisualElement.IsVisibleProperty, InvertedBinding(nameof(CartItemViewModel.IsAvailable)));

        var warningImage = new Image
        {
            Source = ImageSource.FromFile("ic_warning.png"),
            Margin = new Thickness(4d, 0d),
            Aspect = Aspect.AspectFit,
            WidthRequest = 16d,
            HeightRequest = 16d,
        };
        Grid.SetColumn(warningImage, 0);
        warningGrid.Children.Add(warningImage);

        var warningLabel = new Label();
        Grid.SetColumn(warningLabel, 1);
        warningLabel.SetValue(VisualElement.StyleProperty, Resource("P3"));
        warningLabel.FontAttributes = FontAttributes.Italic;
        warningLabel.LineBreakMode = LineBreakMode.WordWrap;
        warningLabel.SetBinding(Label.TextProperty, new Binding(nameof(CartItemViewModel.WarningMessage)));
        warningGrid.Children.Add(warningLabel);
        warningStack.Children.Add(warningGrid);

        var warningBottomLine = new BoxView { HeightRequest = 1d };
        warningBottomLine.SetValue(VisualElement.BackgroundColorProperty, Resource("BrownBeefColor"));
        warningStack.Children.Add(warningBottomLine);
        expanderHeaderGrid.Children.Add(warningStack);

        var detailsToggleStack = new HorizontalStackLayout
        {
            Margin = new Thickness(0d, 8d, 0d, 0d),
            Spacing = 4d,
        };
        Grid.SetRow(detailsToggleStack, 2);
        Grid.SetColumn(detailsToggleStack, 0);

        var arrowImage = new Image
        {
            Source = ImageSource.FromFile("ic_down_arrow.png"),
            Aspect = Aspect.AspectFit,
            VerticalOptions = LayoutOptions.Start,
            Margin = new Thickness(0d, -4d, 0d, 0d),
        };
        var arrowTrigger = new DataTrigger(typeof(Image))
        {
            Binding = ExpanderBinding("IsExpanded"),
            Value = "True",
        };
        arrowTrigger.Setters.Add(new Setter { Property = Image.SourceProperty, Value = ImageSource.FromFile("ic_up_arrow.png") });
        arrowImage.Triggers.Add(arrowTrigger);
        detailsToggleStack.Children.Add(arrowImage);

        var detailsLabel = new Label { Text = "Expand Details" };
        detailsLabel.SetValue(VisualElement.StyleProperty, Resource("P3"));
        detailsLabel.TextDecorations = TextDecorations.Underline;
        var detailsTrigger = new DataTrigger(typeof(Label))
        {
            Binding = ExpanderBinding("IsExpanded"),
            Value = "True",
        };
        detailsTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = "Hide Details" });
        detailsLabel.Triggers.Add(detailsTrigger);
        detailsToggleStack.Children.Add(detailsLabel);
        expanderHeaderGrid.Children.Add(detailsToggleStack);

        var editButton = new ExtendedButton
        {
            HorizontalOptions = LayoutOptions.End,
            Text = "EDIT",
        };
        Grid.SetRow(editButton, 2);
        Grid.SetColumn(editButton, 2);
        editButton.SetValue(ExtendedButton.ButtonTypeProperty, ButtonType.XtraSmall);
        editButton.SetValue(ExtendedButton.ButtonStyleProperty, ButtonStyle.Secondary);
        editButton.SetBinding(Button.CommandProperty, ParentBinding("EditItemCommand"));
        editButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
        var editTrigger = new DataTrigger(typeof(ExtendedButton))
        {
            Binding = new Binding("CanEdit"),
            Value = "False",
        };
        editTrigger.Setters.Add(new Setter { Property = Button.TextProperty, Value = "REMOVE" });
        editButton.Triggers.Add(editTrigger);
        expanderHeaderGrid.Children.Add(editButton);
        expander.SetValue(CustomExpander.HeaderProperty, expanderHeaderGrid);

        var expanderContentStack = new VerticalStackLayout();

        var contentLine = new BoxView
        {
            HeightRequest = 1d,
            Margin = new Thickness(0d),
        };
        contentLine.SetValue(VisualElement.BackgroundColorProperty, Resource("BrownBeefColor"));
        expanderContentStack.Children.Add(contentLine);

        var contentGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(57d)),
                new ColumnDefinition(GridLength.Star)),
            Padding = new Thickness(0d, 12d, 0d, 17d),
        };

        var contentStack = new VerticalStackLayout { Spacing = 12d };
        Grid.SetColumn(contentStack, 1);

        var includesLabel = new Label();
        var includesCaptionSpan = new Span { Text = "Includes: " };
        includesCaptionSpan.SetValue(Span.StyleProperty, Resource("P3Span"));
        includesCaptionSpan.FontAttributes = FontAttributes.Bold;
        var includesValueSpan = new Span();
        includesValueSpan.SetBinding(Span.TextProperty, new Binding(nameof(CartItemViewModel.Includes)));
        includesValueSpan.SetValue(Span.StyleProperty, Resource("P3Span"));
        var includesText = new FormattedString();
        includesText.Spans.Add(includesCaptionSpan);
        includesText.Spans.Add(includesValueSpan);
        includesLabel.FormattedText = includesText;
        contentStack.Children.Add(includesLabel);

        var sidesLabel = new Label();
        sidesLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(CartItemViewModel.SidesAndDrinks), converter: (IValueConverter)Resource("IsStringNotNullOrEmptyConverter")));
        var sidesCaptionSpan = new Span { Text = "Side & Drink: " };
        sidesCaptionSpan.SetValue(Span.StyleProperty, Resource("P3Span"));
        sidesCaptionSpan.FontAttributes = FontAttributes.Bold;
        var sidesValueSpan = new Span();
        sidesValueSpan.SetBinding(Span.TextProperty, new Binding(nameof(CartItemViewModel.SidesAndDrinks)));
        sidesValueSpan.SetValue(Span.StyleProperty, Resource("P3Span"));
        var sidesText = new FormattedString();
        sidesText.Spans.Add(sidesCaptionSpan);
        sidesText.Spans.Add(sidesValueSpan);
        sidesLabel.FormattedText = sidesText;
        contentStack.Children.Add(sidesLabel);

        contentGrid.Children.Add(contentStack);
        expanderContentStack.Children.Add(contentGrid);
        expander.SetValue(CustomExpander.ContentProperty, expanderContentStack);
        itemGrid.Children.Add(expander);

        // Close button in the corner.
        var closeStack = new VerticalStackLayout
        {
            VerticalOptions = LayoutOptions.Start,
            HorizontalOptions = LayoutOptions.End,
            Margin = new Thickness(0d, 4d, 4d, 0d),
        };
        var closeTap = new TapGestureRecognizer();
        closeTap.SetBinding(TapGestureRecognizer.CommandProperty, ParentBinding("RemoveItemCommand"));
        closeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        closeStack.GestureRecognizers.Add(closeTap);

        var closeImage = new Image
        {
            WidthRequest = 22d,
            HeightRequest = 22d,
            Source = ImageSource.FromFile("ic_cross_black"),
            Aspect = Aspect.AspectFit,
            HorizontalOptions = LayoutOptions.End,
        };
        Grid.SetRow(closeImage, 0);
        Grid.SetColumn(closeImage, 2);
        closeStack.Children.Add(closeImage);

        var rootGrid = new Grid();
        rootGrid.Children.Add(missingRecipeGrid);
        rootGrid.Children.Add(itemGrid);
        rootGrid.Children.Add(closeStack);

        var border = new Border
        {
            Margin = new Thickness(0d, 0d, 0d, 16d),
        };
        border.SetValue(VisualElement.StyleProperty, Resource("BorderWithoutOrangeShadow"));
        border.Content = rootGrid;

        Content = border;
    }
}
