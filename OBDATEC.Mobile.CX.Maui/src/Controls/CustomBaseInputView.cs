/*
 * Abstract base for text-input controls: it wraps a platform InputView, which a subclass assigns,
 * and exposes the input's settings and hooks as bindable properties. When TitleText or
 * DescriptionText changes, a change notice is raised for the matching computed HasTitleText or
 * HasDescriptionText flag so that bindings on those flags refresh. The protected handlers turn
 * focus events into command calls. On completion, focus moves to the next view and InputValidator
 * runs. Because setting KeyboardInputFlags writes straight to InputView, the subclass must assign
 * InputView before those flags are set.
 */
#nullable enable
using System;
using System.Windows.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Platform;
using OBDATEC.Mobile.CX.Maui.Validations;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public abstract class CustomBaseInputView : ContentView
{
    /// <summary>
    /// The change callback keeps HasDescriptionText in step with this value.
    /// </summary>
    public static readonly BindableProperty DescriptionTextProperty = BindableProperty.Create(
        "DescriptionText",
        typeof(string),
        typeof(CustomBaseInputView),
        null,
        BindingMode.OneWay,
        null,
        OnDescriptionTextChanged);

    public static readonly BindableProperty TitleTextProperty = BindableProperty.Create(
        "TitleText",
        typeof(string),
        typeof(CustomBaseInputView),
        null,
        BindingMode.OneWay,
        null,
        OnTitleTextChanged);

    /// <summary>
    /// The default ValidatableObject is built once when the property is registered, so every view
    /// that never sets InputValidator reads that same instance.
    /// </summary>
    public static readonly BindableProperty InputValidatorProperty = BindableProperty.Create(
        "InputValidator",
        typeof(ValidatableObject<string>),
        typeof(CustomBaseInputView),
        new ValidatableObject<string>());

    public static readonly BindableProperty KeyboardProperty = BindableProperty.Create(
        "Keyboard",
        typeof(Keyboard),
        typeof(CustomBaseInputView));

    public static readonly BindableProperty IsTextPredictionEnabledProperty = BindableProperty.Create(
        "IsTextPredictionEnabled",
        typeof(bool),
        typeof(CustomBaseInputView));

    public static readonly BindableProperty IsReadOnlyProperty = BindableProperty.Create(
        "IsReadOnly",
        typeof(bool),
        typeof(CustomBaseInputView));

    /// <summary>
    /// With int.MaxValue as the default, no practical length limit applies until one is set.
    /// </summary>
    public static readonly BindableProperty MaxLengthProperty = BindableProperty.Create(
        "MaxLength",
        typeof(int),
        typeof(CustomBaseInputView),
        int.MaxValue);

    public static readonly BindableProperty TextChangedCommandProperty = BindableProperty.Create(
        "TextChangedCommand",
        typeof(ICommand),
        typeof(CustomBaseInputView));

    public static readonly BindableProperty UnfocusedCommandProperty = BindableProperty.Create(
        "UnfocusedCommand",
        typeof(ICommand),
        typeof(CustomBaseInputView));

    public static readonly BindableProperty FocusedCommandProperty = BindableProperty.Create(
        "FocusedCommand",
        typeof(ICommand),
        typeof(CustomBaseInputView));

    public static readonly BindableProperty NextViewReferenceProperty = BindableProperty.Create(
        "NextViewReference",
        typeof(VisualElement),
        typeof(CustomBaseInputView));

    /// <summary>
    /// TwoWay means edits to Text flow back to the bound source without a Mode in the binding.
    /// </summary>
    public static readonly BindableProperty TextProperty = BindableProperty.Create(
        "Text",
        typeof(string),
        typeof(CustomBaseInputView), null, BindingMode.TwoWay);

    public static readonly BindableProperty PlaceholderTextProperty = BindableProperty.Create(
        "PlaceholderText",
        typeof(string),
        typeof(CustomBaseInputView));

    public static readonly BindableProperty PlaceholderTextColorProperty = BindableProperty.Create(
        "PlaceholderTextColor",
        typeof(Microsoft.Maui.Graphics.Color),
        typeof(CustomBaseInputView));

    public static readonly BindableProperty IsSpellCheckEnabledProperty = BindableProperty.Create(
        "IsSpellCheckEnabled",
        typeof(bool),
        typeof(CustomBaseInputView));

    /// <summary>
    /// The change callback rebuilds InputView.Keyboard from these flags.
    /// </summary>
    public static readonly BindableProperty KeyboardInputFlagsProperty = BindableProperty.Create(
        "KeyboardInputFlags",
        typeof(KeyboardFlags),
        typeof(CustomBaseInputView),
        propertyChanged:OnKeyboardFlagsSet);

    /// <summary>
    /// This is the inner control that focus, keyboard flags and the next-field hop act on. A
    /// subclass assigns it, and it stays null until then.
    /// </summary>
    public Microsoft.Maui.Controls.InputView? InputView { get; protected set; }

    public ValidatableObject<string> InputValidator
    {
        get => (ValidatableObject<string>)GetValue(InputValidatorProperty);
        set => SetValue(InputValidatorProperty, value);
    }

    public Keyboard Keyboard
    {
        get => (Keyboard)GetValue(KeyboardProperty);
        set => SetValue(KeyboardProperty, value);
    }

    public string DescriptionText
    {
        get => (string)GetValue(DescriptionTextProperty);
        set => SetValue(DescriptionTextProperty, value);
    }

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public string TitleText
    {
        get => (string)GetValue(TitleTextProperty);
        set => SetValue(TitleTextProperty, value);
    }

    public bool IsReadOnly
    {
        get => (bool)GetValue(IsReadOnlyProperty);
        set => SetValue(IsReadOnlyProperty, value);
    }

    public int MaxLength
    {
        get => (int)GetValue(MaxLengthProperty);
        set => SetValue(MaxLengthProperty, value);
    }

    public ICommand TextChangedCommand
    {
        get => (ICommand)GetValue(TextChangedCommandProperty);
        set => SetValue(TextChangedCommandProperty, value);
    }

    public ICommand UnfocusedCommand
    {
        get => (ICommand)GetValue(UnfocusedCommandProperty);
        set => SetValue(UnfocusedCommandProperty, value);
    }

    public ICommand FocusedCommand
    {
        get => (ICommand)GetValue(FocusedCommandProperty);
        set => SetValue(FocusedCommandProperty, value);
    }

    public VisualElement? NextViewReference
    {
        get => (VisualElement)GetValue(NextViewReferenceProperty);
        set => SetValue(NextViewReferenceProperty, value);
    }

    public string PlaceholderText
    {
        get => (string)GetValue(PlaceholderTextProperty);
        set => SetValue(PlaceholderTextProperty, value);
    }

    public Microsoft.Maui.Graphics.Color PlaceholderTextColor
    {
        get => (Microsoft.Maui.Graphics.Color)GetValue(PlaceholderTextColorProperty);
        set => SetValue(PlaceholderTextColorProperty, value);
    }

    public bool IsTextPredictionEnabled
    {
        get => (bool)GetValue(IsTextPredictionEnabledProperty);
        set => SetValue(IsTextPredictionEnabledProperty, value);
    }

    public bool IsSpellCheckEnabled
    {
        get => (bool)GetValue(IsSpellCheckEnabledProperty);
        set => SetValue(IsSpellCheckEnabledProperty, value);
    }

    public KeyboardFlags KeyboardInputFlags
    {
        get => (KeyboardFlags)GetValue(KeyboardInputFlagsProperty);
        set => SetValue(KeyboardInputFlagsProperty, value);
    }

    /// <summary>
    /// This is computed and has no bindable property of its own, so it is refreshed only by
    /// OnDescriptionTextChanged. For example, setting DescriptionText to "" raises the notice, and
    /// the flag then reads false.
    /// </summary>
    public bool HasDescriptionText => !string.IsNullOrEmpty(DescriptionText);

    public bool HasTitleText => !string.IsNullOrEmpty(TitleText);

    /// <summary>
    /// Raising PropertyChanged by name makes bindings re-read HasDescriptionText. The cast assumes
    /// the callback only ever fires for this type.
    /// </summary>
    protected static void OnDescriptionTextChanged(BindableObject bindable, object oldValue, object newValue)
    {
        (bindable as CustomBaseInputView)!.OnPropertyChanged(nameof(HasDescriptionText));
    }

    protected static void OnTitleTextChanged(BindableObject bindable, object oldValue, object newValue)
    {
        (bindable as CustomBaseInputView)!.OnPropertyChanged(nameof(HasTitleText));
    }

    /// <summary>
    /// The FocusEventArgs become the command parameter. A null command is skipped.
    /// </summary>
    protected virtual void Input_Unfocused(object sender, FocusEventArgs e)
    {
        UnfocusedCommand?.Execute(e);
    }

    protected virtual void Input_Focused(object sender, FocusEventArgs e)
    {
        FocusedCommand?.Execute(e);
    }

    /// <summary>
    /// Empty virtual hook that subclasses may override to clean up when the inner view unloads.
    /// </summary>
    protected virtual void InputView_Unloaded(object sender, EventArgs e)
    {
    }

 
    /// <summary>
    /// Moves focus to NextViewReference, if it is set, and then validates the current field.
    /// Validation runs whether or not focus moved.
    /// </summary>
    protected virtual void Input_Completed(object sender, EventArgs e)
    {
        if (NextViewReference != null)
        {
            // A wrapper's own Focus would target the ContentView, so its inner InputView is
            // focused instead. That wrapper must already have its InputView assigned.
            if (NextViewReference is CustomBaseInputView customBaseInputView)
            {
                customBaseInputView.InputView!.Focus();
            }
            else
            {
                NextViewReference.Focus();
            }
        }

        InputValidator?.Validate(false);
    }

    static void OnKeyboardFlagsSet(BindableObject bindable, object oldValue, object newValue)
    {
        var input = (CustomBaseInputView)bindable;
        // Keyboard.Create builds a keyboard from the flag set. It replaces whatever keyboard
        // InputView had, and this throws if InputView is still null.
        input.InputView!.Keyboard = Keyboard.Create(input.KeyboardInputFlags);
    }
}
