/*
 * Builds the page's views in code: a hidden time-range picker sits beneath a full-page
 * pull-to-refresh scroll holding the status card and footer items, all bound to the view model by
 * property name.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.OrderStatus;

public partial class DigitalLaneOrderStatusView : BaseOrderStatusContentPage, IViewCallback
{
    private ExtendedPicker timeRangePicker;

    private sealed class FooterItemTemplateLoader
    {
        internal DigitalLaneOrderStatusView root;

        /// <summary>
        /// Returns a new footer item view on each call, so every footer item gets its own instance.
        /// </summary>
        internal object LoadDataTemplate() => new Templates.OrderStatusFooterItemView();
    }

    private void InitializeComponent()
    {
        static object Resource(string key) => Application.Current.Resources[key];

        BackgroundColor = (Color)Resource("CreamColor");

        var titleView = new TitleView();
        titleView.SetValue(TitleView.TitleProperty, AppStrings.OrderStatusText);
        titleView.SetBinding(TitleView.HideBackButtonProperty, "HideBackButton");
        Shell.SetTitleView(this, titleView);

        var rootLayout = new AbsoluteLayout
        {
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Fill
        };

        timeRangePicker = new ExtendedPicker
        {
            Title = "Select A Time",
            Opacity = 0,
            IsVisible = false,
            ItemDisplayBinding = new Binding("DisplayTimeRangeWithSuffix")
        };
        AbsoluteLayout.SetLayoutFlags(timeRangePicker, AbsoluteLayoutFlags.PositionProportional);
        AbsoluteLayout.SetLayoutBounds(timeRangePicker, new Rect(0.5, 0.5, 1, 1));
        timeRangePicker.SetBinding(Picker.ItemsSourceProperty, "PickupTimeRangeViewModels");
        timeRangePicker.SetBinding(Picker.SelectedItemProperty, "SelectedPickupTimeRangeViewModel");
        timeRangePicker.SetBinding(ExtendedPicker.DoneButtonCommandProperty, "TimeRangePickerDoneCommand");
        rootLayout.Children.Add(timeRangePicker);

        var contentView = new ContentView
        {
            BackgroundColor = (Color)Resource("CreamColor")
        };
        AbsoluteLayout.SetLayoutFlags(contentView, AbsoluteLayoutFlags.All);
        AbsoluteLayout.SetLayoutBounds(contentView, new Rect(0, 0, 1, 1));

        var refreshView = new RefreshView
        {
            HorizontalOptions = LayoutOptions.Fill
        };
        refreshView.SetBinding(RefreshView.CommandProperty, "PullToRefreshCommand");
        refreshView.SetBinding(RefreshView.IsRefreshingProperty, "IsRefreshing");

        var scrollView = new ScrollView
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            VerticalScrollBarVisibility = ScrollBarVisibility.Never
        };

        var pageStack = new VerticalStackLayout();

        var pageGrid = new Grid
        {
            RowSpacing = 0,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)
            }
        };

        var statusBorder = new Border
        {
            Margin = new Thickness(16, 24, 16, 33),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Style = (Style)Resource("BorderWithOrangeShadow")
        };
        Grid.SetRow(statusBorder, 0);

        var statusStack = new VerticalStackLayout
        {
            BackgroundColor = (Color)Resource("SugarWhiteColor"),
            Padding = new Thickness(0, 0, 0, 0)
        };

        var statusGrid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            }
        };

        var iconImage = new Image
        {
            HeightRequest = 32,
            WidthRequest = 32,
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.Center,
            Margin = new Thickness(0, 24, 0, 16),
            Aspect = Aspect.AspectFit
        };
        Grid.SetRow(iconImage, 0);
        iconImage.SetBinding(Image.SourceProperty, "ImageIcon");
        statusGrid.Children.Add(iconImage);

        var titleLabel = new ExtendedLabel
        {
            Margin = new Thickness(0),
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            Style = (Style)Resource("H3V2Span")
        };
        Grid.SetRow(titleLabel, 1);
        titleLabel.SetBinding(Label.TextProperty, "Title");
        statusGrid.Children.Add(titleLabel);

        var subTitleLabel = new ExtendedLabel
        {
            Margin = new Thickness(32, -12, 32, 24),
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.Center
        };
        Grid.SetRow(subTitleLabel, 2);
        subTitleLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsOrderReady", converter: (IValueConverter)Resource("InvertedBoolConverter")));

        var subTitleText = new FormattedString();
        subTitleText.Spans.Add(new Span { Text = "\n" });
        subTitleText.Spans.Add(new Span
        {
            Style = (Style)Resource("P2"),
            Text = AppStrings.DigitalLaneSubTitlePreText
        });
        var laneSpan = new Span { Style = (Style)Resource("P2_Bold") };
        laneSpan.SetBinding(Span.TextProperty, "LaneIdentifier");
        subTitleText.Spans.Add(laneSpan);
        subTitleText.Spans.Add(new Span
        {
            Style = (Style)Resource("P2"),
            Text = AppStrings.DigitalLaneSubTitlePreUserText
        });
        var customerSpan = new Span { Style = (Style)Resource("P2_Bold") };
        customerSpan.SetBinding(Span.TextProperty, "CustomerName");
        subTitleText.Spans.Add(customerSpan);
        subTitleText.Spans.Add(new Span
        {
            Style = (Style)Resource("P2"),
            Text = AppStrings.DigitalLaneSubTitlePostUserText
        });
        subTitleLabel.FormattedText = subTitleText;
        statusGrid.Children.Add(subTitleLabel);

        var orderShortlyLabel = new ExtendedLabel
        {
            Margin = new Thickness(32, 12, 32, 24),
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            Style = (Style)Resource("P2"),
            Text = AppStrings.TeamMemberOrderShortly
        };
        Grid.SetRow(orderShortlyLabel, 2);
        orderShortlyLabel.SetBinding(VisualElement.IsVisibleProperty, "IsOrderReady");
        statusGrid.Children.Add(orderShortlyLabel);

        var laneImage = new Image
        {
            MaximumHeightRequest = 170,
            Aspect = Aspect.AspectFill
        };
        Grid.SetRow(laneImage, 3);
        laneImage.SetBinding(Image.SourceProperty, "LaneImageUrl");
        laneImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsOrderReady", converter: (IValueConverter)Resource("InvertedBoolConverter")));
        statusGrid.Children.Add(laneImage);

        var readyDivider = new BoxView
        {
            Color = (Color)Resource("BrownBeefColor"),
            HeightRequest = 1
        };
        Grid.SetRow(readyDivider, 3);
        readyDivider.SetBinding(VisualElement.IsVisibleProperty, "IsOrderReady");
        statusGrid.Children.Add(readyDivider);

        var pickupTimeLabel = new ExtendedLabel
        {
            Margin = new Thickness(0, 24),
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            Style = (Style)Resource("P2Span")
        };
        Grid.SetRow(pickupTimeLabel, 4);

        var pickupTimeText = new FormattedString();
        var pickupTimeHeaderSpan = new Span { Style = (Style)Resource("P2Span") };
        pickupTimeHeaderSpan.SetBinding(Span.TextProperty, "PickupTimeHeaderText");
        pickupTimeText.Spans.Add(pickupTimeHeaderSpan);
        pickupTimeText.Spans.Add(new Span { Text = "\n" });
        var pickupTimeSpan = new Span { Style = (Style)Resource("P2BoldSpan") };
        pickupTimeSpan.SetBinding(Span.TextProperty, "PickupTimeText");
        pickupTimeText.Spans.Add(pickupTimeSpan);
        pickupTimeLabel.FormattedText = pickupTimeText;
        statusGrid.Children.Add(pickupTimeLabel);

        statusStack.Children.Add(statusGrid);
        statusBorder.Content = statusStack;
        pageGrid.Children.Add(statusBorder);

        var footerLayout = new VerticalStackLayout();
        Grid.SetRow(footerLayout, 2);
        footerLayout.SetBinding(BindableLayout.ItemsSourceProperty, "OrderStatusFooterItems");
        var footerItemTemplate = new DataTemplate();
        var footerItemTemplateLoader = new FooterItemTemplateLoader();
        footerItemTemplateLoader.root = this;
        footerItemTemplate.LoadTemplate = footerItemTemplateLoader.LoadDataTemplate;
        BindableLayout.SetItemTemplate(footerLayout, footerItemTemplate);
        pageGrid.Children.Add(footerLayout);

        pageStack.Children.Add(pageGrid);

        var footerDivider = new BoxView
        {
            Color = (Color)Resource("BrownBeefColor"),
            HeightRequest = 1,
            HorizontalOptions = LayoutOptions.Fill
        };
        Grid.SetRow(footerDivider, 1);
        pageStack.Children.Add(footerDivider);

        scrollView.Content = pageStack;
        refreshView.Content = scrollView;
        contentView.Content = refreshView;
        rootLayout.Children.Add(contentView);

        Content = rootLayout;
    }
}
