/*
 * Wraps an inner date picker in a content view and exposes bindable properties for its selected
 * date, its range, its title and format, and its validation state. Setting SelectedDate,
 * MinimumDate or MaximumDate pushes the new value into the inner picker through a property-changed
 * callback. Date changes on the inner picker flow back into SelectedDate through a PropertyChanged
 * handler and through the DateSelected handler, which also runs SelectedDateChangedCommand. The
 * PropertyChanged handler is attached in the constructor, detached on Unloaded and reattached on
 * Loaded, so it only reacts while the view is in the visual tree.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public partial class CustomDatePickerView : ContentView
{
    public static readonly BindableProperty TitleTextProperty = BindableProperty.Create(
        nameof(TitleText),
        typeof(string),
        declaringType: typeof(CustomDatePickerView),
        defaultValue: "Select Date");
    
    /// <summary>
    /// Defaults to the standard .NET long date format specifier.
    /// </summary>
    public static readonly BindableProperty DateFormatProperty = BindableProperty.Create(
        nameof(DateFormat),
        typeof(string),
        declaringType: typeof(CustomDatePickerView),
        defaultValue: "D");
    
    public static readonly BindableProperty ErrorTextProperty = BindableProperty.Create(
        nameof(ErrorText),
        typeof(string),
        declaringType: typeof(CustomDatePickerView),
        defaultValue: "Invalid date");
    
    public static readonly BindableProperty IsValidProperty = BindableProperty.Create(
        nameof(IsValid),
        typeof(bool),
        declaringType: typeof(CustomDatePickerView),
        defaultValue: true);
    
    public static readonly BindableProperty SelectedDateChangedCommandProperty = BindableProperty.Create(
        nameof(SelectedDateChangedCommand),
        typeof(ICommand),
        declaringType: typeof(CustomDatePickerView));
    
    public static readonly BindableProperty DoneButtonCommandProperty = BindableProperty.Create(
        nameof(DoneButtonCommand),
        typeof(ICommand),
        declaringType: typeof(CustomDatePickerView));

    public static readonly BindableProperty CancelButtonCommandProperty = BindableProperty.Create(
        nameof(CancelButtonCommand),
        typeof(ICommand),
        declaringType: typeof(CustomDatePickerView));
    
    /// <summary>
    /// Uses the default binding mode, unlike MinimumDate and MaximumDate, which are declared
    /// TwoWay.
    /// </summary>
    public static readonly BindableProperty SelectedDateProperty = BindableProperty.Create(
        nameof(SelectedDate),
        typeof(DateTime),
        declaringType: typeof(CustomDatePickerView),
        propertyChanged: OnSelectedDateChanged);
    
    /// <summary>
    /// Setting this copies the value into the inner picker's MinimumDate via OnMinimumDateChanged.
    /// </summary>
    public static readonly BindableProperty MinimumDateProperty = BindableProperty.Create(
        nameof(MinimumDate),
        typeof(DateTime),
        declaringType: typeof(CustomDatePickerView),
        defaultBindingMode: BindingMode.TwoWay,
        propertyChanged: OnMinimumDateChanged);
    
    public static readonly BindableProperty MaximumDateProperty = BindableProperty.Create(
        nameof(MaximumDate),
        typeof(DateTime),
        declaringType: typeof(CustomDatePickerView),
        defaultBindingMode: BindingMode.TwoWay,
        propertyChanged: OnMaximumDateChanged);

    /// <summary>
    /// Runs from datePicker_DateSelected with the newly selected DateTime as its parameter.
    /// </summary>
    public ICommand? SelectedDateChangedCommand
    {
        get => (ICommand?)GetValue(SelectedDateChangedCommandProperty);
        set => SetValue(SelectedDateChangedCommandProperty, value);
    }
    
    public ICommand? DoneButtonCommand
    {
        get => (ICommand?)GetValue(DoneButtonCommandProperty);
        set => SetValue(DoneButtonCommandProperty, value);
    }
    
    public ICommand? CancelButtonCommand
    {
        get => (ICommand?)GetValue(CancelButtonCommandProperty);
        set => SetValue(CancelButtonCommandProperty, value);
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
    
    public DateTime MinimumDate
    {
        get => (DateTime)GetValue(MinimumDateProperty);
        set => SetValue(MinimumDateProperty, value);
    }
    
    public DateTime MaximumDate
    {
        get => (DateTime)GetValue(MaximumDateProperty);
        set => SetValue(MaximumDateProperty, value);
    }
    
    public DateTime SelectedDate
    {
        get => (DateTime)GetValue(SelectedDateProperty);
        set => SetValue(SelectedDateProperty, value);
    }
    
    public string DateFormat
    {
        get => (string)GetValue(DateFormatProperty);
        set => SetValue(DateFormatProperty, value);
    }

    /// <summary>
    /// The handler is attached here and again on Loaded, after Unloaded has detached it.
    /// </summary>
    public CustomDatePickerView()
    {
        InitializeComponent();
        datePicker.PropertyChanged += DatePicker_PropertyChanged;
        Loaded += (s, e) =>
        {
            // Removing first keeps the handler from being attached twice on the first Loaded,
            // since the constructor already attached it; removing a handler that is not attached
            // does nothing.
            datePicker.PropertyChanged -= DatePicker_PropertyChanged;
            datePicker.PropertyChanged += DatePicker_PropertyChanged;
        };
    }
    
    /// <summary>
    /// Detaches the handler from the inner picker when the view leaves the visual tree; Loaded
    /// attaches it again.
    /// </summary>
    private void ContentView_Unloaded(object sender, EventArgs e)
    {
        datePicker.PropertyChanged -= DatePicker_PropertyChanged;
    }

    void DatePicker_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only the inner picker's Date property is mirrored; its other property changes are
        // ignored here.
        if (e.PropertyName == DatePicker.DateProperty.PropertyName)
        {
            // A null Date on the inner picker leaves SelectedDate at its current value rather than
            // clearing it.
            SelectedDate = datePicker.Date ?? SelectedDate;
        }
    }

    /// <summary>
    /// SelectedDate is assigned first, so SelectedDateChangedCommand gets the newly selected date.
    /// </summary>
    void datePicker_DateSelected(object? sender, DateChangedEventArgs e)
    {
        // As in DatePicker_PropertyChanged, a null NewDate keeps the current SelectedDate.
        SelectedDate = e.NewDate ?? SelectedDate;
        // The command's CanExecute is not checked before Execute; a null command is skipped.
        SelectedDateChangedCommand?.Execute(SelectedDate);
    }

    static void OnSelectedDateChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var pickerView = (CustomDatePickerView)bindable;
        // Setting the inner Date raises PropertyChanged, and DatePicker_PropertyChanged writes the
        // same value back to SelectedDate; because the value is equal, the bindable property
        // raises no further change, so the round trip stops there.
        pickerView.datePicker.Date = (DateTime)newValue;
    }
    
    static void OnMinimumDateChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var pickerView = (CustomDatePickerView)bindable;
        // newValue is unboxed directly, so the property must hold a DateTime.
        pickerView.datePicker.MinimumDate = (DateTime)newValue;
    }
    
    static void OnMaximumDateChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var pickerView = (CustomDatePickerView)bindable;
        pickerView.datePicker.MaximumDate = (DateTime)newValue;
    }

    /// <summary>
    /// Passes giveFocus straight to the inner picker's RequestFocusChange delegate and returns
    /// nothing.
    /// </summary>
    public void RequestFocusChange(bool giveFocus)
    {
        datePicker.RequestFocusChange.Invoke(giveFocus);
    }

    /// <summary>
    /// The CommunityToolkit.Mvvm source generator adds a PickerIconTappedCommand property that runs
    /// this method.
    /// </summary>
    [RelayCommand]
    private void PickerIconTapped()
    {
        // Always passes true, so this method only requests focus for the inner picker and never
        // releases it.
        datePicker?.RequestFocusChange.Invoke(true);
    }
}
