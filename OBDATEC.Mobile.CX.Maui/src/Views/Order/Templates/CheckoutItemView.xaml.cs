using System.Windows.Input;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.Templates;

public partial class CheckoutItemView : ContentView
{
    /// <summary>
    /// Initializes a new instance of the <see cref="CheckoutItemView"/> class.
    /// </summary>
	public CheckoutItemView()
	{
		// Must run before any property callback, because each callback writes to a named element
		// created here.
		InitializeComponent();
	}

    /// <summary>
    /// Has no default value. Until a caller sets TitleLabel, the label keeps the "Pickup Time:"
    /// text written in the XAML.
    /// </summary>
    public static readonly BindableProperty TitleLabelProperty = BindableProperty.Create(
      nameof(TitleLabel),
      typeof(string),
      typeof(CheckoutItemView),
      propertyChanged: OnTitleLabelChanged
      );

    /// <summary>
    /// Gets or sets the title label.
    /// </summary>
    /// <value>The title label.</value>
    public string TitleLabel
    {
        get { return (string)GetValue(TitleLabelProperty); }
        set { SetValue(TitleLabelProperty, value); }
    }

    private static void OnTitleLabelChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (CheckoutItemView)bindable;
        control.lblTitleLabel.Text = (string)newValue;
    }

    public static readonly BindableProperty IconProperty = BindableProperty.Create(
        nameof(Icon),
        typeof(string),
        typeof(CheckoutItemView),
        propertyChanged: OnIconChanged
        );

    /// <summary>
    /// Gets or sets the title icon.
    /// </summary>
    /// <value>The title icon.</value>
    public string Icon
    {
        get { return (string)GetValue(IconProperty); }
        set { SetValue(IconProperty, value); }
    }

    private static void OnIconChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (CheckoutItemView)bindable;
        // Assigning the string relies on the implicit conversion from string to ImageSource, which
        // treats the value as a file name or URI.
        control.imgIcon.Source = (string)newValue;
    }

    /// <summary>
    /// Has no default, so the tint stays unset until IconColor is given.
    /// </summary>
    public static readonly BindableProperty IconColorProperty = BindableProperty.Create(
       nameof(IconColor),
       typeof(Color),
       typeof(CheckoutItemView),
       propertyChanged: OnIconColorChanged
       );

    /// <summary>
    /// Gets or sets the color for the icon.
    /// </summary>
    /// <value>The color of the icon.</value>
    public Color IconColor
    {
        get { return (Color)GetValue(IconColorProperty); }
        set { SetValue(IconColorProperty, value); }
    }

    private static void OnIconColorChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (CheckoutItemView)bindable;
        control.imgIcon.TintColor = (Color)newValue;
    }

    /// <summary>
    /// Has no default value. Until Title is set, the span keeps its XAML text "ASAP".
    /// </summary>
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(
       nameof(Title),
       typeof(string),
       typeof(CheckoutItemView),
       propertyChanged: OnTitleChanged
       );

    /// <summary>
    /// Gets or sets the title.
    /// </summary>
    /// <value>The title.</value>
    public string Title
    {
        get { return (string)GetValue(TitleProperty); }
        set { SetValue(TitleProperty, value); }
    }

    private static void OnTitleChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (CheckoutItemView)bindable;
        control.lblTitle.Text = (string)newValue;
    }

    /// <summary>
    /// The detail span follows the bold title span directly in one label, so any spacing between
    /// them must be part of DetailText.
    /// </summary>
    public static readonly BindableProperty DetailTextProperty = BindableProperty.Create(
        nameof(DetailText),
        typeof(string),
        typeof(CheckoutItemView),
        propertyChanged: OnDetailTextChanged
        );

    /// <summary>
    /// Gets or sets the detail text.
    /// </summary>
    /// <value>The detail text.</value>
    public string DetailText
    {
        get { return (string)GetValue(DetailTextProperty); }
        set { SetValue(DetailTextProperty, value); }
    }

    private static void OnDetailTextChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (CheckoutItemView)bindable;
        control.lblDetailText.Text = (string)newValue;
    }

    /// <summary>
    /// The default matches the XAML text "Edit". The changed callback only fires when the value
    /// differs from the default, so a caller that leaves LinkText unset keeps the XAML text.
    /// </summary>
    public static readonly BindableProperty LinkTextProperty = BindableProperty.Create(
       nameof(LinkText),
       typeof(string),
       typeof(CheckoutItemView),
       "Edit",
       propertyChanged: OnLinkTextChanged
       );

    /// <summary>
    /// Gets or sets the link text.
    /// </summary>
    /// <value>The link text.</value>
    public string LinkText
    {
        get { return (string)GetValue(LinkTextProperty); }
        set { SetValue(LinkTextProperty, value); }
    }

    private static void OnLinkTextChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (CheckoutItemView)bindable;
        control.lblLinkText.Text = (string)newValue;
    }

    /// <summary>
    /// Defaults to true so the divider shows unless a caller opts out. As with LinkText, the
    /// callback does not run for the default, and the BoxView relies on its own default visibility.
    /// </summary>
    public static readonly BindableProperty IsBottomLineVisibleProperty = BindableProperty.Create(
       nameof(IsBottomLineVisible),
       typeof(bool),
       typeof(CheckoutItemView),
       true,
       propertyChanged: OnIsBottomLineVisibleChanged
       );

    /// <summary>
    /// Gets or sets a value indicating whether this instance is bottom line visible.
    /// </summary>
    /// <value><c>true</c> if this instance is bottom line visible; otherwise, <c>false</c>.</value>
    public bool IsBottomLineVisible
    {
        get { return (bool)GetValue(IsBottomLineVisibleProperty); }
        set { SetValue(IsBottomLineVisibleProperty, value); }
    }

    private static void OnIsBottomLineVisibleChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (CheckoutItemView)bindable;
        control.bvBottomLine.IsVisible = (bool)newValue;
    }

    public static readonly BindableProperty EditCommandProperty = BindableProperty.Create(
       nameof(EditCommand),
       typeof(ICommand),
       typeof(CheckoutItemView)
       );

    /// <summary>
    /// Gets or sets the command to invoke when the edit link is tapped.
    /// </summary>
    /// <value>The command to invoke when the edit link is tapped.</value>
    public ICommand EditCommand
    {
        get { return (ICommand)GetValue(EditCommandProperty); }
        set { SetValue(EditCommandProperty, value); }
    }

    /// <summary>
    /// Passes the row's BindingContext, not the sender, as the command parameter, so one command
    /// can serve several rows and tell them apart. With no command bound, a tap does nothing.
    /// CanExecute is not checked here.
    /// </summary>
    private void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e) =>
        EditCommand?.Execute(BindingContext);
}
