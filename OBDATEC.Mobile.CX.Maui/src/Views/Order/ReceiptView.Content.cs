/*
 * Builds the receipt page in code: a scrolling, bordered grid of labels and item lists bound to
 * view-model properties, above a fixed two-button bar, with styles and colors fetched through
 * GetResource.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order;

public partial class ReceiptView : BaseContentPage
	{
		private void InitializeComponent()
			{
				BackgroundColor = (Color)GetResource("CreamColor");
                Shell.SetTitleView(this, new TitleView{Title=AppStrings.Receipt});

				var heartIcon = new Image
						{
								HorizontalOptions = LayoutOptions.End,
								Source = ImageSource.FromFile("ic_heart_unfilled"),
								HeightRequest = 24,
								WidthRequest = 24,
								Aspect = Aspect.AspectFit,
								Margin = new Thickness(0, 4, 5, 0),
								Triggers =
								{
										new DataTrigger(typeof(Image))
												{
														Binding = new Binding("IsFavorite"),
														Value = "True",
														Setters =
														{
																new Setter
																		{
																				Property = Image.SourceProperty,
																				Value = ImageSource.FromFile("ic_heart_filled")
																		}
														}
												}
								}
						};
				heartIcon.SetBinding(VisualElement.IsVisibleProperty, "IsAuthenticated");
				var heartTap = new TapGestureRecognizer();
				heartTap.SetBinding(TapGestureRecognizer.CommandProperty, "HeartIconCommand");
				heartIcon.GestureRecognizers.Add(heartTap);
				Grid.SetRow(heartIcon, 0);

				var orderTotalLabel = new Label
						{
								Style = (Style)GetResource("P1_Bold")
						};
				orderTotalLabel.SetBinding(Label.TextProperty, "OrderTotalText");

				var dateTimeLabel = new Label
						{
								Style = (Style)GetResource("P3")
						};
				dateTimeLabel.SetBinding(Label.TextProperty, "DateTime");

				var totalSection = new VerticalStackLayout
						{
								Padding = new Thickness(16, 0),
								Children =
								{
										orderTotalLabel,
										dateTimeLabel,
										new BoxView
												{
														Color = (Color)GetResource("BrownBeefColor"),
														HeightRequest = 1,
														Margin = new Thickness(0, 16)
												}
								}
						};
				Grid.SetRow(totalSection, 1);

				var orderNumberLabel = new Label
						{
								Style = (Style)GetResource("P2_Bold"),
								TextColor = (Color)GetResource("BrownTextColor"),
								HorizontalTextAlignment = TextAlignment.Start
						};
				orderNumberLabel.SetBinding(Label.TextProperty, "OrderNumber");

				var cashierLabel = new Label
						{
								Style = (Style)GetResource("P2_Bold"),
								HorizontalTextAlignment = TextAlignment.End,
								HorizontalOptions = LayoutOptions.End,
								TextColor = (Color)GetResource("BrownTextColor")
						};
				cashierLabel.SetBinding(Label.TextProperty, "Cashier");

				var orderInfoGrid = new Grid
						{
								Padding = new Thickness(16, 0),
								HorizontalOptions = LayoutOptions.FillAndExpand,
								Children =
								{
										orderNumberLabel,
										cashierLabel
								}
						};
				Grid.SetRow(orderInfoGrid, 2);

				var orderItemsLayout = new VerticalStackLayout
						{
								Padding = new Thickness(16),
								Spacing = 10
						};
				orderItemsLayout.SetBinding(BindableLayout.ItemsSourceProperty, "OrderItems");
				BindableLayout.SetItemTemplate(orderItemsLayout, new DataTemplate(() => new Templates.ReceiptOrderItemView()));
				Grid.SetRow(orderItemsLayout, 3);

				var orderItemsDivider = new BoxView
						{
								Color = (Color)GetResource("BrownBeefColor"),
								HeightRequest = 1,
								Margin = new Thickness(16)
						};
				Grid.SetRow(orderItemsDivider, 4);

				var orderLineItemsLayout = new VerticalStackLayout
						{
								Padding = new Thickness(16),
								Spacing = 5
						};
				orderLineItemsLayout.SetBinding(BindableLayout.ItemsSourceProperty, "OrderLineItems");
				BindableLayout.SetItemTemplate(orderLineItemsLayout, new DataTemplate(() => new Templates.OrderCostView()));
				Grid.SetRow(orderLineItemsLayout, 5);

				var orderLineItemsDivider = new BoxView
						{
								Color = (Color)GetResource("BrownBeefColor"),
								HeightRequest = 1,
								Margin = new Thickness(0, 16)
						};
				Grid.SetRow(orderLineItemsDivider, 6);

				var footerOrderNumberLabel = new Label
						{
								Style = (Style)GetResource("P2_Bold"),
								HorizontalTextAlignment = TextAlignment.Center,
								Margin = new Thickness(0, 16, 0, 8),
								TextColor = (Color)GetResource("BrownTextColor")
						};
				footerOrderNumberLabel.SetBinding(Label.TextProperty, "OrderNumber");

				var customerNameLabel = new Label
						{
								Style = (Style)GetResource("P2_Bold"),
								HorizontalTextAlignment = TextAlignment.Center,
								Margin = new Thickness(0, 0, 0, 16),
								TextColor = (Color)GetResource("BrownTextColor")
						};
				customerNameLabel.SetBinding(Label.TextProperty, "CustomerName");

				var pickupTypeLabel = new Label
						{
								Style = (Style)GetResource("P1_Bold"),
								HorizontalTextAlignment = TextAlignment.Center,
								Margin = new Thickness(0, 24, 0, 0),
								TextColor = (Color)GetResource("BrownTextColor")
						};
				pickupTypeLabel.SetBinding(Label.TextProperty, "PickupType");

				var pickupTypeIcon = new Image
						{
                                HeightRequest = 24,
                                WidthRequest = 24,
                                VerticalOptions = LayoutOptions.CenterAndExpand,
								HorizontalOptions = LayoutOptions.CenterAndExpand
						};
				pickupTypeIcon.SetBinding(Image.SourceProperty, "PickupTypeIcon");

				var pickupTypeIconLabel = new Label
						{
                                FontSize = 12,
                                FontAttributes = FontAttributes.Bold,
								TextColor = (Color)GetResource("BrownTextColor"),
                                HorizontalTextAlignment = TextAlignment.Center,
								HorizontalOptions = LayoutOptions.CenterAndExpand
						};
				pickupTypeIconLabel.SetBinding(Label.TextProperty, "PickupType");

				var pickupTypeLayout = new VerticalStackLayout
						{
								Padding = new Thickness(16, 23, 32, 23),
								HorizontalOptions = LayoutOptions.StartAndExpand,
								Spacing = 12,
								Children =
								{
										pickupTypeIcon,
										pickupTypeIconLabel
								}
						};
				Grid.SetColumn(pickupTypeLayout, 0);

				var locationNicknameLabel = new Label
						{
								Style = (Style)GetResource("P1_Bold"),
								TextColor = (Color)GetResource("BrownTextColor")
						};
				locationNicknameLabel.SetBinding(Label.TextProperty, "LocationNickname");

				var unitNumberLabel = new Label
						{
								Style = (Style)GetResource("P1_Bold"),
								TextColor = (Color)GetResource("BrownTextColor")
						};
				unitNumberLabel.SetBinding(Label.TextProperty, "UnitNumber");

				var unitAddress1Label = new Label
						{
								Style = (Style)GetResource("P1"),
								TextColor = (Color)GetResource("BrownTextColor")
						};
				unitAddress1Label.SetBinding(Label.TextProperty, "UnitAddress1");

				var unitAddress2Label = new Label
						{
								Style = (Style)GetResource("P1"),
								TextColor = (Color)GetResource("BrownTextColor")
						};
				unitAddress2Label.SetBinding(Label.TextProperty, "UnitAddress2");

				var locationStatusLabel = new Label
						{
								Style = (Style)GetResource("P1_Bold"),
								TextColor = new Color(0.3254902f, 0.6509804f, 0.48235294f, 1f)
						};
				locationStatusLabel.SetBinding(Label.TextProperty, "LocationStatus");

				var locationLayout = new VerticalStackLayout
						{
								Children =
								{
										locationNicknameLabel,
										unitNumberLabel,
										unitAddress1Label,
										unitAddress2Label,
										locationStatusLabel
								}
						};
				Grid.SetColumn(locationLayout, 1);

				var pickupGrid = new Grid
						{
								ColumnDefinitions =
								{
										new ColumnDefinition(GridLength.Auto),
										new ColumnDefinition(GridLength.Star)
								},
								Padding = new Thickness(16),
								Children =
								{
										pickupTypeLayout,
										locationLayout
								}
						};

				var footerLayout = new VerticalStackLayout
						{
								Padding = new Thickness(16),
								Children =
								{
										new BoxView
												{
														HeightRequest = 1,
														Color = (Color)GetResource("BrownBeefColor")
												},
										footerOrderNumberLabel,
										customerNameLabel,
										new BoxView
												{
														HeightRequest = 1,
														Color = (Color)GetResource("BrownBeefColor")
												},
										pickupTypeLabel,
										new Label
												{
														Text = AppStrings.ThankYouForVisiting,
														Style = (Style)GetResource("P1_Bold"),
														HorizontalTextAlignment = TextAlignment.Center,
														Margin = new Thickness(0, 0, 0, 24),
														TextColor = (Color)GetResource("BrownTextColor")
												},
										new Label
												{
														Text = AppStrings.RestaurantAddressTitle,
														FontSize = 12,
														FontAttributes = FontAttributes.Bold,
														TextColor = (Color)GetResource("BrownTextColor")
												},
										pickupGrid,
										new Label
												{
														Style = (Style)GetResource("P3"),
														Text = AppStrings.CalorieDisclaimer,
														Margin = new Thickness(0, 25, 0, 21)
												}
								}
						};
				Grid.SetRow(footerLayout, 7);

				var receiptGrid = new Grid
						{
								RowDefinitions =
								{
										new RowDefinition(GridLength.Auto),
										new RowDefinition(GridLength.Auto),
										new RowDefinition(GridLength.Auto),
										new RowDefinition(GridLength.Auto),
										new RowDefinition(GridLength.Auto),
										new RowDefinition(GridLength.Auto),
										new RowDefinition(GridLength.Auto),
										new RowDefinition(GridLength.Auto)
								},
								Children =
								{
										heartIcon,
										totalSection,
										orderInfoGrid,
										orderItemsLayout,
										orderItemsDivider,
										orderLineItemsLayout,
										orderLineItemsDivider,
										footerLayout
								}
						};

				var receiptBorder = new Border
						{
								Style = (Style)GetResource("BorderWithoutOrangeShadow"),
								Margin = new Thickness(16, 24),
								Triggers =
								{
										new DataTrigger(typeof(Border))
												{
														Binding = new Binding("IsAuthenticated"),
														Value = "False",
														Setters =
														{
																new Setter
																		{
																				Property = Border.PaddingProperty,
																				Value = new Thickness(0, 20, 0, 0)
																		}
														}
												}
								},
								Content = receiptGrid
						};

				var scrollView = new ScrollView
						{
								VerticalOptions = LayoutOptions.FillAndExpand,
								VerticalScrollBarVisibility = ScrollBarVisibility.Never,
								Content = receiptBorder
						};
				Grid.SetRow(scrollView, 0);

				var helpButton = new ExtendedButton
						{
                                Text = AppStrings.INeedHelp,
                                ButtonStyle = Models.ButtonStyle.Primary,
                                HorizontalOptions = LayoutOptions.FillAndExpand
						};
				helpButton.SetBinding(Button.CommandProperty, "HelpButtonCommand");
				Grid.SetRow(helpButton, 0);
				Grid.SetColumn(helpButton, 0);

				var orderStatusButton = new ExtendedButton
						{
                                Text = AppStrings.ViewCurrentOrder,
                                ButtonStyle = Models.ButtonStyle.Secondary,
                                HorizontalOptions = LayoutOptions.FillAndExpand
						};
				orderStatusButton.SetBinding(Button.CommandProperty, "ViewOrderStatusButtonCommand");
				Grid.SetRow(orderStatusButton, 0);
				Grid.SetColumn(orderStatusButton, 1);

				var buttonGrid = new Grid
						{
                                ColumnDefinitions =
                                {
                                        new ColumnDefinition(GridLength.Star),
                                        new ColumnDefinition(GridLength.Star)
                                },
                                Padding = new Thickness(16, 19),
                                ColumnSpacing = 13,
                                BackgroundColor = (Color)GetResource("SugarWhiteColor"),
                                Children =
                                {
                                        helpButton,
                                        orderStatusButton
                                }
						};

				var bottomLayout = new VerticalStackLayout
						{
								HorizontalOptions = LayoutOptions.FillAndExpand,
								VerticalOptions = LayoutOptions.End,
								Padding = new Thickness(0, 0, 0, 0),
								Children =
								{
										new BoxView
												{
														HeightRequest = 1,
														Color = (Color)GetResource("BrownBeefColor")
												},
										buttonGrid
								}
						};
				Grid.SetRow(bottomLayout, 1);

				Content = new Grid
						{
								VerticalOptions = LayoutOptions.FillAndExpand,
								HorizontalOptions = LayoutOptions.FillAndExpand,
								RowDefinitions =
								{
										new RowDefinition(GridLength.Star),
										new RowDefinition(GridLength.Auto)
								},
								Children =
								{
										scrollView,
										bottomLayout
								}
						};
			}

		private object GetResource(string key)
			{
				// Page resources are checked first, so a page-level key overrides an
				// application-wide one of the same name.
				if (Resources.TryGetValue(key, out var value))
					return value;

				if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
					return value;

				// Missing keys yield null rather than throwing.
				return null;
			}
	}
