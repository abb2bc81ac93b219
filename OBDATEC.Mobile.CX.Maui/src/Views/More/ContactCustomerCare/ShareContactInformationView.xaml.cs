/*
 * Builds the contact-details step of a customer care request in code and binds it to a
 * ShareContactInformationViewModel. One outer grid inside a scroll view stacks a request summary,
 * a bound list of contact options, a name, phone and email form, and a continue button. Styles and
 * colours come from FindResource, and tapping an option row calls the view model's command.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.More.ContactCustomerCare;

public partial class ShareContactInformationView : BaseContentPage
{
    /// <summary>
    /// Created in InitializeComponent, these fields chain focus from first name to last name, then
    /// phone, then email, then the button.
    /// </summary>
    private CustomEntryView txtFirstName;
    private CustomEntryView txtLastName;
    private CustomEntryView txtPhoneNumber;
    private CustomEntryView txtEmail;
    private ExtendedButton btnContinue;

    public ShareContactInformationView(ShareContactInformationViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;

        // Runs after InitializeComponent, which creates the entry fields. Without profile data,
        // the fields keep their bound values.
        if (viewModel.Request?.ProfileData is not null)
        {
            txtFirstName.Text = viewModel.Request.ProfileData.FirstName;
            txtLastName.Text = viewModel.Request.ProfileData.LastName;
            txtEmail.Text = viewModel.Request.ProfileData.Email;
            txtPhoneNumber.Text = viewModel.Request.ProfileData.PhoneNumber;
        }
    }

    private void InitializeComponent()
    {
        txtFirstName = new CustomEntryView();
        txtLastName = new CustomEntryView();
        txtPhoneNumber = new CustomEntryView();
        txtEmail = new CustomEntryView();
        btnContinue = new ExtendedButton();

        BackgroundColor = (Color)FindResource("CreamColor");

        var titleView = new TitleView();
        titleView.SetBinding(TitleView.TitleProperty, "TitleText");
        Shell.SetTitleView(this, titleView);

        var scrollView = new ScrollView
        {
            VerticalScrollBarVisibility = ScrollBarVisibility.Never,
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        var mainGrid = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)),
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        // Request summary
        var summaryGrid = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto))
        };
        Grid.SetRow(summaryGrid, 0);
        summaryGrid.SetBinding(VisualElement.IsVisibleProperty, "HideControlsForUpdate");

        // Topic
        var topicLayout = new VerticalStackLayout();
        Grid.SetRow(topicLayout, 0);
        var topicRow = new HorizontalStackLayout
        {
            Padding = new Thickness(16, 24),
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        topicRow.Children.Add(new Label
        {
            Text = "Your Topic:",
            Style = (Style)FindResource("H3V2Span")
        });
        var topicLabel = new Label
        {
            Style = (Style)FindResource("P1"),
            Margin = new Thickness(8, 0, 0, 0)
        };
        topicLabel.SetBinding(Label.TextProperty, "YourTopicText");
        topicRow.Children.Add(topicLabel);
        topicLayout.Children.Add(topicRow);
        topicLayout.Children.Add(new BoxView
        {
            HeightRequest = 1,
            Color = (Color)FindResource("BrownBeefColor")
        });
        summaryGrid.Children.Add(topicLayout);

        // Location
        var locationLayout = new VerticalStackLayout();
        Grid.SetRow(locationLayout, 1);
        var locationRow = new HorizontalStackLayout
        {
            Padding = new Thickness(16, 24),
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        locationRow.Children.Add(new Label
        {
            Text = "Location:",
            Style = (Style)FindResource("H3V2Span")
        });
        var locationLabel = new Label
        {
            Style = (Style)FindResource("P2"),
            Margin = new Thickness(17, 0, 0, 0)
        };
        locationLabel.SetBinding(Label.TextProperty, "LocationAddress");
        locationRow.Children.Add(locationLabel);
        locationLayout.Children.Add(locationRow);
        locationLayout.Children.Add(new BoxView
        {
            HeightRequest = 1,
            Color = (Color)FindResource("BrownBeefColor"),
            Margin = new Thickness(17, 0)
        });
        summaryGrid.Children.Add(locationLayout);

        // Last visit
        var visitedLayout = new VerticalStackLayout();
        Grid.SetRow(visitedLayout, 2);
        visitedLayout.SetBinding(VisualElement.IsVisibleProperty, "IsVisitedVisibled");
        var visitedRow = new HorizontalStackLayout
        {
            Padding = new Thickness(16, 24),
            Spacing = 30
        };
        var orderDetailsLabel = new Label
        {
            Style = (Style)FindResource("H3V2Span")
        };
        orderDetailsLabel.SetBinding(Label.TextProperty, new Binding(Binding.SelfPath, source: AppStrings.OrderDetails, stringFormat: "{0}:"));
        visitedRow.Children.Add(orderDetailsLabel);
        var lastVisitedLabel = new Label
        {
            Style = (Style)FindResource("P2")
        };
        lastVisitedLabel.SetBinding(Label.TextProperty, "LastVisited");
        visitedRow.Children.Add(lastVisitedLabel);
        visitedLayout.Children.Add(visitedRow);
        visitedLayout.Children.Add(new BoxView
        {
            HeightRequest = 1,
            BackgroundColor = (Color)FindResource("BrownBeefColor")
        });
        summaryGrid.Children.Add(visitedLayout);

        // Experience
        var experienceLayout = new VerticalStackLayout();
        Grid.SetRow(experienceLayout, 3);
        experienceLayout.Children.Add(new Label
        {
            Text = "Your Experience",
            Padding = new Thickness(16, 24, 0, 0),
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalTextAlignment = TextAlignment.Start,
            Style = (Style)FindResource("H3V2Span")
        });
        var experienceHeaderLabel = new Label
        {
            Padding = new Thickness(16, 8, 0, 0),
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalTextAlignment = TextAlignment.Start,
            Style = (Style)FindResource("P2_Bold")
        };
        experienceHeaderLabel.SetBinding(Label.TextProperty, "YourTopicExperienceHeaderText");
        experienceLayout.Children.Add(experienceHeaderLabel);
        var experienceDescriptionLabel = new Label
        {
            Padding = new Thickness(16, 0, 0, 0),
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalTextAlignment = TextAlignment.Start,
            Style = (Style)FindResource("P3")
        };
        experienceDescriptionLabel.SetBinding(Label.TextProperty, "YourTopicExperienceDescriptionText");
        experienceDescriptionLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowYourTopicExperienceDescriptionText");
        experienceLayout.Children.Add(experienceDescriptionLabel);
        var experienceEditor = new CustomEditorView
        {
            Margin = new Thickness(16, 8, 16, 0),
            MinimumHeightRequest = 80
        };
        experienceEditor.SetBinding(CustomBaseInputView.TextProperty, "ExperienceText");
        experienceEditor.SetValue(CustomBaseInputView.MaxLengthProperty, 2000);
        experienceEditor.SetValue(CustomBaseInputView.NextViewReferenceProperty, btnContinue);
        experienceEditor.SetValue(CustomBaseInputView.IsReadOnlyProperty, true);
        experienceLayout.Children.Add(experienceEditor);
        summaryGrid.Children.Add(experienceLayout);

        // Attached image
        var attachedImageLayout = new VerticalStackLayout
        {
            Padding = new Thickness(16, 0, 0, 24)
        };
        Grid.SetRow(attachedImageLayout, 4);
        attachedImageLayout.SetBinding(VisualElement.IsVisibleProperty, "IsAttachedImageVisible");
        attachedImageLayout.Children.Add(new Label
        {
            Style = (Style)FindResource("H3-V2"),
            Text = AppStrings.AttachedImage
        });
        var imageRow = new HorizontalStackLayout
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Margin = new Thickness(16, 20, 0, 5)
        };
        var attachedImage = new Image
        {
            Aspect = Aspect.AspectFill,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            WidthRequest = 84,
            HeightRequest = 84
        };
        attachedImage.SetBinding(Image.SourceProperty, "ImageSource");
        imageRow.Children.Add(attachedImage);
        attachedImageLayout.Children.Add(imageRow);
        summaryGrid.Children.Add(attachedImageLayout);

        // Contact step header
        var contactStepLayout = new VerticalStackLayout();
        Grid.SetRow(contactStepLayout, 5);
        var locationSeparator = new BoxView
        {
            HeightRequest = 1,
            BackgroundColor = (Color)FindResource("BrownBeefColor")
        };
        locationSeparator.SetBinding(VisualElement.IsVisibleProperty, "IsLocationExist");
        contactStepLayout.Children.Add(locationSeparator);
        contactStepLayout.Children.Add(new Label
        {
            Text = AppStrings.ContactUsStepFourTitle,
            Padding = new Thickness(16, 24, 0, 0),
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalTextAlignment = TextAlignment.Start,
            Style = (Style)FindResource("H3V2Span")
        });
        contactStepLayout.Children.Add(new BoxView
        {
            HeightRequest = 1,
            BackgroundColor = (Color)FindResource("BrownBeefColor"),
            Margin = new Thickness(16, 24, 16, 0)
        });
        summaryGrid.Children.Add(contactStepLayout);

        mainGrid.Children.Add(summaryGrid);

        // Contact options
        var contactOptionsLayout = new VerticalStackLayout();
        Grid.SetRow(contactOptionsLayout, 1);
        contactOptionsLayout.Children.Add(new Label
        {
            Text = AppStrings.ContactUsStepFourMessage,
            Padding = new Thickness(16, 24, 0, 0),
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalTextAlignment = TextAlignment.Start,
            Style = (Style)FindResource("P2_Bold")
        });
        contactOptionsLayout.Children.Add(new BoxView
        {
            HeightRequest = 1,
            BackgroundColor = (Color)FindResource("BrownBeefColor"),
            Margin = new Thickness(0, 24, 0, 0)
        });
        var contactOptionsList = new VerticalStackLayout
        {
            BackgroundColor = (Color)FindResource("SugarWhiteColor")
        };
        contactOptionsList.SetBinding(BindableLayout.ItemsSourceProperty, "ContactOptions");
        BindableLayout.SetItemTemplate(contactOptionsList, new DataTemplate(LoadContactOptionTemplate));
        contactOptionsLayout.Children.Add(contactOptionsList);
        mainGrid.Children.Add(contactOptionsLayout);

        // Contact form
        var contactFormLayout = new VerticalStackLayout
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Spacing = 4,
            Padding = new Thickness(16, 24, 16, 0)
        };
        Grid.SetRow(contactFormLayout, 2);
        contactFormLayout.SetBinding(VisualElement.IsVisibleProperty, "IsContactFormVisible");

        txtFirstName.SetValue(CustomBaseInputView.TitleTextProperty, "What is your first name?");
        txtFirstName.SetValue(CustomEntryView.ReturnTypeProperty, ReturnType.Next);
        txtFirstName.SetValue(CustomBaseInputView.MaxLengthProperty, 24);
        txtFirstName.SetValue(CustomBaseInputView.NextViewReferenceProperty, txtLastName);
        txtFirstName.SetBinding(CustomBaseInputView.TextChangedCommandProperty, "ValidateFirstNameTextCommand");
        txtFirstName.SetBinding(CustomBaseInputView.UnfocusedCommandProperty, "ValidateFirstNameTextCommand");
        txtFirstName.SetBinding(CustomBaseInputView.TextProperty, "FirstName.Value");
        txtFirstName.SetBinding(CustomBaseInputView.InputValidatorProperty, "FirstName");
        contactFormLayout.Children.Add(txtFirstName);

        txtLastName.SetValue(CustomBaseInputView.TitleTextProperty, "What is your last name?");
        txtLastName.SetValue(CustomEntryView.ReturnTypeProperty, ReturnType.Next);
        txtLastName.SetValue(CustomBaseInputView.MaxLengthProperty, 20);
        txtLastName.SetValue(CustomBaseInputView.NextViewReferenceProperty, txtPhoneNumber);
        txtLastName.SetBinding(CustomBaseInputView.TextChangedCommandProperty, "ValidateLastNameTextCommand");
        txtLastName.SetBinding(CustomBaseInputView.UnfocusedCommandProperty, "ValidateLastNameTextCommand");
        txtLastName.SetBinding(CustomBaseInputView.TextProperty, "LastName.Value");
        txtLastName.SetBinding(CustomBaseInputView.InputValidatorProperty, "LastName");
        contactFormLayout.Children.Add(txtLastName);

        txtPhoneNumber.SetValue(CustomBaseInputView.TitleTextProperty, "What is your phone number?");
        txtPhoneNumber.SetValue(CustomEntryView.ReturnTypeProperty, ReturnType.Next);
        txtPhoneNumber.SetValue(CustomBaseInputView.MaxLengthProperty, 12);
        txtPhoneNumber.SetValue(CustomBaseInputView.NextViewReferenceProperty, txtEmail);
        txtPhoneNumber.SetValue(CustomBaseInputView.KeyboardProperty, Keyboard.Numeric);
        txtPhoneNumber.SetValue(CustomEntryView.InputMaskProperty, "XXX-XXX-XXXX");
        txtPhoneNumber.SetBinding(CustomBaseInputView.TextProperty, "PhoneNumber.Value");
        txtPhoneNumber.SetBinding(CustomBaseInputView.InputValidatorProperty, "PhoneNumber");
        txtPhoneNumber.SetBinding(CustomBaseInputView.TextChangedCommandProperty, "ValidatePhoneNumberTextCommand");
        txtPhoneNumber.SetBinding(CustomBaseInputView.UnfocusedCommandProperty, "ValidatePhoneNumberTextCommand");
        txtPhoneNumber.SetBinding(VisualElement.IsVisibleProperty, "IsPhoneVisible");
        contactFormLayout.Children.Add(txtPhoneNumber);

        txtEmail.SetValue(CustomBaseInputView.TitleTextProperty, "What is your Email?");
        txtEmail.SetValue(CustomBaseInputView.MaxLengthProperty, 50);
        txtEmail.SetValue(CustomBaseInputView.NextViewReferenceProperty, btnContinue);
        txtEmail.SetBinding(CustomBaseInputView.TextChangedCommandProperty, "ValidateEmailTextCommand");
        txtEmail.SetBinding(CustomBaseInputView.UnfocusedCommandProperty, "ValidateEmailTextCommand");
        txtEmail.SetBinding(CustomBaseInputView.TextProperty, "Email.Value");
        txtEmail.SetBinding(CustomBaseInputView.InputValidatorProperty, "Email");
        txtEmail.SetBinding(VisualElement.IsVisibleProperty, "IsEmailVisible");
        contactFormLayout.Children.Add(txtEmail);

        mainGrid.Children.Add(contactFormLayout);

        // Continue button
        var buttonLayout = new VerticalStackLayout
        {
            Margin = new Thickness(0, 40, 0, 0),
            VerticalOptions = LayoutOptions.EndAndExpand
        };
        Grid.SetRow(buttonLayout, 3);
        btnContinue.Margin = new Thickness(0, 16, 0, 24);
        btnContinue.AutomationId = "Button";
        btnContinue.SetBinding(Button.CommandProperty, "ContinueCommand");
        btnContinue.SetBinding(ExtendedButton.IsDisabledProperty, "IsButtonDisabled");
        btnContinue.SetBinding(Button.TextProperty, "ButtonText");
        btnContinue.VerticalOptions = LayoutOptions.EndAndExpand;
        buttonLayout.Children.Add(btnContinue);
        mainGrid.Children.Add(buttonLayout);

        scrollView.Content = mainGrid;
        Content = scrollView;
    }

    private object FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;

        // If Application.Current is null, value keeps the null left by the failed page lookup.
        Application.Current?.Resources.TryGetValue(key, out value);
        return value;
    }

    /// <summary>
    /// One contact option per row: a check box and its title; a tap chooses the row's option.
    /// </summary>
    private static object LoadContactOptionTemplate()
    {
        var checkBox = new CustomCheckBoxView();
        checkBox.SetBinding(CustomCheckBoxView.IsCheckedProperty, nameof(Models.SelectItem.IsSelected));
        var label = new Label { VerticalOptions = LayoutOptions.Center };
        label.SetBinding(Label.TextProperty, nameof(Models.SelectItem.Title));
        var row = new HorizontalStackLayout { Spacing = 16, Margin = new Thickness(16, 16, 0, 16), Children = { checkBox, label } };
        var tapGesture = new TapGestureRecognizer();
        // Each row's binding context is its option item. The command is therefore taken from the
        // nearest ancestor whose binding context is the view model, and the item itself is passed
        // as the parameter.
        tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(ShareContactInformationViewModel.ChooseContactTypeCommand),
            source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ShareContactInformationViewModel))));
        tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
        row.GestureRecognizers.Add(tapGesture);
        return row;
    }
}
