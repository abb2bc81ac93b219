/*
 * A header view whose Heading and Subheading text is copied into two labels by property-changed
 * callbacks, and whose two tap handlers run the bound CloseCommand and SocialCommand. The text
 * properties update the labels as soon as they change, while the commands are only read when a tap
 * arrives.
 */
using System.Windows.Input;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public partial class CustomLogInSignUpHeaderView : ContentView
{
    /// <summary>
    /// Default is null and the binding is one-way; OnHeadingChanged writes each new value straight
    /// into lblHeading.
    /// </summary>
    public static readonly BindableProperty HeadingProperty = BindableProperty.Create("Heading", typeof(string),typeof(CustomLogInSignUpHeaderView),default(string),BindingMode.OneWay,null, OnHeadingChanged);

    public static readonly BindableProperty SubheadingProperty = BindableProperty.Create("Subheading", typeof(string), typeof(CustomLogInSignUpHeaderView), default(string), BindingMode.OneWay, null, OnSubheadingChanged);

    /// <summary>
    /// Neither command property has a change callback, so a replaced command takes effect on the
    /// next tap.
    /// </summary>
    public static readonly BindableProperty CloseCommandProperty = BindableProperty.Create("CloseCommand", typeof(ICommand), typeof(CustomLogInSignUpHeaderView));
    
    public static readonly BindableProperty SocialCommandProperty = BindableProperty.Create("SocialCommand", typeof(ICommand), typeof(CustomLogInSignUpHeaderView));

    public CustomLogInSignUpHeaderView()
	{
		InitializeComponent();
	}

    public string Heading
    {
        get
        {
            return (string)GetValue(HeadingProperty);
        }
        set
        {
            SetValue(HeadingProperty, value);
        }
    }

    private static void OnHeadingChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // The cast is checked so a callback on any other object does nothing; a null newValue sets
        // the label text to null.
        CustomLogInSignUpHeaderView title = bindable as CustomLogInSignUpHeaderView;
        if (title != null)
        {
            title.lblHeading.Text = newValue?.ToString();
        }
    }

    public string Subheading
    {
        get
        {
            return (string)GetValue(SubheadingProperty);
        }
        set
        {
            SetValue(SubheadingProperty, value);
        }
    }

    private static void OnSubheadingChanged(BindableObject bindable, object oldValue, object newValue)
    {
        CustomLogInSignUpHeaderView title = bindable as CustomLogInSignUpHeaderView;
        if (title != null)
        {
            title.lblSubheading.Text = newValue?.ToString();
        }
    }

    public ICommand CloseCommand 
    { 
        get
        {
            return (ICommand)GetValue(CloseCommandProperty);
        }
        set
        {
            SetValue(CloseCommandProperty, value);
        }
    }

    public ICommand SocialCommand
    {
        get
        {
            return (ICommand)GetValue(SocialCommandProperty);
        }
        set
        {
            SetValue(SocialCommandProperty, value);
        }
    }

    /// <summary>
    /// Close needs no argument, so null is passed; with no bound command the tap does nothing.
    /// </summary>
    private void btnCross_Tapped(object sender, TappedEventArgs e)
    {
        CloseCommand?.Execute(null);
    }

    /// <summary>
    /// The gesture's parameter is forwarded, which lets one command tell taps apart by that value.
    /// </summary>
    private void Social_Tapped(object sender, TappedEventArgs e)
    {
        SocialCommand?.Execute(e.Parameter);
    }
}
