/*
 * Extends the MAUI Picker with three bindable properties: a done command, a cancel command and
 * title text, each with a plain property wrapper over GetValue and SetValue. Nothing in this class
 * invokes the commands or reads the title.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public class ExtendedPicker : Picker
{
    /// <summary>
    /// Created with no default value, so both commands are null until they are bound or set.
    /// </summary>
    public static readonly BindableProperty DoneButtonCommandProperty =
        BindableProperty.Create(nameof(DoneButtonCommand), typeof(ICommand), typeof(ExtendedPicker));

    public static readonly BindableProperty CancelButtonCommandProperty =
        BindableProperty.Create(nameof(CancelButtonCommand), typeof(ICommand), typeof(ExtendedPicker));

    public static readonly BindableProperty TitleTextProperty = BindableProperty.Create(nameof(TitleText),
        typeof(string), typeof(ExtendedPicker));

    public ICommand DoneButtonCommand
    {
        get => (ICommand)GetValue(DoneButtonCommandProperty);
        set => SetValue(DoneButtonCommandProperty, value);
    }

    public ICommand CancelButtonCommand
    {
        get => (ICommand)GetValue(CancelButtonCommandProperty);
        set => SetValue(CancelButtonCommandProperty, value);
    }

    public string TitleText
    {
        get => (string)GetValue(TitleTextProperty);
        set => SetValue(TitleTextProperty, value);
    }
}
