/*
 * Wraps a multi-line editor in a vertical stack, with a title label above and a label showing the
 * first validation error below. The editor's text, length limit, read-only state and placeholder
 * are bound to this view's properties. The constructor builds the layout first, then hands the
 * editor to the base class as its input view and turns spell checking on.
 */
using OBDATEC.Mobile.CX.Maui.Converters;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public partial class CustomEditorView : CustomBaseInputView
{
    private ExtendedEditor editor;

    private void InitializeComponent()
    {
        editor = new ExtendedEditor { AutoSize = EditorAutoSizeOption.TextChanges };
        editor.SetBinding(Editor.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay, source: this));
        editor.SetBinding(Editor.MaxLengthProperty, new Binding(nameof(MaxLength), source: this));
        editor.SetBinding(Editor.IsReadOnlyProperty, new Binding(nameof(IsReadOnly), source: this));
        editor.SetBinding(Editor.PlaceholderProperty, new Binding(nameof(PlaceholderText), source: this));
        editor.TextChanged += editor_TextChanged;
        editor.Completed += Input_Completed;
        editor.Focused += Input_Focused;
        editor.Unfocused += Input_Unfocused;
        editor.Unloaded += InputView_Unloaded;

        var title = new Label();
        title.SetBinding(Label.TextProperty, new Binding(nameof(TitleText), source: this));
        var error = new Label();
        error.SetBinding(Label.TextProperty, new Binding("InputValidator.Errors", source: this, converter: new FirstValidationErrorConverter()));
        Content = new VerticalStackLayout { Children = { title, editor, error } };
    }

    public CustomEditorView()
	{
		InitializeComponent();

        // This must follow InitializeComponent, because the editor field is only created there.
        InputView = editor;

        InputView.IsSpellCheckEnabled = true;
    }

    public static readonly BindableProperty EditorHeightRequestProperty =
        BindableProperty.Create(nameof(EditorHeightRequest),
            typeof(double), typeof(CustomEditorView), null, propertyChanged: OnEditorHeightRequestChanged);

    public static readonly BindableProperty MinimumEditorHeightRequestProperty =
        BindableProperty.Create(nameof(MinimumEditorHeightRequest),
            typeof(double), typeof(CustomEditorView));

    public double EditorHeightRequest
    {
        get => (double)GetValue(EditorHeightRequestProperty);
        set => SetValue(EditorHeightRequestProperty, value);
    }

    public double MinimumEditorHeightRequest
    {
        get => (double)GetValue(MinimumEditorHeightRequestProperty);
        set => SetValue(MinimumEditorHeightRequestProperty, value);
    }

    private void editor_TextChanged(object sender, TextChangedEventArgs e)
    {
        // The command runs with a null parameter. The entry view passes the event args instead.
        TextChangedCommand?.Execute(null);
    }

    private static void OnEditorHeightRequestChanged(BindableObject bindable, object oldValue, object newValue)
	{
        var editorView = bindable as CustomEditorView;
        // A positive value such as 120 turns off auto-sizing and fixes the editor at 120. Zero or
        // a negative value changes nothing, and auto-sizing is never switched back on here.
        if ((double)newValue > 0)
        {
            editorView.editor.AutoSize = EditorAutoSizeOption.Disabled;
            editorView.editor.HeightRequest = (double)newValue;
        }
    }
}
