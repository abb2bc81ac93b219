/*
 * Extends Shell with bindable appearance settings: title font for normal and selected items, title
 * font size, tab bar and navigation bar border colors, and badge background, border, text color,
 * font and size. Each setting is a static BindableProperty with a CLR wrapper that only calls
 * GetValue or SetValue, so values from XAML, styles, bindings and code all land in the same store.
 * The class holds these values and draws nothing itself.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Color = Microsoft.Maui.Graphics.Color;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public class ExtendedShell : Shell
{
    /// <summary>
    /// A plain public delegate field, not a bindable property, so XAML styles and bindings cannot
    /// set it, and assigning it replaces any handler stored before.
    /// </summary>
    public Action ExtendedNavigating;

    public static readonly new BindableProperty TitleFontFamilyProperty = BindableProperty.Create(nameof(TitleFontFamily), typeof(string), typeof(ExtendedShell));

    public static readonly new BindableProperty SelectedTitleFontFamilyProperty = BindableProperty.Create(nameof(SelectedTitleFontFamily), typeof(string), typeof(ExtendedShell));

    /// <summary>
    /// The default is written as 0d because BindableProperty.Create checks that the default value
    /// matches the declared type, and an int 0 for a double property would throw at type
    /// initialization.
    /// </summary>
    public static readonly new BindableProperty TitleFontSizeProperty = BindableProperty.Create(nameof(TitleFontSize), typeof(double), typeof(ExtendedShell), 0d);

    /// <summary>
    /// Color properties have no default given, so they read as null until set, and code reading
    /// them must allow for that.
    /// </summary>
    public static readonly BindableProperty TabBarBorderColorProperty = BindableProperty.Create(nameof(TabBarBorderColor), typeof(Color), typeof(ExtendedShell));

    public static readonly BindableProperty NavigationBarBorderColorProperty = BindableProperty.Create(nameof(NavigationBarBorderColor), typeof(Color), typeof(ExtendedShell));

    public static readonly BindableProperty BadgeBackgroundColorProperty = BindableProperty.Create(nameof(BadgeBackgroundColor), typeof(Color), typeof(ExtendedShell));

    public static readonly BindableProperty BadgeBorderColorProperty = BindableProperty.Create(nameof(BadgeBorderColor), typeof(Color), typeof(ExtendedShell));

    public static readonly BindableProperty BadgeTitleColorProperty = BindableProperty.Create(nameof(BadgeTitleColor), typeof(Color), typeof(ExtendedShell));

    public static readonly BindableProperty BadgeTitleFontFamilyProperty = BindableProperty.Create(nameof(BadgeTitleFontFamily), typeof(string), typeof(ExtendedShell));

    public static readonly BindableProperty BadgeTitleFontSizeProperty = BindableProperty.Create(nameof(BadgeTitleFontSize), typeof(double), typeof(ExtendedShell), 0d);

    /// <summary>
    /// The string properties likewise read as null when unset, not as an empty string.
    /// </summary>
    public string TitleFontFamily
    {
        get => (string)GetValue(TitleFontFamilyProperty);
        set => SetValue(TitleFontFamilyProperty, value);
    }

    public string SelectedTitleFontFamily
    {
        get => (string)GetValue(SelectedTitleFontFamilyProperty);
        set => SetValue(SelectedTitleFontFamilyProperty, value);
    }

    public double TitleFontSize
    {
        get => (double)GetValue(TitleFontSizeProperty);
        set => SetValue(TitleFontSizeProperty, value);
    }

    public Color TabBarBorderColor
    {
        get => (Color)GetValue(TabBarBorderColorProperty);
        set => SetValue(TabBarBorderColorProperty, value);
    }

    public Color NavigationBarBorderColor
    {
        get => (Color)GetValue(NavigationBarBorderColorProperty);
        set => SetValue(NavigationBarBorderColorProperty, value);
    }

    public Color BadgeBackgroundColor
    {
        get => (Color)GetValue(BadgeBackgroundColorProperty);
        set => SetValue(BadgeBackgroundColorProperty, value);
    }

    public Color BadgeBorderColor
    {
        get => (Color)GetValue(BadgeBorderColorProperty);
        set => SetValue(BadgeBorderColorProperty, value);
    }

    public Color BadgeTitleColor
    {
        get => (Color)GetValue(BadgeTitleColorProperty);
        set => SetValue(BadgeTitleColorProperty, value);
    }

    public string BadgeTitleFontFamily
    {
        get => (string)GetValue(BadgeTitleFontFamilyProperty);
        set => SetValue(BadgeTitleFontFamilyProperty, value);
    }

    public double BadgeTitleFontSize
    {
        get => (double)GetValue(BadgeTitleFontSizeProperty);
        set => SetValue(BadgeTitleFontSizeProperty, value);
    }
}
