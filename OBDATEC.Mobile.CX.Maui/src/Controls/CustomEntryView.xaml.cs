/*
 * Wraps a single-line entry in a vertical stack with a title label above and a
 * first-validation-error label below. The entry's text, length limit, keyboard, read-only state,
 * placeholder, return key type and password masking are bound to this view's bindable properties.
 * An input mask is applied by swapping a MaskedBehavior on the entry. A change of right-hand icon
 * raises a notification for the derived HasRightHandIcon flag. Text changes can pin the cursor to
 * the end and are forwarded to TextChangedCommand. Pressing return runs the base completion
 * handling and then ReturnCommand. While IsFocus is true, a size change that leaves the entry
 * unfocused triggers a delayed refocus.
 */
using System.Windows.Input;
using CommunityToolkit.Maui.Behaviors;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Converters;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public partial class CustomEntryView : CustomBaseInputView
{
    public enum DescriptionPosition
    {
        Top,
        Bottom
    }
    
    public static readonly BindableProperty DescriptionLabelPositionProperty =
        BindableProperty.Create(nameof(DescriptionLabelPosition),
            typeof(DescriptionPosition), typeof(CustomEntryView));
    
    /// <summary>
    /// Changing the icon raises a notification for HasRightHandIcon, which is computed and has no
    /// bindable property of its own.
    /// </summary>
    public static readonly BindableProperty RightHandIconProperty =
        BindableProperty.Create(nameof(RightHandIcon),
            typeof(ImageSource), typeof(CustomEntryView), propertyChanged: OnRightHandIconChanged);

    public static readonly BindableProperty ReturnTypeProperty =
        BindableProperty.Create(nameof(ReturnType),
            typeof(ReturnType), typeof(CustomEntryView));

    public static readonly BindableProperty ReturnCommandProperty =
        BindableProperty.Create(nameof(ReturnCommand),
            typeof(ICommand), typeof(CustomEntryView));

    public static readonly BindableProperty IsPasswordProperty =
        BindableProperty.Create(nameof(IsPassword),
            typeof(bool), typeof(CustomEntryView));

    /// <summary>
    /// When true, every text change moves the cursor to the end of the text.
    /// </summary>
    public static readonly BindableProperty IsCursorAtEndRequiredProperty =
        BindableProperty.Create(nameof(IsCursorAtEndRequired),
            typeof(bool), typeof(CustomEntryView));

    public static readonly BindableProperty RightHandIconTapCommandProperty =
        BindableProperty.Create(nameof(RightHandIconTapCommand),
            typeof(ICommand), typeof(CustomEntryView));
    
    /// <summary>
    /// The mask text is handed to a MaskedBehavior attached to the inner entry; see
    /// OnInputMaskChanged.
    /// </summary>
    public static readonly BindableProperty InputMaskProperty =
        BindableProperty.Create(nameof(InputMask), typeof(string), typeof(CustomEntryView), propertyChanged: OnInputMaskChanged);

    /// <summary>
    /// Checked on each size change of the entry to decide whether focus should be restored.
    /// </summary>
    public static readonly BindableProperty IsFocusProperty =
        BindableProperty.Create(nameof(IsFocus),
            typeof(bool), typeof(CustomEntryView));
    
    public static readonly BindableProperty FieldAutomationIdProperty =
        BindableProperty.Create(nameof(FieldAutomationId),
            typeof(string), typeof(CustomEntryView));

    
    public bool IsFocus
    {
        get => (bool)GetValue(IsFocusProperty);
        set => SetValue(IsFocusProperty, value);
    }
    
    public string FieldAutomationId
    {
        get => (string)GetValue(FieldAutomationIdProperty);
        set => SetValue(FieldAutomationIdProperty, value);
    }

    public string InputMask
    {
        get => (string)GetValue(InputMaskProperty);
        set => SetValue(InputMaskProperty, value);
    }

    public ImageSource RightHandIcon
    {
        get => (ImageSource)GetValue(RightHandIconProperty);
        set => SetValue(RightHandIconProperty, value);
    }

    public ICommand RightHandIconTapCommand
    {
        get => (ICommand)GetValue(RightHandIconTapCommandProperty);
        set => SetValue(RightHandIconTapCommandProperty, value);
    }

    /// <summary>
    /// Bindings only learn that this value changed through OnRightHandIconChanged.
    /// </summary>
    public bool HasRightHandIcon => RightHandIcon != null;

    public DescriptionPosition DescriptionLabelPosition
    {
        get => (DescriptionPosition)GetValue(DescriptionLabelPositionProperty);
        set => SetValue(DescriptionLabelPositionProperty, value);
    }

    public ReturnType ReturnType
    {
        get => (ReturnType)GetValue(ReturnTypeProperty);
        set => SetValue(ReturnTypeProperty, value);
    }

    public ICommand ReturnCommand
    {
        get => (ICommand)GetValue(ReturnCommandProperty);
        set => SetValue(ReturnCommandProperty, value);
    }

    public bool IsPassword
    {
        get => (bool)GetValue(IsPasswordProperty);
        set => SetValue(IsPasswordProperty, value);
    }

    public bool IsCursorAtEndRequired
    {
        get => (bool)GetValue(IsCursorAtEndRequiredProperty);
        set => SetValue(IsCursorAtEndRequiredProperty, value);
    }

    public Microsoft.Maui.Graphics.Color TextColor { get; set; } // Not used. Just to keep binding silent

    private ExtendedEntry entry;

    /// <summary>
    /// Every binding flows one way from this view into the entry, except Text. Text is two-way so
    /// that typed text flows back. Completed, Focused, Unfocused and Unloaded go to the base class
    /// handlers, and the derived class can override Completed.
    /// </summary>
    private void InitializeComponent()
    {
        entry = new ExtendedEntry();
        entry.SetBinding(Entry.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay, source: this));
        entry.SetBinding(Entry.MaxLengthProperty, new Binding(nameof(MaxLength), source: this));
        entry.SetBinding(Entry.KeyboardProperty, new Binding(nameof(Keyboard), source: this));
        entry.SetBinding(Entry.IsReadOnlyProperty, new Binding(nameof(IsReadOnly), source: this));
        entry.SetBinding(Entry.PlaceholderProperty, new Binding(nameof(PlaceholderText), source: this));
        entry.SetBinding(Entry.ReturnTypeProperty, new Binding(nameof(ReturnType), source: this));
        entry.SetBinding(Entry.IsPasswordProperty, new Binding(nameof(IsPassword), source: this));
        entry.TextChanged += entry_TextChanged;
        entry.SizeChanged += entry_SizeChanged;
        entry.Completed += Input_Completed;
        entry.Focused += Input_Focused;
        entry.Unfocused += Input_Unfocused;
        entry.Unloaded += InputView_Unloaded;

        var title = new Label();
        title.SetBinding(Label.TextProperty, new Binding(nameof(TitleText), source: this));
        var error = new Label();
        error.SetBinding(Label.TextProperty, new Binding("InputValidator.Errors", source: this, converter: new FirstValidationErrorConverter()));
        Content = new VerticalStackLayout { Children = { title, entry, error } };
    }

    public CustomEntryView()
    {
        InitializeComponent();

        // This must follow InitializeComponent, which is where the entry field is created.
        InputView = entry;
    }

    private static void OnRightHandIconChanged(BindableObject bindable, object oldValue, object newValue)
    {
        (bindable as CustomEntryView).OnPropertyChanged(nameof(HasRightHandIcon));
    }

    private static void OnInputMaskChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var entryView = bindable as CustomEntryView;

        // A non-empty mask replaces any attached MaskedBehavior with a new one. A null or empty mask
        // removes the attached one.
        if (!string.IsNullOrEmpty(newValue?.ToString()))
        {
            // Matching on the exact type means a subclass of MaskedBehavior is neither found nor
            // removed. Removing first keeps at most one MaskedBehavior, so setting a second mask
            // leaves only the new one.
            var oldBehavior = entryView.entry.Behaviors.FirstOrDefault(x => x.GetType() == typeof(MaskedBehavior));
            if (oldBehavior != null)
            {
                entryView.entry.Behaviors.Remove(oldBehavior);
            }

            // The mask comes from ToString of the new value, which for a string is the value
            // itself.
            var maskedBehavior = new MaskedBehavior
            {
                Mask = newValue.ToString()
            };
            entryView.entry.Behaviors.Add(maskedBehavior);
        }
        else
        {
            var maskedBehavior = entryView.entry.Behaviors.FirstOrDefault(x => x.GetType() == typeof(MaskedBehavior)) as MaskedBehavior;
            if (maskedBehavior != null)
            {
                entryView.entry.Behaviors.Remove(maskedBehavior);
            }
        }
    }

    private void entry_TextChanged(object sender, TextChangedEventArgs e)
    {
        // For text of 5 characters the cursor moves to 5. Null text gives 0.
        if (IsCursorAtEndRequired)
            entry.CursorPosition = entry?.Text?.Length ?? 0;

        // The event args are passed as the command parameter, so the command can read the old and
        // new text.
        TextChangedCommand?.Execute(e);
    }

    protected override void Input_Completed(object sender, EventArgs e)
    {
        // Base handling runs first, then ReturnCommand runs with a null parameter.
        base.Input_Completed(sender, e);
        ReturnCommand?.Execute(null);
    }

    private async void entry_SizeChanged(object sender, EventArgs e)
    {
        // Refocuses only when focus is wanted but the entry lacks it. This avoids calling Focus
        // when the entry already holds focus.
        if(IsFocus && !entry.IsFocused)
        {
            // The method waits 300 ms and then focuses without checking IsFocus or IsFocused
            // again, so a change during the wait does not cancel the call. Because the handler is
            // async void, no caller observes exceptions thrown after the await.
            await Task.Delay(300);
            entry.Focus();
        }
    }
}
