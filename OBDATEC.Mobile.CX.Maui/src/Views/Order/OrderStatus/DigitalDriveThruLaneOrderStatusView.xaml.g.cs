using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.OrderStatus
{
	public partial class DigitalDriveThruLaneOrderStatusView : BaseOrderStatusContentPage, IViewCallback
	{
		private ExtendedPicker timeRangePicker;

		private static object LoadFooterItemTemplate() => new Templates.OrderStatusFooterItemView();

		[global::System.Diagnostics.CodeAnalysis.MemberNotNull("timeRangePicker")]
		private void InitializeComponent()
		{
			object StaticResource(string key) =>
				Resources.TryGetValue(key, out var value) ? value : Application.Current.Resources[key];

			SetValue(BackgroundColorProperty, StaticResource("CreamColor"));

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
				Opacity = 0d,
				IsVisible = false
			};
			AbsoluteLayout.SetLayoutFlags(timeRangePicker, AbsoluteLayoutFlags.PositionProportional);
			AbsoluteLayout.SetLayoutBounds(timeRangePicker, new Rect(0.5, 0.5, 1, 1));
			timeRangePicker.SetBinding(Picker.ItemsSourceProperty, "PickupTimeRangeViewModels");
			timeRangePicker.SetBinding(Picker.SelectedItemProperty, "SelectedPickupTimeRangeViewModel");
			timeRangePicker.SetBinding(ExtendedPicker.DoneButtonCommandProperty, "TimeRangePickerDoneCommand");
			timeRangePicker.ItemDisplayBinding = new Binding("DisplayTimeRangeWithSuffix");
			rootLayout.Children.Add(timeRangePicker);

			var pageContainer = new ContentView();
			pageContainer.SetValue(BackgroundColorProperty, StaticResource("CreamColor"));
			AbsoluteLayout.SetLayoutFlags(pageContainer, AbsoluteLayoutFlags.All);
			AbsoluteLayout.SetLayoutBounds(pageContainer, new Rect(0, 0, 1, 1));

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

			var scrollContent = new VerticalStackLayout();

			var contentGrid = new Grid
			{
				RowDefinitions =
				{
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto)
				},
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				RowSpacing = 0d
			};

			var statusBorder = new Border
			{
				Margin = new Thickness(16, 24, 16, 33),
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetRow(statusBorder, 0);
			statusBorder.SetValue(StyleProperty, StaticResource("BorderWithOrangeShadow"));

			var statusLayout = new VerticalStackLayout
			{
				Padding = new Thickness(0)
			};
			statusLayout.SetValue(BackgroundColorProperty, StaticResource("SugarWhiteColor"));

			var activeOrderGrid = new Grid
			{
				RowDefinitions =
				{
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto)
				},
				Padding = new Thickness(0, 10)
			};
			activeOrderGrid.SetBinding(IsVisibleProperty, new Binding("WasOrderPickedUp", converter: (IValueConverter)StaticResource("InvertedBoolConverter")));

			var headerLayout = new VerticalStackLayout();
			Grid.SetRow(headerLayout, 0);

			var statusIcon = new Image
			{
				HeightRequest = 32d,
				WidthRequest = 32d,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Center,
				Margin = new Thickness(0, 24, 0, 16),
				Aspect = Aspect.AspectFit
			};
			statusIcon.SetBinding(Image.SourceProperty, "ImageIcon");
			headerLayout.Children.Add(statusIcon);

			var titleLabel = new ExtendedLabel();
			titleLabel.SetBinding(Label.TextProperty, "Title");
			titleLabel.SetValue(StyleProperty, StaticResource("H3-V2"));
			titleLabel.SetValue(Label.TextColorProperty, StaticResource("BrownBeefColor"));
			headerLayout.Children.Add(titleLabel);

			var directionsLabel = new ExtendedLabel
			{
				Margin = new Thickness(0, 0),
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				HorizontalTextAlignment = TextAlignment.Center
			};
			var directionsTap = new TapGestureRecognizer();
			directionsTap.SetBinding(TapGestureRecognizer.CommandProperty, "DirectionsToUnitLocationCommand");
			directionsLabel.GestureRecognizers.Add(directionsTap);

			var statusTitleSpan = new Span();
			statusTitleSpan.SetValue(Span.StyleProperty, StaticResource("H3V2Span"));
			statusTitleSpan.SetBinding(Span.TextProperty, "OrderStatusTitle");

			var statusLineBreakSpan = new Span { Text = "\n" };

			var atLocationSpan = new Span();
			atLocationSpan.SetValue(Span.StyleProperty, StaticResource("P3Span"));
			atLocationSpan.Text = AppStrings.AtObleno;

			var locationNameSpan = new Span();
			locationNameSpan.SetValue(Span.StyleProperty, StaticResource("P3Span"));
			locationNameSpan.SetValue(Span.TextColorProperty, StaticResource("CompliantOrangeColor"));
			locationNameSpan.SetBinding(Span.TextProperty, new Binding("LocationName", stringFormat: " {0}"));

			directionsLabel.FormattedText = new FormattedString
			{
				Spans = { statusTitleSpan, statusLineBreakSpan, atLocationSpan, locationNameSpan }
			};
			headerLayout.Children.Add(directionsLabel);
			activeOrderGrid.Children.Add(headerLayout);

			var headerSeparator = new BoxView
			{
				Margin = new Thickness(0, 16),
				HeightRequest = 1d,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetRow(headerSeparator, 1);
			headerSeparator.SetValue(BoxView.ColorProperty, StaticResource("BrownBeefColor"));
			activeOrderGrid.Children.Add(headerSeparator);

			var pickupTimeLabel = new ExtendedLabel
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				HorizontalTextAlignment = TextAlignment.Center
			};
			Grid.SetRow(pickupTimeLabel, 2);

			var pickupTimeHeaderSpan = new Span();
			pickupTimeHeaderSpan.SetValue(Span.StyleProperty, StaticResource("P2Span"));
			pickupTimeHeaderSpan.SetBinding(Span.TextProperty, "PickupTimeHeaderText");

			var pickupTimeLineBreakSpan = new Span { Text = "\n" };

			var pickupTimeSpan = new Span();
			pickupTimeSpan.SetValue(Span.StyleProperty, StaticResource("P2BoldSpan"));
			pickupTimeSpan.SetBinding(Span.TextProperty, "PickupTimeText");

			pickupTimeLabel.FormattedText = new FormattedString
			{
				Spans = { pickupTimeHeaderSpan, pickupTimeLineBreakSpan, pickupTimeSpan }
			};
			activeOrderGrid.Children.Add(pickupTimeLabel);

			var pickupTimeSeparator = new BoxView
			{
				Margin = new Thickness(0, 16),
				HeightRequest = 1d,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetRow(pickupTimeSeparator, 3);
			pickupTimeSeparator.SetValue(BoxView.ColorProperty, StaticResource("BrownBeefColor"));
			activeOrderGrid.Children.Add(pickupTimeSeparator);

			var instructionsLayout = new VerticalStackLayout
			{
				Spacing = 8d,
				Padding = new Thickness(20, 0)
			};
			Grid.SetRow(instructionsLayout, 4);

			var instructionsTitleLabel = new ExtendedLabel();
			instructionsTitleLabel.SetValue(StyleProperty, StaticResource("H3-V2"));
			instructionsTitleLabel.SetBinding(Label.TextProperty, "InstructionsTitle");
			instructionsTitleLabel.HorizontalTextAlignment = TextAlignment.Center;
			instructionsLayout.Children.Add(instructionsTitleLabel);

			var instructionsLabel = new ExtendedLabel();
			instructionsLabel.SetValue(StyleProperty, StaticResource("P2"));
			instructionsLabel.HorizontalTextAlignment = TextAlignment.Center;
			instructionsLabel.SetBinding(Label.TextProperty, "DriveThruInstructions");
			instructionsLayout.Children.Add(instructionsLabel);

			activeOrderGrid.Children.Add(instructionsLayout);
			statusLayout.Children.Add(activeOrderGrid);

			var pickedUpLayout = new VerticalStackLayout();
			pickedUpLayout.SetBinding(IsVisibleProperty, "WasOrderPickedUp");
			pickedUpLayout.Padding = new Thickness(0, 24);
			pickedUpLayout.Spacing = 5d;

			var confettiImage = new Image
			{
				Source = ImageSource.FromFile("confetti.png"),
				WidthRequest = 171d,
				HeightRequest = 87d
			};
			pickedUpLayout.Children.Add(confettiImage);

			var pickedUpLabel = new ExtendedLabel
			{
				Text = AppStrings.YourOrderHasBeenPickedUp
			};
			pickedUpLabel.SetValue(StyleProperty, StaticResource("H3-V2"));
			pickedUpLabel.SetValue(Label.TextColorProperty, StaticResource("TextGreyColor"));
			pickedUpLabel.HorizontalTextAlignment = TextAlignment.Center;
			pickedUpLayout.Children.Add(pickedUpLabel);

			var pickedUpLocationLabel = new ExtendedLabel
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				HorizontalTextAlignment = TextAlignment.Center
			};
			var pickedUpLocationTap = new TapGestureRecognizer();
			pickedUpLocationTap.SetBinding(TapGestureRecognizer.CommandProperty, "DirectionsToUnitLocationCommand");
			pickedUpLocationLabel.GestureRecognizers.Add(pickedUpLocationTap);

			var pickedUpAtSpan = new Span();
			pickedUpAtSpan.SetValue(Span.StyleProperty, StaticResource("P3Span"));
			pickedUpAtSpan.Text = AppStrings.AtObleno;

			var pickedUpLocationNameSpan = new Span();
			pickedUpLocationNameSpan.SetValue(Span.StyleProperty, StaticResource("P3Span"));
			pickedUpLocationNameSpan.SetValue(Span.TextColorProperty, StaticResource("CompliantOrangeColor"));
			pickedUpLocationNameSpan.SetBinding(Span.TextProperty, new Binding("LocationName", stringFormat: " {0}"));

			pickedUpLocationLabel.FormattedText = new FormattedString
			{
				Spans = { pickedUpAtSpan, pickedUpLocationNameSpan }
			};
			pickedUpLayout.Children.Add(pickedUpLocationLabel);

			statusLayout.Children.Add(pickedUpLayout);
			statusBorder.Content = statusLayout;
			contentGrid.Children.Add(statusBorder);

			var footerItemsLayout = new VerticalStackLayout();
			Grid.SetRow(footerItemsLayout, 1);
			footerItemsLayout.SetBinding(BindableLayout.ItemsSourceProperty, "OrderStatusFooterItems");
			BindableLayout.SetItemTemplate(footerItemsLayout, new DataTemplate(LoadFooterItemTemplate));
			contentGrid.Children.Add(footerItemsLayout);

			var footerSeparator = new BoxView
			{
				HeightRequest = 1d
			};
			Grid.SetRow(footerSeparator, 2);
			footerSeparator.SetValue(BoxView.ColorProperty, StaticResource("BrownBeefColor"));
			contentGrid.Children.Add(footerSeparator);

			scrollContent.Children.Add(contentGrid);
			scrollView.Content = scrollContent;
			refreshView.Content = scrollView;
			pageContainer.Content = refreshView;
			rootLayout.Children.Add(pageContainer);

			Content = rootLayout;
		}
	}
}
