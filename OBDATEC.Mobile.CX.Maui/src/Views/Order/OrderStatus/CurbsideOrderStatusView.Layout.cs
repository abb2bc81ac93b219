/*
 * Builds the curbside check-in page in code: two hidden pickers bound to slot and pickup-time
 * selections sit behind a scrolling card, whose pre- and post-check-in sections switch on
 * IsVehicleCheckedIn.
 */
#pragma warning disable
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Resources;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.OrderStatus
{
	public partial class CurbsideOrderStatusView : global::OBDATEC.Mobile.CX.Maui.Views.Base.BaseOrderStatusContentPage, global::OBDATEC.Mobile.CX.Maui.Utilities.IViewCallback
	{
		private ExtendedPicker parkingSpacePicker;
		private ExtendedPicker timeRangePicker;

		/// <summary>
		/// Tells nullable analysis that both picker fields are assigned once this method returns.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.MemberNotNull("parkingSpacePicker")]
		[System.Diagnostics.CodeAnalysis.MemberNotNull("timeRangePicker")]
		private void InitializeComponent()
		{
			object FindStaticResource(string key)
			{
				if (Resources.TryGetValue(key, out var value))
					return value;
				if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
					return value;
				return null;
			}

			SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("CreamColor"));

			var title = new TitleView();
			title.SetValue(TitleView.TitleProperty, AppStrings.CheckInTitle);
			title.SetBinding(TitleView.HideBackButtonProperty, "HideBackButton");
			Shell.SetTitleView(this, title);

			var mapLayout = new AbsoluteLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
			};

			parkingSpacePicker = new ExtendedPicker();
			AbsoluteLayout.SetLayoutFlags(parkingSpacePicker, AbsoluteLayoutFlags.PositionProportional);
			AbsoluteLayout.SetLayoutBounds(parkingSpacePicker, new Rect(0.5, 0.5, 1, 1));
			parkingSpacePicker.SetBinding(Picker.ItemsSourceProperty, "AvailableSlots");
			parkingSpacePicker.SetBinding(Picker.SelectedItemProperty, "SelectedAvailableSlot");
			parkingSpacePicker.ItemDisplayBinding = new Binding(".");
			parkingSpacePicker.Opacity = 0;
			parkingSpacePicker.IsVisible = false;
			parkingSpacePicker.SetValue(ExtendedPicker.TitleTextProperty, "Select Number");
			parkingSpacePicker.SetBinding(ExtendedPicker.DoneButtonCommandProperty, "AvailableSlotPickerDoneCommand");
			mapLayout.Children.Add(parkingSpacePicker);

			timeRangePicker = new ExtendedPicker();
			timeRangePicker.Title = "Select A Time";
			timeRangePicker.Opacity = 0;
			timeRangePicker.IsVisible = false;
			AbsoluteLayout.SetLayoutFlags(timeRangePicker, AbsoluteLayoutFlags.PositionProportional);
			AbsoluteLayout.SetLayoutBounds(timeRangePicker, new Rect(0.5, 0.5, 1, 1));
			timeRangePicker.SetBinding(Picker.ItemsSourceProperty, "PickupTimeRangeViewModels");
			timeRangePicker.SetBinding(Picker.SelectedItemProperty, "SelectedPickupTimeRangeViewModel");
			timeRangePicker.SetBinding(ExtendedPicker.DoneButtonCommandProperty, "TimeRangePickerDoneCommand");
			timeRangePicker.ItemDisplayBinding = new Binding("DisplayTimeRangeWithSuffix");
			mapLayout.Children.Add(timeRangePicker);

			var mapContent = new ContentView();
			AbsoluteLayout.SetLayoutBounds(mapContent, new Rect(0, 0, 1, 1));
			AbsoluteLayout.SetLayoutFlags(mapContent, AbsoluteLayoutFlags.All);

			var scrollView = new ScrollView
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				VerticalScrollBarVisibility = ScrollBarVisibility.Never,
			};

			var pageContent = new VerticalStackLayout { Margin = new Thickness(0, 0, 0, 20) };

			var gridContent = new Grid { RowSpacing = 0 };
			gridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			gridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			gridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			gridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

			var bannerBorder = new Border
			{
				Margin = new Thickness(16, 20, 16, 30),
				HorizontalOptions = LayoutOptions.FillAndExpand,
			};
			Grid.SetRow(bannerBorder, 0);
			bannerBorder.SetValue(VisualElement.StyleProperty, FindStaticResource("BorderWithOrangeShadow"));

			var detailsContent = new VerticalStackLayout();
			detailsContent.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("SugarWhiteColor"));
			detailsContent.Padding = new Thickness(0, 0, 0, 0);

			var curbsideSlotGrid = new Grid { Margin = new Thickness(0, 10) };
			curbsideSlotGrid.SetBinding(VisualElement.IsVisibleProperty, "IsVehicleCheckedIn", converter: (IValueConverter)FindStaticResource("InvertedBoolConverter"));
			curbsideSlotGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			curbsideSlotGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			curbsideSlotGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			curbsideSlotGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			curbsideSlotGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			curbsideSlotGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			curbsideSlotGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			var headerStack = new VerticalStackLayout();
			Grid.SetRow(headerStack, 0);

			var curbsideMessageLabel = new Label();
			Grid.SetRow(curbsideMessageLabel, 0);
			curbsideMessageLabel.SetBinding(Label.TextProperty, "HeaderTitleText");
			curbsideMessageLabel.HorizontalTextAlignment = TextAlignment.Center;
			curbsideMessageLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("H3-V2"));
			curbsideMessageLabel.Margin = new Thickness(0, 12);
			headerStack.Children.Add(curbsideMessageLabel);

			var instructionsLabel = new ExtendedLabel();
			instructionsLabel.SetBinding(Label.TextProperty, "CurbsideInstructions");
			instructionsLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("P2"));
			instructionsLabel.HorizontalTextAlignment = TextAlignment.Center;
			instructionsLabel.SetBinding(VisualElement.IsVisibleProperty, "CanCheckIn");
			instructionsLabel.Padding = new Thickness(20, 0);
			headerStack.Children.Add(instructionsLabel);

			var separatorLine1 = new BoxView();
			Grid.SetRow(separatorLine1, 4);
			separatorLine1.Margin = new Thickness(0, 12, 0, 0);
			separatorLine1.SetValue(BoxView.ColorProperty, FindStaticResource("BrownBeefColor"));
			separatorLine1.HeightRequest = 1;
			separatorLine1.HorizontalOptions = LayoutOptions.FillAndExpand;
			separatorLine1.SetBinding(VisualElement.IsVisibleProperty, "CanCheckIn");
			headerStack.Children.Add(separatorLine1);
			curbsideSlotGrid.Children.Add(headerStack);

			var slotCard = new StackLayout { Margin = new Thickness(16, 0) };
			Grid.SetRow(slotCard, 1);
			slotCard.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("SugarWhiteColor"));

			var parkingSpaceGrid = new Grid { Padding = new Thickness(0, 0, 0, 4) };

			var parkingSpaceImage = new ExtendedImage
			{
				Margin = new Thickness(0, 20),
				Source = ImageSource.FromFile("img_curbside_order_status.png"),
				Aspect = Aspect.AspectFit,
			};
			parkingSpaceGrid.Children.Add(parkingSpaceImage);

			var parkingSpaceLabel = new Label
			{
				Margin = new Thickness(0, 0, 0, 60),
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
			};
			parkingSpaceLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("ParkingLabelStyle"));
			parkingSpaceLabel.SetBinding(Label.TextProperty, "SlotText");
			parkingSpaceLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
			parkingSpaceLabel.VerticalTextAlignment = TextAlignment.Center;
			parkingSpaceGrid.Children.Add(parkingSpaceLabel);
			slotCard.Children.Add(parkingSpaceGrid);
			curbsideSlotGrid.Children.Add(slotCard);

			var pickerSelectSlotButton = new ExtendedButton();
			Grid.SetRow(pickerSelectSlotButton, 2);
			pickerSelectSlotButton.SetBinding(VisualElement.IsVisibleProperty, "CanCheckIn");
			pickerSelectSlotButton.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("WBOrangeColor"));
			pickerSelectSlotButton.Text = AppStrings.SelectCurbsideNumber;
			pickerSelectSlotButton.HorizontalOptions = LayoutOptions.FillAndExpand;
			pickerSelectSlotButton.Margin = new Thickness(16, 0, 13, 16);
			pickerSelectSlotButton.SetValue(VisualElement.StyleProperty, FindStaticResource("H4"));
			pickerSelectSlotButton.SetBinding(Button.CommandProperty, "SelectCurbsideNumberCommand");
			curbsideSlotGrid.Children.Add(pickerSelectSlotButton);

			var checkInNoNumberSlotButton = new ExtendedButton();
			Grid.SetRow(checkInNoNumberSlotButton, 3);
			checkInNoNumberSlotButton.SetBinding(VisualElement.IsVisibleProperty, "CanCheckIn");
			checkInNoNumberSlotButton.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("SugarWhiteColor"));
			checkInNoNumberSlotButton.Text = AppStrings.CheckInNoNumberButton;
			checkInNoNumberSlotButton.HorizontalOptions = LayoutOptions.FillAndExpand;
			checkInNoNumberSlotButton.Margin = new Thickness(16, 0, 13, 16);
			checkInNoNumberSlotButton.SetValue(VisualElement.StyleProperty, FindStaticResource("H4"));
			checkInNoNumberSlotButton.SetBinding(Button.CommandProperty, "CheckInNoNumberCommand");
			curbsideSlotGrid.Children.Add(checkInNoNumberSlotButton);

			var pickerChangeNumberButton = new ExtendedButton();
			Grid.SetRow(pickerChangeNumberButton, 3);
			pickerChangeNumberButton.SetBinding(VisualElement.IsVisibleProperty, "IsCheckedIn");
			pickerChangeNumberButton.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("SugarWhiteColor"));
			pickerChangeNumberButton.Text = AppStrings.ChangeNumberButton;
			pickerChangeNumberButton.HorizontalOptions = LayoutOptions.FillAndExpand;
			pickerChangeNumberButton.Margin = new Thickness(16, 0, 13, 16);
			pickerChangeNumberButton.SetValue(VisualElement.StyleProperty, FindStaticResource("H4"));
			pickerChangeNumberButton.SetBinding(Button.CommandProperty, "ChangeCurbsideNumberCommand");
			curbsideSlotGrid.Children.Add(pickerChangeNumberButton);

			var separatorLine2 = new BoxView();
			Grid.SetRow(separatorLine2, 4);
			separatorLine2.Margin = new Thickness(0, 12);
			separatorLine2.SetValue(BoxView.ColorProperty, FindStaticResource("BrownBeefColor"));
			separatorLine2.HeightRequest = 1;
			separatorLine2.HorizontalOptions = LayoutOptions.FillAndExpand;
			curbsideSlotGrid.Children.Add(separatorLine2);

			var pickupTimeStack = new StackLayout
			{
				Margin = new Thickness(0, 0, 0, 5),
				HorizontalOptions = LayoutOptions.CenterAndExpand,
			};
			Grid.SetRow(pickupTimeStack, 5);

			var pickupTimeLabel = new ExtendedLabel
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
			};
			var pickupTimeFormattedString = new FormattedString();
			var pickupTimeHeaderSpan = new Span();
			pickupTimeHeaderSpan.SetValue(Span.StyleProperty, FindStaticResource("P2Span"));
			pickupTimeHeaderSpan.SetBinding(Span.TextProperty, "PickupTimeHeaderText");
			pickupTimeFormattedString.Spans.Add(pickupTimeHeaderSpan);
			pickupTimeFormattedString.Spans.Add(new Span { Text = "\n" });
			var pickupTimeSpan = new Span();
			pickupTimeSpan.SetValue(Span.StyleProperty, FindStaticResource("P2BoldSpan"));
			pickupTimeSpan.SetBinding(Span.TextProperty, "PickupTimeText");
			pickupTimeFormattedString.Spans.Add(pickupTimeSpan);
			pickupTimeLabel.FormattedText = pickupTimeFormattedString;
			pickupTimeStack.Children.Add(pickupTimeLabel);
			curbsideSlotGrid.Children.Add(pickupTimeStack);
			detailsContent.Children.Add(curbsideSlotGrid);

			var checkedInGrid = new Grid
			{
				RowDefinitions = new RowDefinitionCollection(
					new RowDefinition(GridLength.Star),
					new RowDefinition(GridLength.Star),
					new RowDefinition(GridLength.Star)),
			};
			checkedInGrid.SetBinding(VisualElement.IsVisibleProperty, "IsVehicleCheckedIn");

			var checkedInHeaderStack = new VerticalStackLayout();
			Grid.SetRow(checkedInHeaderStack, 0);
			Grid.SetColumn(checkedInHeaderStack, 0);

			var carImage = new ExtendedImage
			{
				Source = ImageSource.FromFile("ic_car_check_in.png"),
				Aspect = Aspect.AspectFit,
				WidthRequest = 50,
				HeightRequest = 30,
				Margin = new Thickness(0, 24, 0, 12),
			};
			checkedInHeaderStack.Children.Add(carImage);

			var checkedInTitleLabel = new ExtendedLabel();
			checkedInTitleLabel.SetBinding(Label.TextProperty, "HeaderTitleText");
			checkedInTitleLabel.HorizontalTextAlignment = TextAlignment.Center;
			checkedInTitleLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("H3-V2"));
			checkedInHeaderStack.Children.Add(checkedInTitleLabel);

			var locationLabel = new ExtendedLabel
			{
				Margin = new Thickness(0, 0, 0, 16),
				HorizontalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalTextAlignment = TextAlignment.Center,
			};
			var locationFormattedString = new FormattedString();
			var atLocationSpan = new Span();
			atLocationSpan.SetValue(Span.StyleProperty, FindStaticResource("P3Span"));
			atLocationSpan.Text = AppStrings.AtObleno;
			locationFormattedString.Spans.Add(atLocationSpan);
			var locationNameSpan = new Span();
			locationNameSpan.SetValue(Span.StyleProperty, FindStaticResource("P3Span"));
			locationNameSpan.SetValue(Span.TextColorProperty, FindStaticResource("CompliantOrangeColor"));
			locationNameSpan.SetBinding(Span.TextProperty, "LocationName", stringFormat: " {0}");
			locationFormattedString.Spans.Add(locationNameSpan);
			locationLabel.FormattedText = locationFormattedString;
			checkedInHeaderStack.Children.Add(locationLabel);

			var separatorLine3 = new BoxView();
			separatorLine3.SetValue(BoxView.ColorProperty, FindStaticResource("BrownBeefColor"));
			separatorLine3.HeightRequest = 1;
			separatorLine3.HorizontalOptions = LayoutOptions.Fill;
			checkedInHeaderStack.Children.Add(separatorLine3);
			checkedInGrid.Children.Add(checkedInHeaderStack);

			var estimatedTimeStack = new VerticalStackLayout { Padding = new Thickness(0, 16) };
			Grid.SetRow(estimatedTimeStack, 1);
			Grid.SetColumn(estimatedTimeStack, 0);

			var estimatedTimeLabel = new ExtendedLabel
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
			};
			var estimatedTimeFormattedString = new FormattedString();
			var estimatedTimeHeaderSpan = new Span();
			estimatedTimeHeaderSpan.SetValue(Span.StyleProperty, FindStaticResource("P2Span"));
			estimatedTimeHeaderSpan.Text = AppStrings.EstimatedPickupTime;
			estimatedTimeFormattedString.Spans.Add(estimatedTimeHeaderSpan);
			estimatedTimeFormattedString.Spans.Add(new Span { Text = "\n" });
			var estimatedTimeSpan = new Span();
			estimatedTimeSpan.SetValue(Span.StyleProperty, FindStaticResource("P2BoldSpan"));
			estimatedTimeSpan.SetBinding(Span.TextProperty, "PickupTimeText");
			estimatedTimeFormattedString.Spans.Add(estimatedTimeSpan);
			estimatedTimeLabel.FormattedText = estimatedTimeFormattedString;
			estimatedTimeStack.Children.Add(estimatedTimeLabel);
			checkedInGrid.Children.Add(estimatedTimeStack);

			var instructionsStack = new VerticalStackLayout();
			Grid.SetRow(instructionsStack, 2);
			Grid.SetColumn(instructionsStack, 0);

			var separatorLine4 = new BoxView();
			separatorLine4.SetValue(BoxView.ColorProperty, FindStaticResource("BrownBeefColor"));
			separatorLine4.HeightRequest = 1;
			separatorLine4.HorizontalOptions = LayoutOptions.Fill;
			instructionsStack.Children.Add(separatorLine4);

			var whenYouArriveLabel = new ExtendedLabel
			{
				Text = "When You Arrive",
				HorizontalTextAlignment = TextAlignment.Center,
			};
			whenYouArriveLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("H3-V2"));
			whenYouArriveLabel.Margin = new Thickness(0, 16, 0, 0);
			instructionsStack.Children.Add(whenYouArriveLabel);

			var hazardLightsLabel = new ExtendedLabel
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center,
				Margin = new Thickness(20, 16),
			};
			var hazardLightsFormattedString = new FormattedString();
			var rememberToSpan = new Span { Text = AppStrings.RememberTo };
			rememberToSpan.SetValue(Span.StyleProperty, FindStaticResource("P2Span"));
			hazardLightsFormattedString.Spans.Add(rememberToSpan);
			var keepHazardsLightsSpan = new Span { Text = AppStrings.KeepHazardsLights };
			keepHazardsLightsSpan.SetValue(Span.StyleProperty, FindStaticResource("P2BoldSpan"));
			hazardLightsFormattedString.Spans.Add(keepHazardsLightsSpan);
			var untilOrderArrivesSpan = new Span { Text = AppStrings.OnUntilOrderArrives };
			untilOrderArrivesSpan.SetValue(Span.StyleProperty, FindStaticResource("P2Span"));
			hazardLightsFormattedString.Spans.Add(untilOrderArrivesSpan);
			hazardLightsLabel.FormattedText = hazardLightsFormattedString;
			instructionsStack.Children.Add(hazardLightsLabel);
			checkedInGrid.Children.Add(instructionsStack);
			detailsContent.Children.Add(checkedInGrid);

			bannerBorder.Content = detailsContent;
			gridContent.Children.Add(bannerBorder);

			var statusFooterItemsStack = new VerticalStackLayout();
			Grid.SetRow(statusFooterItemsStack, 1);
			statusFooterItemsStack.SetBinding(BindableLayout.ItemsSourceProperty, "OrderStatusFooterItems");
			var statusFooterItemTemplate = new DataTemplate();
			var statusFooterItemTemplateLoader = new StatusFooterItemTemplateLoader
			{
				parentValues = new object[] { statusFooterItemTemplate, statusFooterItemsStack, gridContent, pageContent, scrollView, mapContent, mapLayout, this },
				root = this,
			};
			statusFooterItemTemplate.LoadTemplate = statusFooterItemTemplateLoader.LoadDataTemplate;
			BindableLayout.SetItemTemplate(statusFooterItemsStack, statusFooterItemTemplate);
			gridContent.Children.Add(statusFooterItemsStack);
			pageContent.Children.Add(gridContent);

			var footerSeparatorLine = new BoxView();
			Grid.SetRow(footerSeparatorLine, 1);
			footerSeparatorLine.SetValue(BoxView.ColorProperty, FindStaticResource("BrownBeefColor"));
			footerSeparatorLine.HeightRequest = 1;
			footerSeparatorLine.HorizontalOptions = LayoutOptions.Fill;
			pageContent.Children.Add(footerSeparatorLine);

			scrollView.Content = pageContent;
			mapContent.Content = scrollView;
			mapLayout.Children.Add(mapContent);
			Content = mapLayout;
		}
	}
}
