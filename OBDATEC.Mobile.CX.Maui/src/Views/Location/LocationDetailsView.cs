/*
 * Builds the location details page in code: a fixed-height map that ignores touch on top, a
 * scrolling card bound to SelectedLocation, and share and order buttons at the bottom.
 */
namespace OBDATEC.Mobile.CX.Maui.Views.Location;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Converters;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Maps;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.Views.Base;

public partial class LocationDetailsView : BaseContentPage
{
	/// <summary>
	/// Set only in InitializeComponent, which also registers it under the name "map".
	/// </summary>
	private ExtendedMap map;

	[MemberNotNull(nameof(map))]
	private void InitializeComponent()
	{
		var resources = new ResourceDictionary();
		Resources = resources;

		var baseLabelStyle = new Style(typeof(Label));
		baseLabelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = "Arimo" });
		baseLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindStaticResource("TextGreyColor") });
		resources.Add("BaseLabelStyle", baseLabelStyle);

		var boldLabelStyle = new Style(typeof(Label)) { BasedOn = baseLabelStyle };
		boldLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 14d });
		boldLabelStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
		resources.Add("BoldLabelStyle", boldLabelStyle);

		var dividerStyle = new Style(typeof(BoxView));
		dividerStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 1d });
		dividerStyle.Setters.Add(new Setter { Property = BoxView.ColorProperty, Value = FindStaticResource("BrownBeefColor") });
		dividerStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Fill });
		dividerStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Start });
		resources.Add("BoxViewDividerStyle", dividerStyle);

		var titleView = new TitleView();
		titleView.SetValue(TitleView.TitleProperty, AppStrings.LocationDetailsViewTitle);
		Shell.SetTitleView(this, titleView);

		var rootGrid = new Grid
		{
			HorizontalOptions = LayoutOptions.Fill,
			VerticalOptions = LayoutOptions.Fill,
			RowDefinitions =
			{
				new RowDefinition(new GridLength(114d)),
				new RowDefinition(GridLength.Star),
				new RowDefinition(new GridLength(90d)),
			},
			ColumnDefinitions = { new ColumnDefinition(GridLength.Star) },
		};

		var mapGrid = new Grid
		{
			HorizontalOptions = LayoutOptions.Fill,
			VerticalOptions = LayoutOptions.Fill,
			RowDefinitions = { new RowDefinition(GridLength.Star) },
			ColumnDefinitions = { new ColumnDefinition(GridLength.Star) },
		};
		Grid.SetRow(mapGrid, 0);
		Grid.SetColumn(mapGrid, 0);

		var extendedMap = new ExtendedMap
		{
			HorizontalOptions = LayoutOptions.Fill,
			HeightRequest = 114d,
			IsZoomEnabled = false,
			InputTransparent = true,
			IsShowingUser = false,
			MapType = MapType.Street,
			IsTrafficEnabled = false,
		};

		INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
		NameScope.SetNameScope(this, nameScope);
		nameScope.RegisterName("map", extendedMap);
		if (extendedMap.StyleId == null)
		{
			extendedMap.StyleId = "map";
		}
		map = extendedMap;

		extendedMap.Loaded += Map_Loaded;
		Grid.SetRow(extendedMap, 0);
		Grid.SetColumn(extendedMap, 0);
		extendedMap.SetBinding(ExtendedMap.SelectedLocationProperty, "SelectedLocation");
		extendedMap.SetBinding(ExtendedMap.MapScopeProperty, "MapScope");
		extendedMap.SetBinding(ExtendedMap.MapLocationProperty, "MapLocation", BindingMode.OneWayToSource);
		extendedMap.SetBinding(ExtendedMap.LocationPinSourceProperty, "PinnedLocations");
		extendedMap.SetValue(ExtendedMap.IsRefreshIconVisibleProperty, false);
		mapGrid.Children.Add(extendedMap);
		rootGrid.Children.Add(mapGrid);

		var scrollView = new ScrollView
		{
			VerticalScrollBarVisibility = ScrollBarVisibility.Never,
			HorizontalOptions = LayoutOptions.Fill,
		};
		Grid.SetRow(scrollView, 1);
		Grid.SetColumn(scrollView, 0);

		var card = new Border
		{
			Style = (Style)FindStaticResource("BorderWithoutOrangeShadow"),
			HorizontalOptions = LayoutOptions.Fill,
			Margin = new Thickness(12d, 24d),
			VerticalOptions = LayoutOptions.Start,
		};

		var contentStack = new VerticalStackLayout
		{
			HorizontalOptions = LayoutOptions.Fill,
			VerticalOptions = LayoutOptions.Start,
			Padding = new Thickness(16d),
			Spacing = 18d,
		};

		var favoriteStack = new VerticalStackLayout
		{
			HorizontalOptions = LayoutOptions.End,
			Margin = new Thickness(-12d, -12d, -12d, -20d),
			VerticalOptions = LayoutOptions.Start,
		};
		var favoriteTap = new TapGestureRecognizer();
		favoriteTap.SetBinding(TapGestureRecognizer.CommandProperty, "FavoriteIconTappedCommand");
		favoriteStack.GestureRecognizers.Add(favoriteTap);

		var unfilledHeartImage = new Image
		{
			HorizontalOptions = LayoutOptions.End,
			VerticalOptions = LayoutOptions.Start,
			HeightRequest = 24d,
			WidthRequest = 24d,
			Source = ImageSource.FromFile("ic_heart_unfilled"),
			Aspect = Aspect.AspectFit,
		};
		unfilledHeartImage.SetBinding(VisualElement.IsVisibleProperty, "SelectedLocation.IsFavorite", converter: new InvertedBoolConverter());
		favoriteStack.Children.Add(unfilledHeartImage);

		var filledHeartImage = new Image
		{
			HorizontalOptions = LayoutOptions.End,
			VerticalOptions = LayoutOptions.Start,
			HeightRequest = 24d,
			WidthRequest = 24d,
			Source = ImageSource.FromFile("ic_heart_filled"),
			Aspect = Aspect.AspectFit,
		};
		filledHeartImage.SetBinding(VisualElement.IsVisibleProperty, "SelectedLocation.IsFavorite");
		favoriteStack.Children.Add(filledHeartImage);
		contentStack.Children.Add(favoriteStack);

		var welcomeLabel = new Label
		{
			Style = baseLabelStyle,
			HorizontalOptions = LayoutOptions.Center,
			HorizontalTextAlignment = TextAlignment.Center,
			FontSize = 18d,
		};
		var unitSpan = new Span();
		unitSpan.SetBinding(Span.TextProperty, "SelectedLocation.UnitLocationService.Location.Unit");
		welcomeLabel.FormattedText = new FormattedString
		{
			Spans =
			{
				new Span { Text = AppStrings.LocationDetailsWelcomeText },
				new Span { Text = " #" },
				unitSpan,
			},
		};
		contentStack.Children.Add(welcomeLabel);

		contentStack.Children.Add(new BoxView { Style = dividerStyle, Margin = new Thickness(-16d, 0d) });

		var addressStack = new HorizontalStackLayout
		{
			HorizontalOptions = LayoutOptions.Start,
			Spacing = 8d,
			VerticalOptions = LayoutOptions.Start,
		};
		var addressTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
		addressTap.SetBinding(TapGestureRecognizer.CommandProperty, "ShowMapsCommand");
		addressStack.GestureRecognizers.Add(addressTap);
		addressStack.Children.Add(new Image
		{
			Source = ImageSource.FromFile("ic_location_pin_dark"),
			HeightRequest = 24d,
			WidthRequest = 24d,
			Aspect = Aspect.AspectFit,
		});

		var addressLines = new VerticalStackLayout();
		var nickNameLabel = new Label { Style = boldLabelStyle };
		nickNameLabel.SetBinding(Label.TextProperty, "SelectedLocation.UnitLocationService.NickName");
		addressLines.Children.Add(nickNameLabel);

		var addressLine1Label = new Label
		{
			TextColor = (Color)FindStaticResource("TextGreyColor"),
			FontFamily = "Arimo",
			FontSize = 12d,
		};
		addressLine1Label.SetBinding(Label.TextProperty, "SelectedLocation.UnitLocationService.AddressLine1");
		addressLines.Children.Add(addressLine1Label);

		var cityLineLabel = new Label
		{
			TextColor = (Color)FindStaticResource("TextGreyColor"),
			FontFamily = "Arimo",
			FontSize = 12d,
		};
		var citySpan = new Span();
		citySpan.SetBinding(Span.TextProperty, "SelectedLocation.UnitLocationService.City");
		var stateSpan = new Span();
		stateSpan.SetBinding(Span.TextProperty, "SelectedLocation.UnitLocationService.State");
		var zipCodeSpan = new Span();
		zipCodeSpan.SetBinding(Span.TextProperty, "SelectedLocation.UnitLocationService.ZipCode");
		cityLineLabel.FormattedText = new FormattedString
		{
			Spans =
			{
				citySpan,
				new Span { Text = " " },
				stateSpan,
				new Span { Text = ", " },
				zipCodeSpan,
			},
		};
		addressLines.Children.Add(cityLineLabel);
		addressStack.Children.Add(addressLines);
		contentStack.Children.Add(addressStack);

		contentStack.Children.Add(new BoxView { Style = dividerStyle });

		var phoneStack = new HorizontalStackLayout
		{
			HorizontalOptions = LayoutOptions.Start,
			Spacing = 8d,
			VerticalOptions = LayoutOptions.Start,
		};
		var phoneTap = new TapGestureRecognizer();
		phoneTap.SetBinding(TapGestureRecognizer.CommandProperty, "PhoneNumberTappedCommand");
		phoneStack.GestureRecognizers.Add(phoneTap);

		var phoneImage = new Image
		{
			Source = ImageSource.FromFile("ic_phone_disabled"),
			HeightRequest = 24d,
			WidthRequest = 24d,
			Aspect = Aspect.AspectFit,
		};
		var phoneIconTint = new IconTintColorBehavior();
		phoneIconTint.SetValue(IconTintColorBehavior.TintColorProperty, FindStaticResource("TextGreyColor"));
		phoneImage.Behaviors.Add(phoneIconTint);
		phoneStack.Children.Add(phoneImage);

		var phoneLabel = new Label { Style = boldLabelStyle, VerticalOptions = LayoutOptions.Center };
		phoneLabel.SetBinding(Label.TextProperty, "SelectedLocation.UnitLocationService.Location.Phone");
		phoneStack.Children.Add(phoneLabel);
		contentStack.Children.Add(phoneStack);

		contentStack.Children.Add(new BoxView { Style = dividerStyle });

		var openStatusStack = new HorizontalStackLayout
		{
			HorizontalOptions = LayoutOptions.Start,
			VerticalOptions = LayoutOptions.Start,
			Spacing = 8d,
		};

		var clockImage = new Image
		{
			Source = ImageSource.FromFile("ic_clock"),
			HeightRequest = 24d,
			WidthRequest = 24d,
			Aspect = Aspect.AspectFit,
		};
		var clockClosedTrigger = new DataTrigger(typeof(Image))
		{
			Binding = new Binding("SelectedLocation.UnitLocationService.IsOpen"),
			Value = "False",
		};
		clockClosedTrigger.EnterActions.Add(new TintImageTriggerAction { TintColor = (Color)FindStaticResource("DisabledGreyColor") });
		clockClosedTrigger.ExitActions.Add(new TintImageTriggerAction { TintColor = (Color)FindStaticResource("TextGreyColor") });
		clockImage.Triggers.Add(clockClosedTrigger);
		openStatusStack.Children.Add(clockImage);

		var openStatusLabel = new Label { Style = boldLabelStyle, VerticalOptions = LayoutOptions.Center };
		openStatusLabel.SetBinding(Label.TextProperty, "SelectedLocation.UnitLocationService.OpenStatus");
		var openStatusClosedTrigger = new DataTrigger(typeof(Label))
		{
			Binding = new Binding("SelectedLocation.UnitLocationService.IsOpen"),
			Value = "False",
		};
		openStatusClosedTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindStaticResource("RedAlertColor") });
		openStatusLabel.Triggers.Add(openStatusClosedTrigger);
		openStatusStack.Children.Add(openStatusLabel);
		contentStack.Children.Add(openStatusStack);

		var hoursHeadingStack = new HorizontalStackLayout
		{
			HorizontalOptions = LayoutOptions.Start,
			Spacing = 6d,
			Margin = new Thickness(16d, -6d, 0d, 0d),
			VerticalOptions = LayoutOptions.Start,
		};

		var alertImage = new Image
		{
			Source = ImageSource.FromFile("ic_circle_alert"),
			HeightRequest = 12d,
			HorizontalOptions = LayoutOptions.Start,
			WidthRequest = 12d,
			Aspect = Aspect.AspectFit,
		};
		var alertClosedTrigger = new DataTrigger(typeof(Image))
		{
			Binding = new Binding("SelectedLocation.UnitLocationService.IsOpen"),
			Value = "False",
		};
		alertClosedTrigger.EnterActions.Add(new TintImageTriggerAction { TintColor = (Color)FindStaticResource("RedAlertColor") });
		alertClosedTrigger.ExitActions.Add(new TintImageTriggerAction { TintColor = (Color)FindStaticResource("CompliantOrangeColor") });
		alertImage.Triggers.Add(alertClosedTrigger);
		hoursHeadingStack.Children.Add(alertImage);

		var hoursHeadingLabel = new Label
		{
			Style = baseLabelStyle,
			Text = AppStrings.LocationDetailsOpenHoursHeadingText,
			FontSize = 14d,
		};
		var hoursHeadingClosedTrigger = new DataTrigger(typeof(Label))
		{
			Binding = new Binding("SelectedLocation.UnitLocationService.IsOpen"),
			Value = "False",
		};
		hoursHeadingClosedTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = AppStrings.LocationDetailsClosedHoursHeadingText });
		hoursHeadingClosedTrigger.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Italic });
		hoursHeadingLabel.Triggers.Add(hoursHeadingClosedTrigger);
		hoursHeadingStack.Children.Add(hoursHeadingLabel);
		contentStack.Children.Add(hoursHeadingStack);

		var hoursList = new VerticalStackLayout
		{
			HorizontalOptions = LayoutOptions.Fill,
			VerticalOptions = LayoutOptions.Start,
			Margin = new Thickness(36d, -8d, 0d, 0d),
		};
		hoursList.SetBinding(VisualElement.IsVisibleProperty, "HasScheduleForToday");
		hoursList.SetBinding(BindableLayout.ItemsSourceProperty, "CurrentDayBusinessHours.PickupTypeHours");
		var hoursTemplate = new DataTemplate();
		var hoursTemplateLoader = new BusinessHoursItemTemplate
		{
			parentValues = new object[] { hoursTemplate, hoursList, contentStack, card, scrollView, rootGrid, this },
			root = this,
		};
		hoursTemplate.LoadTemplate = hoursTemplateLoader.LoadDataTemplate;
		BindableLayout.SetItemTemplate(hoursList, hoursTemplate);
		contentStack.Children.Add(hoursList);

		var operatingPartnerSection = new VerticalStackLayout
		{
			Margin = new Thickness(0d, -6d, 0d, 0d),
			Spacing = 18d,
			HorizontalOptions = LayoutOptions.Fill,
			VerticalOptions = LayoutOptions.Start,
		};
		operatingPartnerSection.SetBinding(VisualElement.IsVisibleProperty, "SelectedLocation.HasOperatingPartner");
		operatingPartnerSection.Children.Add(new BoxView { Style = dividerStyle });

		var operatingPartnerRow = new HorizontalStackLayout
		{
			HorizontalOptions = LayoutOptions.Start,
			Spacing = 8d,
			VerticalOptions = LayoutOptions.Start,
		};
		operatingPartnerRow.Children.Add(new Image
		{
			Source = ImageSource.FromFile("ic_wblogo_dark"),
			HeightRequest = 24d,
			HorizontalOptions = LayoutOptions.Start,
			VerticalOptions = LayoutOptions.Start,
			Aspect = Aspect.AspectFit,
			WidthRequest = 24d,
		});

		var operatingPartnerText = new VerticalStackLayout { Spacing = 0d };
		operatingPartnerText.Children.Add(new Label
		{
			Text = AppStrings.OperatingPartnerTitle,
			Style = boldLabelStyle,
		});
		var operatingPartnerLabel = new Label { Style = baseLabelStyle, FontSize = 12d };
		operatingPartnerLabel.SetBinding(Label.TextProperty, "SelectedLocation.OperatingPartner");
		operatingPartnerText.Children.Add(operatingPartnerLabel);
		operatingPartnerRow.Children.Add(operatingPartnerText);
		operatingPartnerSection.Children.Add(operatingPartnerRow);
		contentStack.Children.Add(operatingPartnerSection);

		card.Content = contentStack;
		scrollView.Content = card;
		rootGrid.Children.Add(scrollView);

		var bottomStack = new VerticalStackLayout
		{
			HorizontalOptions = LayoutOptions.Fill,
			VerticalOptions = LayoutOptions.Fill,
			Spacing = 19d,
		};
		Grid.SetRow(bottomStack, 2);
		Grid.SetColumn(bottomStack, 0);
		bottomStack.Children.Add(new BoxView { Style = dividerStyle });

		var buttonGrid = new Grid
		{
			HorizontalOptions = LayoutOptions.Fill,
			RowDefinitions = { new RowDefinition(GridLength.Star) },
			ColumnDefinitions =
			{
				new ColumnDefinition(new GridLength(5d, GridUnitType.Star)),
				new ColumnDefinition(new GridLength(5d, GridUnitType.Star)),
			},
			ColumnSpacing = 13d,
			Margin = new Thickness(16d, 0d, 16d, 0d),
			VerticalOptions = LayoutOptions.Start,
		};

		var shareLocationButton = new ExtendedButton
		{
			Text = AppStrings.LocationDetailsShareLocationBtnText,
			HorizontalOptions = LayoutOptions.Fill,
		};
		shareLocationButton.SetValue(ExtendedButton.ButtonStyleProperty, ButtonStyle.Secondary);
		Grid.SetColumn(shareLocationButton, 0);
		Grid.SetRow(shareLocationButton, 0);
		shareLocationButton.SetBinding(Button.CommandProperty, "ShareLocationButtonTappedCommand");
		buttonGrid.Children.Add(shareLocationButton);

		var orderNowButton = new ExtendedButton
		{
			Text = AppStrings.OrderNowButtonText,
			HorizontalOptions = LayoutOptions.Fill,
		};
		orderNowButton.SetValue(ExtendedButton.ButtonStyleProperty, ButtonStyle.Primary);
		orderNowButton.SetBinding(ExtendedButton.IsDisabledProperty, "SelectedLocation.CanPlaceMobileOrderAtLocation", converter: new InvertedBoolConverter());
		Grid.SetColumn(orderNowButton, 1);
		Grid.SetRow(orderNowButton, 0);
		orderNowButton.SetBinding(Button.CommandProperty, "OrderNowButtonTappedCommand");
		buttonGrid.Children.Add(orderNowButton);

		bottomStack.Children.Add(buttonGrid);
		rootGrid.Children.Add(bottomStack);

		Content = rootGrid;
	}

	/// <summary>
	/// Searches only the application's resources, not this page's styles, so it needs
	/// Application.Current to exist.
	/// </summary>
	private static object FindStaticResource(string key)
	{
		return Application.Current!.Resources[key];
	}
}
