/*
 * Builds a scrollable feedback page in code, with a summary, problem categories, an experience
 * editor, image upload, a guest email field and a continue button, each bound by property name to
 * the page's view model.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.More.ContactCustomerCare;

public partial class YourExperienceView : BaseContentPage
{
    private CustomEditorView txtExperience;
    private CustomEntryView txtEmail;
    /// <summary>
    /// Created before layout so both inputs can name it as their next view.
    /// </summary>
    private ExtendedButton btnContinue;

    private void InitializeComponent()
    {
        txtExperience = new CustomEditorView { StyleId = "txtExperience" };
        txtEmail = new CustomEntryView { StyleId = "txtEmail" };
        btnContinue = new ExtendedButton { StyleId = "btnContinue" };

        BackgroundColor = StaticResource<Color>("CreamColor");

        var titleView = new TitleView();
        titleView.SetBinding(TitleView.TitleProperty, nameof(YourExperienceViewModel.TitleText));
        Shell.SetTitleView(this, titleView);

        var contentStack = new VerticalStackLayout
        {
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Fill
        };
        Grid.SetRow(contentStack, 0);
        Grid.SetColumn(contentStack, 0);

        // Summary of the topic, location and last visit
        var summaryStack = new VerticalStackLayout
        {
            VerticalOptions = LayoutOptions.Start,
            HorizontalOptions = LayoutOptions.Fill
        };
        summaryStack.SetBinding(VisualElement.IsVisibleProperty, "HideControlsForUpdate");

        var topicRow = new HorizontalStackLayout { Padding = new Thickness(16, 24) };
        topicRow.Add(new Label { Text = "Your Topic:", Style = StaticResource<Style>("H3V2Span") });
        var topicLabel = new Label
        {
            Style = StaticResource<Style>("P1"),
            Margin = new Thickness(8, 0, 0, 0)
        };
        topicLabel.SetBinding(Label.TextProperty, "YourTopicText");
        topicRow.Add(topicLabel);
        summaryStack.Add(topicRow);

        summaryStack.Add(new BoxView
        {
            HeightRequest = 1,
            Color = StaticResource<Color>("BrownBeefColor")
        });

        var locationRow = new HorizontalStackLayout { Padding = new Thickness(16, 24) };
        locationRow.Add(new Label { Text = "Location:", Style = StaticResource<Style>("H3V2Span") });
        var locationLabel = new Label
        {
            Style = StaticResource<Style>("P2"),
            Margin = new Thickness(17, 0, 0, 0)
        };
        locationLabel.SetBinding(Label.TextProperty, "LocationAddress");
        locationRow.Add(locationLabel);
        summaryStack.Add(locationRow);

        var visitedStack = new VerticalStackLayout();
        visitedStack.SetBinding(VisualElement.IsVisibleProperty, "IsVisitedVisibled");
        visitedStack.Add(new BoxView
        {
            HeightRequest = 1,
            Color = StaticResource<Color>("BrownBeefColor"),
            Margin = new Thickness(17, 0)
        });
        var visitedRow = new HorizontalStackLayout
        {
            Padding = new Thickness(16, 24),
            Spacing = 30
        };
        var orderDetailsLabel = new Label { Style = StaticResource<Style>("H3V2Span") };
        orderDetailsLabel.SetBinding(Label.TextProperty, new Binding(".", stringFormat: "{0}:", source: AppStrings.OrderDetails));
        visitedRow.Add(orderDetailsLabel);
        var lastVisitedLabel = new Label { Style = StaticResource<Style>("P2") };
        lastVisitedLabel.SetBinding(Label.TextProperty, "LastVisited");
        visitedRow.Add(lastVisitedLabel);
        visitedStack.Add(visitedRow);
        summaryStack.Add(visitedStack);

        contentStack.Add(summaryStack);

        contentStack.Add(new BoxView
        {
            HeightRequest = 1,
            Color = StaticResource<Color>("BrownBeefColor")
        });

        contentStack.Add(new Label
        {
            Text = AppStrings.Step3Of4YourExperience,
            Padding = new Thickness(16, 24, 0, 24),
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalTextAlignment = TextAlignment.Start,
            Style = StaticResource<Style>("H3V2Span")
        });

        contentStack.Add(new BoxView
        {
            HeightRequest = 1,
            Color = StaticResource<Color>("BrownBeefColor"),
            Margin = new Thickness(16, 0)
        });

        // Problem categories
        var chooseCategoryLabel = new Label
        {
            Text = AppStrings.ChooseProblemCategoryText,
            Style = StaticResource<Style>("P2_Bold"),
            Padding = new Thickness(16, 24, 0, 24)
        };
        chooseCategoryLabel.SetBinding(VisualElement.IsVisibleProperty, "ShouldDisplayProblemCategories");
        contentStack.Add(chooseCategoryLabel);

        var categorySeparator = new BoxView
        {
            HeightRequest = 1,
            Color = StaticResource<Color>("BrownBeefColor")
        };
        categorySeparator.SetBinding(VisualElement.IsVisibleProperty, "ShouldDisplayProblemCategories");
        contentStack.Add(categorySeparator);

        var categoriesStack = new VerticalStackLayout
        {
            BackgroundColor = StaticResource<Color>("SugarWhiteColor"),
            VerticalOptions = LayoutOptions.Start,
            HorizontalOptions = LayoutOptions.Fill
        };
        categoriesStack.SetBinding(BindableLayout.ItemsSourceProperty, "ProblemCategories");
        BindableLayout.SetItemTemplate(categoriesStack, new DataTemplate(LoadProblemCategoryTemplate));
        contentStack.Add(categoriesStack);

        // Experience description
        var experienceHeaderLabel = new Label
        {
            Padding = new Thickness(16, 24, 0, 0),
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalTextAlignment = TextAlignment.Start,
            Style = StaticResource<Style>("P2_Bold")
        };
        experienceHeaderLabel.SetBinding(Label.TextProperty, "YourTopicExperienceHeaderText");
        contentStack.Add(experienceHeaderLabel);

        var experienceDescriptionLabel = new Label
        {
            Padding = new Thickness(16, 0, 0, 0),
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalTextAlignment = TextAlignment.Start,
            Style = StaticResource<Style>("P3")
        };
        experienceDescriptionLabel.SetBinding(Label.TextProperty, "YourTopicExperienceDescriptionText");
        experienceDescriptionLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowYourTopicExperienceDescriptionText");
        contentStack.Add(experienceDescriptionLabel);

        txtExperience.SetValue(CustomBaseInputView.PlaceholderTextProperty, "Your detailed feedback will help us provide a better experience for future orders.");
        txtExperience.Margin = new Thickness(16, 8, 16, 12);
        txtExperience.SetValue(CustomBaseInputView.MaxLengthProperty, 2000);
        txtExperience.SetValue(CustomEditorView.MinimumEditorHeightRequestProperty, 80d);
        txtExperience.SetValue(CustomBaseInputView.NextViewReferenceProperty, btnContinue);
        txtExperience.SetBinding(CustomBaseInputView.TextChangedCommandProperty, "ValidateExperienceTextCommand");
        txtExperience.SetBinding(CustomBaseInputView.UnfocusedCommandProperty, "ValidateExperienceTextCommand");
        txtExperience.SetBinding(CustomBaseInputView.TextProperty, new Binding("ExperienceText.Value", BindingMode.TwoWay));
        txtExperience.SetBinding(CustomBaseInputView.InputValidatorProperty, "ExperienceText");
        contentStack.Add(txtExperience);

        // Image upload
        var imageSection = new VerticalStackLayout { Padding = new Thickness(16, 0, 0, 24) };
        imageSection.SetBinding(VisualElement.IsVisibleProperty, "IsProblemTopic");

        var noImageStack = new VerticalStackLayout();
        noImageStack.SetBinding(VisualElement.IsVisibleProperty, "NoImageAttached");
        noImageStack.Add(new Label
        {
            Style = StaticResource<Style>("P2_Bold"),
            Text = "Upload an Image"
        });
        noImageStack.Add(new Label
        {
            Style = StaticResource<Style>("P2"),
            Text = "(e.g. your receipt, food, etc...)"
        });
        var uploadButton = new ImageButton
        {
            Margin = new Thickness(16, 20, 0, 50),
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 84,
            HeightRequest = 84,
            Source = ImageSource.FromFile("img_upload")
        };
        uploadButton.SetBinding(ImageButton.CommandProperty, "UploadFileCommand");
        noImageStack.Add(uploadButton);

        var imageErrorView = new ContentView
        {
            Padding = new Thickness(10, 0, 0, 0),
            BackgroundColor = StaticResource<Color>("SugarWhiteColor"),
            HorizontalOptions = LayoutOptions.Start,
            Content = new Label
            {
                Style = StaticResource<Style>("TextInputErrorLabelStyle"),
                Text = AppStrings.ImageShouldBeAJPG
            }
        };
        imageErrorView.SetBinding(VisualElement.IsVisibleProperty, "IsImageError");
        noImageStack.Add(imageErrorView);
        imageSection.Add(noImageStack);

        var attachedImageStack = new VerticalStackLayout();
        attachedImageStack.SetBinding(VisualElement.IsVisibleProperty, "IsImageAttached");
        attachedImageStack.Add(new Label
        {
            Style = StaticResource<Style>("H3-V2"),
            Text = "Upload An Image"
        });
        attachedImageStack.Add(new Label
        {
            Style = StaticResource<Style>("P2"),
            Text = "(e.g. your receipt, food, etc...)"
        });
        var attachedImageRow = new HorizontalStackLayout
        {
            HorizontalOptions = LayoutOptions.Start,
            Margin = new Thickness(16, 20, 0, 50)
        };
        var attachedImage = new Image
        {
            Aspect = Aspect.AspectFill,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 84,
            HeightRequest = 84
        };
        attachedImage.SetBinding(Image.SourceProperty, "ImageFile");
        attachedImageRow.Add(attachedImage);
        var removeImageButton = new Button
        {
            HorizontalOptions = LayoutOptions.Start,
            Margin = new Thickness(-28, -15),
            ImageSource = ImageSource.FromFile("ic_remove_upload"),
            Background = Brush.Transparent,
            VerticalOptions = LayoutOptions.Start
        };
        removeImageButton.SetBinding(Button.CommandProperty, "RemoveImageCommand");
        attachedImageRow.Add(removeImageButton);
        attachedImageStack.Add(attachedImageRow);
        imageSection.Add(attachedImageStack);

        contentStack.Add(imageSection);

        // Guest email
        var guestEmailStack = new VerticalStackLayout { Padding = new Thickness(16, 0, 16, 24) };
        guestEmailStack.SetBinding(VisualElement.IsVisibleProperty, "IsProblemTopicWithGuestUser");

        var onlineOrderLabel = new Label
        {
            VerticalOptions = LayoutOptions.Center,
            VerticalTextAlignment = TextAlignment.Center,
            FormattedText = new FormattedString
            {
                Spans =
                {
                    new Span
                    {
                        Text = AppStrings.ForMobileAppOnlineOrder,
                        Style = StaticResource<Style>("P2")
                    },
                    new Span
                    {
                        Text = AppStrings.Only,
                        TextDecorations = TextDecorations.Underline,
                        Style = StaticResource<Style>("P2BoldSpan")
                    },
                    new Span
                    {
                        Text = ":",
                        Style = StaticResource<Style>("P2")
                    }
                }
            }
        };
        guestEmailStack.Add(new ContentView
        {
            Padding = new Thickness(0, 0, 0, 15),
            Content = onlineOrderLabel
        });

        guestEmailStack.Add(new Label
        {
            Style = StaticResource<Style>("P2"),
            Text = AppStrings.ToBestServeYouProvideYourObleno
        });

        txtEmail.SetValue(CustomBaseInputView.MaxLengthProperty, 50);
        txtEmail.SetValue(CustomBaseInputView.PlaceholderTextProperty, "Email");
        txtEmail.SetValue(CustomBaseInputView.NextViewReferenceProperty, btnContinue);
        txtEmail.SetBinding(CustomBaseInputView.TextChangedCommandProperty, "ValidateEmailTextCommand");
        txtEmail.SetBinding(CustomBaseInputView.UnfocusedCommandProperty, "ValidateEmailTextCommand");
        txtEmail.SetBinding(CustomBaseInputView.TextProperty, "Email.Value");
        txtEmail.SetBinding(CustomBaseInputView.InputValidatorProperty, "Email");
        guestEmailStack.Add(new ContentView
        {
            Padding = new Thickness(0, 15, 0, 0),
            Content = txtEmail
        });

        contentStack.Add(guestEmailStack);

        // Continue
        btnContinue.Margin = new Thickness(0, 16, 0, 24);
        Grid.SetRow(btnContinue, 2);
        Grid.SetColumn(btnContinue, 0);
        btnContinue.AutomationId = "Button";
        btnContinue.SetBinding(Button.CommandProperty, "ContinueCommand");
        btnContinue.SetBinding(ExtendedButton.IsDisabledProperty, "IsButtonDisabled");
        btnContinue.SetBinding(Button.TextProperty, "ButtonText");
        btnContinue.VerticalOptions = LayoutOptions.Start;
        contentStack.Add(btnContinue);

        var grid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            },
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star)
            },
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Fill
        };
        grid.Add(contentStack);

        Content = new ScrollView
        {
            VerticalScrollBarVisibility = ScrollBarVisibility.Never,
            Content = grid
        };
    }

    private T StaticResource<T>(string key)
    {
        // Page resources win over application resources; a null application counts as not found.
        if (Resources.TryGetValue(key, out var value)
            || (Application.Current?.Resources.TryGetValue(key, out value) ?? false))
        {
            // A resource of another type throws on this cast.
            return (T)value;
        }

        throw new KeyNotFoundException($"StaticResource not found for key {key}");
    }
}
