/*
 * Builds the page's view tree in code, binding its topic header, location list, visit pickers and
 * continue button to the binding context by property name.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.More.ContactCustomerCare;

public partial class SelectYourRestaurantView : BaseContentPage
{
    private ExtendedButton btnContinue;

    /// <summary>
    /// Reuses any name scope already on the page and registers the button under "btnContinue", so
    /// it can be found by name once this runs.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(btnContinue))]
    private void InitializeComponent()
    {
        var __nameScope = NameScope.GetNameScope(this) ?? new NameScope();
        NameScope.SetNameScope(this, __nameScope);
        var resources = Application.Current.Resources;

        var rootGrid = new Grid();
        var scrollView = new ScrollView
        {
            VerticalScrollBarVisibility = ScrollBarVisibility.Never
        };
        var contentGrid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)
            }
        };

        btnContinue = new ExtendedButton();
        __nameScope.RegisterName("btnContinue", btnContinue);
        if (btnContinue.StyleId == null)
            btnContinue.StyleId = "btnContinue";

        BackgroundColor = (Color)resources["CreamColor"];

        var titleView = new TitleView();
        titleView.SetBinding(TitleView.TitleProperty, "TitleText");
        Shell.SetTitleView(this, titleView);

        // Topic header
        var topicGrid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            }
        };
        Grid.SetRow(topicGrid, 0);
        topicGrid.SetBinding(VisualElement.IsVisibleProperty, "HideControlsForUpdate");

        var topicRow = new HorizontalStackLayout();
        Grid.SetRow(topicRow, 0);
        topicRow.Children.Add(new Label
        {
            Text = "Your Topic:",
            Padding = new Thickness(16, 24, 0, 24),
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalTextAlignment = TextAlignment.Start,
            Style = (Style)resources["H3V2Span"]
        });
        var topicLabel = new Label
        {
            Padding = new Thickness(10, 24, 0, 24),
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalTextAlignment = TextAlignment.End,
            Style = (Style)resources["P1"]
        };
        topicLabel.SetBinding(Label.TextProperty, "YourTopicText");
        topicRow.Children.Add(topicLabel);
        topicGrid.Children.Add(topicRow);

        var topicSeparator = new BoxView
        {
            Margin = new Thickness(0, 0, -16, 0),
            HeightRequest = 1,
            BackgroundColor = (Color)resources["BrownBeefColor"]
        };
        Grid.SetRow(topicSeparator, 1);
        topicGrid.Children.Add(topicSeparator);

        var stepLabel = new Label
        {
            Text = AppStrings.ContactOnlineStepTwoOfFour,
            Padding = new Thickness(16, 24, 0, 24),
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalTextAlignment = TextAlignment.Start,
            Style = (Style)resources["H3V2Span"]
        };
        Grid.SetRow(stepLabel, 2);
        topicGrid.Children.Add(stepLabel);

        var stepSeparator = new BoxView
        {
            Margin = new Thickness(16, 0, 16, 0),
            HeightRequest = 1,
            BackgroundColor = (Color)resources["BrownBeefColor"]
        };
        Grid.SetRow(stepSeparator, 3);
        topicGrid.Children.Add(stepSeparator);
        contentGrid.Children.Add(topicGrid);

        // Location heading
        var specificLocationLabel = new Label
        {
            Padding = new Thickness(16, 24, 0, 24),
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalTextAlignment = TextAlignment.Start,
            Style = (Style)resources["P2_Bold"]
        };
        Grid.SetRow(specificLocationLabel, 1);
        specificLocationLabel.SetBinding(Label.TextProperty, "SpecificLocationText");
        contentGrid.Children.Add(specificLocationLabel);

        var locationSeparator = new BoxView
        {
            HeightRequest = 1,
            BackgroundColor = (Color)resources["BrownBeefColor"]
        };
        Grid.SetRow(locationSeparator, 2);
        contentGrid.Children.Add(locationSeparator);

        // Location options
        var locationOptionsLayout = new VerticalStackLayout
        {
            BackgroundColor = (Color)resources["SugarWhiteColor"]
        };
        Grid.SetRow(locationOptionsLayout, 3);
        locationOptionsLayout.SetBinding(BindableLayout.ItemsSourceProperty, "LocationOptions");
        var locationOptionTemplate = new DataTemplate();
        var locationOptionTemplateLoader = new LocationOptionTemplate
        {
            parentValues = new object[] { locationOptionTemplate, locationOptionsLayout, contentGrid, scrollView, rootGrid, this },
            root = this
        };
        locationOptionTemplate.LoadTemplate = locationOptionTemplateLoader.LoadDataTemplate;
        BindableLayout.SetItemTemplate(locationOptionsLayout, locationOptionTemplate);
        contentGrid.Children.Add(locationOptionsLayout);

        // Visit details
        var inputControlsLayout = new VerticalStackLayout
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Spacing = 4,
            Padding = new Thickness(16, 24, 16, 0)
        };
        Grid.SetRow(inputControlsLayout, 4);
        inputControlsLayout.SetBinding(VisualElement.IsVisibleProperty, "IsInputControlsVisiable");

        var visitDatePicker = new CustomDatePickerView();
        visitDatePicker.SetBinding(CustomDatePickerView.SelectedDateProperty, "SelectedDate", BindingMode.TwoWay);
        visitDatePicker.SetValue(CustomDatePickerView.DateFormatProperty, "MMMM d, yyyy");
        visitDatePicker.SetBinding(CustomDatePickerView.MinimumDateProperty, "MinimumDate");
        visitDatePicker.SetBinding(CustomDatePickerView.MaximumDateProperty, "MaximumDate");
        visitDatePicker.SetValue(CustomDatePickerView.TitleTextProperty, AppStrings.WhatDateDidUVisit);
        visitDatePicker.SetBinding(VisualElement.IsVisibleProperty, "UserSelectingARestaurant");
        inputControlsLayout.Children.Add(visitDatePicker);

        var timePickerView = new CustomPickerView
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = (Color)resources["SugarWhiteColor"]
        };
        timePickerView.SetValue(CustomPickerView.TitleTextProperty, AppStrings.WhatTimeOfDayDidThisOccur);
        timePickerView.SetBinding(CustomPickerView.SelectedItemChangedCommandProperty, "TimeListItemChangedCommand");
        timePickerView.SetBinding(VisualElement.IsVisibleProperty, "UserSelectingARestaurant");
        var timePicker = new ExtendedPicker
        {
            ItemDisplayBinding = new Binding("Title")
        };
        timePicker.SetBinding(Picker.ItemsSourceProperty, "TimeList");
        timePicker.SetBinding(Picker.SelectedItemProperty, "SelectedTimeValue");
        timePicker.SetBinding(ExtendedPicker.DoneButtonCommandProperty, "TimeListItemDoneTappedCommand");
        timePicker.SetBinding(ExtendedPicker.CancelButtonCommandProperty, "TimeListItemCancelTappedCommand");
        timePickerView.SetValue(CustomPickerView.PickerProperty, timePicker);
        inputControlsLayout.Children.Add(timePickerView);

        var onlineOrderPickerView = new CustomPickerView
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = (Color)resources["SugarWhiteColor"]
        };
        onlineOrderPickerView.SetValue(CustomPickerView.TitleTextProperty, AppStrings.WasThisAnOnlineOrderQuestion);
        onlineOrderPickerView.SetBinding(CustomPickerView.SelectedItemChangedCommandProperty, "OnlineOrderQuestionOptionsItemChangedCommand");
        var onlineOrderPicker = new ExtendedPicker
        {
            ItemDisplayBinding = new Binding("Title")
        };
        onlineOrderPicker.SetBinding(Picker.ItemsSourceProperty, "OnlineOrderQuestionOptions");
        onlineOrderPicker.SetBinding(Picker.SelectedItemProperty, "SelectedOnlineOrderAnswer");
        onlineOrderPicker.SetBinding(ExtendedPicker.DoneButtonCommandProperty, "OnlineOrderQuestionOptionsItemDoneTappedCommand");
        onlineOrderPicker.SetBinding(ExtendedPicker.CancelButtonCommandProperty, "OnlineOrderQuestionOptionsItemCancelTappedCommand");
        onlineOrderPickerView.SetValue(CustomPickerView.PickerProperty, onlineOrderPicker);
        inputControlsLayout.Children.Add(onlineOrderPickerView);

        var pickupPickerView = new CustomPickerView
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = (Color)resources["SugarWhiteColor"]
        };
        pickupPickerView.SetBinding(VisualElement.IsVisibleProperty, "UserHasAnsweredOnlineOrderQuestion");
        pickupPickerView.SetValue(CustomPickerView.TitleTextProperty, AppStrings.HowDidUPickupYourFood);
        pickupPickerView.SetBinding(CustomPickerView.SelectedItemChangedCommandProperty, "PickupListItemChangedCommand");
        var pickupPicker = new ExtendedPicker
        {
            ItemDisplayBinding = new Binding("Title")
        };
        pickupPicker.SetBinding(Picker.ItemsSourceProperty, "PickupList");
        pickupPicker.SetBinding(Picker.SelectedItemProperty, "SelectedPickupValue");
        pickupPicker.SetBinding(ExtendedPicker.DoneButtonCommandProperty, "PickupListItemDoneTappedCommand");
        pickupPicker.SetBinding(ExtendedPicker.CancelButtonCommandProperty, "PickupListItemCancelTappedCommand");
        pickupPickerView.SetValue(CustomPickerView.PickerProperty, pickupPicker);
        inputControlsLayout.Children.Add(pickupPickerView);
        contentGrid.Children.Add(inputControlsLayout);

        // Continue button
        Grid.SetRow(btnContinue, 5);
        btnContinue.Margin = new Thickness(0, 24, 0, 24);
        btnContinue.AutomationId = "Button";
        btnContinue.SetBinding(Button.CommandProperty, "ContinueCommand");
        btnContinue.SetBinding(ExtendedButton.IsDisabledProperty, "IsButtonDisabled");
        btnContinue.SetBinding(Button.TextProperty, "ButtonText");
        btnContinue.VerticalOptions = LayoutOptions.EndAndExpand;
        contentGrid.Children.Add(btnContinue);

        scrollView.Content = contentGrid;
        rootGrid.Children.Add(scrollView);
        Content = rootGrid;
    }
}
