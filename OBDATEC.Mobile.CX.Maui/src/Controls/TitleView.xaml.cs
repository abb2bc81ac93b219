/*
 * A MAUI title bar that shows either a logo and bag image or a text title, plus a count badge.
 * Each bindable property's change callback updates named child elements created by
 * InitializeComponent. Title switches between images and label, CountLabel controls the badge, and
 * HideBackButton zeroes the title margin. A tap on the bag runs BagCommand.
 */
using OBDATEC.Mobile.CX.Maui.Extensions;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public partial class TitleView : Microsoft.Maui.Controls.ContentView
{
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(
        propertyName: "Title",
        returnType: typeof(string),
        declaringType: typeof(TitleView),
        defaultValue: null,
        propertyChanged: (bindable, oldValue, newValue) =>
        {
            var view = bindable as TitleView;
            var text = newValue?.ToString();
            // Null or empty titles count as no text: the images are shown and the label is hidden,
            // while a title like "Cart" hides both images and shows the label.
            var hasText = !string.IsNullOrEmpty(text);
            view.imgLogo.IsVisible = !hasText;
            view.imgBag.IsVisible = !hasText;
            view.lblTitle.IsVisible = hasText;
            // The label text goes through TruncateIfLong with a limit of 36.
            view.lblTitle.Text = text.TruncateIfLong(36);
        });

    public static readonly BindableProperty HideBackButtonProperty = BindableProperty.Create(
    propertyName: "HideBackButton",
    returnType: typeof(bool),
    declaringType: typeof(TitleView),
    defaultValue: null,
    propertyChanged: (bindable, oldValue, newValue) =>
    {
        // Only a true value changes the margin, so setting the property back to false leaves the
        // margin at zero.
        if ((bool)newValue)
            (bindable as TitleView).lblTitle.Margin = Microsoft.Maui.Thickness.Zero;
    });

    public static readonly BindableProperty CountLabelProperty = BindableProperty.Create(
        propertyName: "CountLabel",
        returnType: typeof(string),
        declaringType: typeof(TitleView),
        defaultValue: null,
        propertyChanged: (bindable, oldValue, newValue) =>
        {
            var view = bindable as TitleView;
            // Interpolation turns a null value into an empty string, so clearing the count hides
            // the badge instead of failing.
            var text = $"{newValue}";
            // A value of "0" also hides the badge, while "3" shows it with that text.
            view.brdCount.IsVisible = !string.IsNullOrEmpty(text) && !text.Equals("0");
            view.lblCount.Text = text;
        });

    /// <summary>
    /// This property has no change callback, so setting it runs no code in this class.
    /// </summary>
    public static readonly BindableProperty HasAdjustedMarginsProperty = BindableProperty.Create(
        propertyName: "HasAdjustedMargins",
        returnType: typeof(bool),
        declaringType: typeof(TitleView),
        defaultValue: true);

    public static readonly BindableProperty BagCommandProperty = BindableProperty.Create(
            propertyName: "BagCommand",
            returnType: typeof(System.Windows.Input.ICommand),
            declaringType: typeof(TitleView));

    public System.Windows.Input.ICommand BagCommand
    {
        get => (System.Windows.Input.ICommand)GetValue(BagCommandProperty);
        set => SetValue(BagCommandProperty, value);
    }


    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public bool HideBackButton
    {
        get => (bool)GetValue(HideBackButtonProperty);
        set => SetValue(HideBackButtonProperty, value);
    }

    public bool HasAdjustedMargins
    {
        get => (bool)GetValue(HasAdjustedMarginsProperty);
        set => SetValue(HasAdjustedMarginsProperty, value);
    }

    public string CountLabel
    {
        get => (string)GetValue(CountLabelProperty);
        set => SetValue(CountLabelProperty, value);
    }

    public TitleView()
    {
        InitializeComponent();
    }

    void TapGestureRecognizer_Tapped(System.Object sender, Microsoft.Maui.Controls.TappedEventArgs e)
    {
        // With no command bound, the tap does nothing. The command always receives a null
        // parameter.
        BagCommand?.Execute(null);
    }
}
