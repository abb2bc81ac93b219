/*
 * An empty-state view whose image, title and subtitle are bindable properties, so a list page can
 * set them from XAML or bindings. Each property wraps a BindableProperty with no default and no
 * change handler, so an unset value stays null.
 */
namespace OBDATEC.Mobile.CX.Maui.Views.Location.Templates;

/// <summary>
/// The empty state of a location list: an image, a title and a line of text.
/// </summary>
public partial class NoLocationsView : ContentView
{
    /// <summary>
    /// The name given to Create must match its wrapper property for bindings to find it.
    /// </summary>
    public static readonly BindableProperty ImageUrlProperty = BindableProperty.Create(nameof(ImageUrl), typeof(string), typeof(NoLocationsView));

    public static readonly BindableProperty TitleTextProperty = BindableProperty.Create(nameof(TitleText), typeof(string), typeof(NoLocationsView));

    public static readonly BindableProperty SubTitleTextProperty = BindableProperty.Create(nameof(SubTitleText), typeof(string), typeof(NoLocationsView));

    public NoLocationsView()
    {
        InitializeComponent();
    }

    public string ImageUrl
    {
        get => (string)GetValue(ImageUrlProperty);
        set => SetValue(ImageUrlProperty, value);
    }

    public string TitleText
    {
        get => (string)GetValue(TitleTextProperty);
        set => SetValue(TitleTextProperty, value);
    }

    public string SubTitleText
    {
        get => (string)GetValue(SubTitleTextProperty);
        set => SetValue(SubTitleTextProperty, value);
    }
}
