/*
 * A reusable banner view that shows a heading, a sub-heading, a link label and an icon, and
 * exposes two commands run by tapping. Each bindable property has a static change callback that
 * copies the new value straight onto a named child control, so bound values reach the controls
 * only when they change. The constructor wires tap recognizers onto two grids, and each tap
 * handler reads its command at tap time and executes it.
 */
using System.Windows.Input;

namespace OBDATEC.Mobile.CX.Maui.Views.Location.Templates;

public partial class LocationBannerView : ContentView
{
    /// <summary>
    /// InitializeComponent must run first, since the named grids the recognizers are added to exist
    /// only after the markup loads.
    /// </summary>
    public LocationBannerView()
    {
        InitializeComponent();
        var tabRight = new TapGestureRecognizer();
        tabRight.Tapped += RightLink_Tapped;
        grdRight.GestureRecognizers.Add(tabRight);
        var tapSubHeading = new TapGestureRecognizer();
        tapSubHeading.Tapped += SubHeading_Tapped;
        grdSubLink.GestureRecognizers.Add(tapSubHeading);

    }

    /// <summary>
    /// Change callbacks run only when a value differs from the current one, so while HeadingLabel
    /// stays at its null default, lblHeading keeps whatever text the markup gives it.
    /// </summary>
    public static readonly BindableProperty HeadingLabelProperty = BindableProperty.Create(nameof(HeadingLabel), typeof(string), typeof(LocationBannerView), null, propertyChanged: OnHeadingLabelChanged);
    public string HeadingLabel
    {
        get => (string)GetValue(HeadingLabelProperty);
       set => SetValue(HeadingLabelProperty, value);
    }
    private static void OnHeadingLabelChanged(BindableObject bindable, object oldValue, object newValue)
    {
        LocationBannerView lb = (LocationBannerView)bindable;
        // Interpolating the value turns null into an empty string, so clearing the property blanks
        // the label instead of assigning null.
        lb.lblHeading.Text = $"{newValue}";

    }

    public static readonly BindableProperty SubHeadingLabelProperty = BindableProperty.Create(nameof(SubHeadingLabel), typeof(string), typeof(LocationBannerView), null, propertyChanged: OnSubHeadingLabelChanged);
    public string SubHeadingLabel
    {
        get => (string)GetValue(SubHeadingLabelProperty);
        set => SetValue(SubHeadingLabelProperty, value);
    }

    private static void OnSubHeadingLabelChanged(BindableObject bindable, object oldValue, object newValue)
    {
        LocationBannerView lb = (LocationBannerView)bindable;
        lb.lblSubHeading.Text = $"{newValue}";

    }
    /// <summary>
    /// Only underlines the sub-heading to look like a link; tapping grdSubLink runs
    /// SubHeadingCommand whatever this is set to.
    /// </summary>
    public static readonly BindableProperty IsSubHeadingLinkLabelProperty = BindableProperty.Create(nameof(IsSubHeadingLinkLabel), typeof(bool), typeof(LocationBannerView), false, propertyChanged: OnIsSubHeadingLinkLabelChanged);
    public bool IsSubHeadingLinkLabel
    {
        get => (bool)GetValue(IsSubHeadingLinkLabelProperty);
        set => SetValue(IsSubHeadingLinkLabelProperty, value);
    }

    private static void OnIsSubHeadingLinkLabelChanged(BindableObject bindable, object oldValue, object newValue)
    {
        LocationBannerView lb = (LocationBannerView)bindable;
        // The pattern check makes false, and anything that is not a bool, fall back to no
        // decoration.
        if (newValue is bool boolValue && boolValue)
        {
            lb.lblSubHeading.TextDecorations = TextDecorations.Underline;
        }
        else
        {
            lb.lblSubHeading.TextDecorations= TextDecorations.None;
        }

    }

    public static readonly BindableProperty LinkLabelProperty = BindableProperty.Create(nameof(LinkLabel), typeof(string), typeof(LocationBannerView), null, propertyChanged: OnLinkLabelChanged);
    public string LinkLabel
    {
        get => (string)GetValue(LinkLabelProperty);
        set => SetValue(LinkLabelProperty, value);
    }

    private static void OnLinkLabelChanged(BindableObject bindable, object oldValue, object newValue)
    {
        LocationBannerView lb = (LocationBannerView)bindable;
        lb.lblLink.Text = $"{newValue}";
    }

    /// <summary>
    /// Defaults to true, so the callback first runs when the value is set to false; until then
    /// lblLink keeps its markup visibility.
    /// </summary>
    public static readonly BindableProperty IsLinkLabelVisibleProperty = BindableProperty.Create(nameof(IsLinkLabelVisible), typeof(bool), typeof(LocationBannerView), true, propertyChanged: OnIsLinkLabelVisibleChanged);
    public bool IsLinkLabelVisible
    {
        get => (bool)GetValue(IsLinkLabelVisibleProperty);
        set => SetValue(IsLinkLabelVisibleProperty, value);
    }
    private static void OnIsLinkLabelVisibleChanged(BindableObject bindable, object oldValue, object newValue)
    {
        LocationBannerView lb = (LocationBannerView)bindable;
        lb.lblLink.IsVisible = (bool)newValue;
    }


    public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(string), typeof(LocationBannerView), null, propertyChanged: OnIconChanged);
    public string Icon
    {
        get => (string)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    private static void OnIconChanged(BindableObject bindable, object oldValue, object newValue)
    {
        LocationBannerView lb = (LocationBannerView)bindable;
        // A string is assigned to Source through ImageSource's implicit conversion from a string.
        string iconSource = (string)newValue;
        lb.imgIcon.Source = iconSource;
    }
    /// <summary>
    /// Has no change callback because nothing is pushed to a control; RightLink_Tapped reads the
    /// current value at tap time.
    /// </summary>
    public static readonly BindableProperty CommandProperty =
   BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(LocationBannerView));
    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public static readonly BindableProperty SubHeadingCommandProperty =
   BindableProperty.Create(nameof(SubHeadingCommand), typeof(ICommand), typeof(LocationBannerView));
    public ICommand SubHeadingCommand
    {
        get => (ICommand)GetValue(SubHeadingCommandProperty);
        set => SetValue(SubHeadingCommandProperty, value);
    }

    private void SubHeading_Tapped(object? sender, TappedEventArgs e)
    {
        // Runs the command with a null parameter, and only when one is bound; with no command, the
        // tap does nothing.
        SubHeadingCommand?.Execute(null);
    }

    private void RightLink_Tapped(object? sender, TappedEventArgs e)
    {
        Command?.Execute(null);
    }

}
