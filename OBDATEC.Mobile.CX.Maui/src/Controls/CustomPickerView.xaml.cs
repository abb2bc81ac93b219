/*
 * Hosts an ExtendedPicker supplied through the Picker property, styles it, and forwards its
 * selected-item changes to SelectedItemChangedCommand. Assigning Picker places the picker in
 * pickerView and moves the PropertyChanged subscription from the old picker to the new one. Loaded
 * subscribes again, removing the handler first so it is never attached twice. IsValid switches the
 * hosted picker's text between an alert colour and a grey resource colour.
 */
using System.ComponentModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls.Shapes;
using OBDATEC.Mobile.CX.Maui.Extensions;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public partial class CustomPickerView : ContentView
{
    /// <summary>
    /// Setting this replaces the hosted picker, and OnPickerPropertyChanged rewires the selection
    /// handler from the old picker to the new one.
    /// </summary>
    public static readonly BindableProperty PickerProperty =
    BindableProperty.Create(nameof(Picker), typeof(ExtendedPicker), typeof(CustomPickerView), default(Picker),
        BindingMode.OneWay, propertyChanged: OnPickerPropertyChanged);

    public static readonly BindableProperty TitleTextProperty =
        BindableProperty.Create(nameof(TitleText), typeof(string), typeof(CustomPickerView), "Choose an option", BindingMode.OneWay);

    public static readonly BindableProperty ErrorTextProperty =
        BindableProperty.Create(nameof(ErrorText), typeof(string), typeof(CustomPickerView), string.Empty, BindingMode.OneWay);

    public static readonly BindableProperty IsValidProperty =
        BindableProperty.Create(nameof(IsValid), typeof(bool), typeof(CustomPickerView), true,
        BindingMode.OneWay, propertyChanged: OnIsValidChanged);

    public static readonly BindableProperty SelectedItemChangedCommandProperty =
        BindableProperty.Create(nameof(SelectedItemChangedCommand), typeof(ICommand), typeof(CustomPickerView), default(Picker),
        BindingMode.OneWay);

    public ExtendedPicker Picker
    {
        get => (ExtendedPicker)GetValue(PickerProperty);
        set => SetValue(PickerProperty, value);
    }

    public ICommand SelectedItemChangedCommand
    {
        get => (ICommand)GetValue(SelectedItemChangedCommandProperty);
        set => SetValue(SelectedItemChangedCommandProperty, value);
    }

    public string TitleText
    {
        get => (string)GetValue(TitleTextProperty);
        set => SetValue(TitleTextProperty, value);
    }

    public bool IsValid
    {
        get => (bool)GetValue(IsValidProperty);
        set => SetValue(IsValidProperty, value);
    }

    public string ErrorText
    {
        get => (string)GetValue(ErrorTextProperty);
        set => SetValue(ErrorTextProperty, value);
    }

    /// <summary>
    /// The toolkit generates a command from this method. Focus is requested only when a picker
    /// exists and does not already have focus.
    /// </summary>
    [RelayCommand]
    void PickerIconTapped()
    {
        if (Picker is null) return;
        if (!Picker.IsFocused)
        {
            Picker.Focus();
        }
    }

    public CustomPickerView()
    {
        InitializeComponent();
        // Removing the handler before adding it again leaves exactly one subscription, even when
        // OnPickerPropertyChanged already attached it, so each selection runs the command once.
        Loaded += (s, e) =>
        {
            if (Picker == null) return;
            Picker.PropertyChanged -= Picker_PropertyChanged;
            Picker.PropertyChanged += Picker_PropertyChanged;
        };
    }

    static void OnPickerPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (CustomPickerView)bindable;

        if (newValue is not null)
        {
            var valuePicker = (ExtendedPicker)newValue;
            // These assignments overwrite any font or colour the caller set on the picker.
            // TitleText is copied only at this point, so later TitleText changes do not reach the
            // picker.
            valuePicker.FontSize = 14;
            valuePicker.FontFamily = "Arimo";
            valuePicker.TextColor = control.GetResource<Color>("TextGreyColor");
            valuePicker.TitleText = control.TitleText;
            control.pickerView.Content = valuePicker;
            valuePicker.PropertyChanged += control.Picker_PropertyChanged;
        }

        // Unsubscribing the replaced picker stops it from triggering this view's command after it
        // has left the view.
        if (oldValue is not null) ((ExtendedPicker)oldValue).PropertyChanged -= control.Picker_PropertyChanged;
    }

    static void OnIsValidChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (CustomPickerView)bindable;
        // With no picker assigned, a change to IsValid alters nothing.
        if (control.Picker != null)
        {
            if (!control.IsValid)
            {
                control.Picker.TextColor = control.GetResource<Color>("RedAlertColor");
            }
            else
            {
                control.Picker.TextColor = control.GetResource<Color>("TextGreyColor");
            }
        }
    }

    private void Picker_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Other property changes are ignored. The command receives the picker's current
        // SelectedItem, which can be null when nothing is selected.
        if (e.PropertyName == Microsoft.Maui.Controls.Picker.SelectedItemProperty.PropertyName)
        {
            SelectedItemChangedCommand?.Execute(Picker.SelectedItem);
        }
    }

    /// <summary>
    /// Detaching here lets the picker outlive this view without keeping it alive. If the view is
    /// loaded again, the handler is re-attached.
    /// </summary>
    private void this_Unloaded(object sender, EventArgs e)
    {
        if (Picker != null)
            Picker.PropertyChanged -= Picker_PropertyChanged;
    }
}
