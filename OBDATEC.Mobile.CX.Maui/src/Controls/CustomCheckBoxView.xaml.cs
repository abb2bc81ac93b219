/*
 * A checkbox control whose tap flips the two-way bound IsChecked value and then passes the new
 * state to an optional external command. Scaling works by capturing the XAML-given sizes and
 * positions of parentLayout, borderBox and checkIcon once in the constructor. Whenever
 * CheckBoxScaleFactor changes, those sizes are multiplied by it and the positions are kept.
 */
using System.Windows.Input;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public partial class CustomCheckBoxView : ContentView
{
    /// <summary>
    /// TwoWay by default, so a tap-driven toggle flows back to the bound source without extra
    /// binding setup.
    /// </summary>
    public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(CustomCheckBoxView), defaultBindingMode: BindingMode.TwoWay);

    public static readonly BindableProperty CheckBoxTapCommandProperty = BindableProperty.Create(nameof(CheckBoxTapCommand), typeof(ICommand), typeof(CustomCheckBoxView));

    /// <summary>
    /// The default of 1 leaves the XAML sizes as they are, and the changed callback does not run
    /// until a different value is set.
    /// </summary>
    public static readonly BindableProperty CheckBoxScaleFactorProperty = BindableProperty.Create(nameof(CheckBoxScaleFactor),
        typeof(double), typeof(CustomCheckBoxView), 1d, propertyChanged: OnScaleFactorChanged);

    
    public bool IsChecked
    {
        get => (bool)GetValue(IsCheckedProperty);
        set => SetValue(IsCheckedProperty, value);
    }

    public double CheckBoxScaleFactor
    {
        get => (double)GetValue(CheckBoxScaleFactorProperty);
        set => SetValue(CheckBoxScaleFactorProperty, value);
    }

    public ICommand CheckBoxTapCommand
    {
        get => (ICommand)GetValue(CheckBoxTapCommandProperty);
        set => SetValue(CheckBoxTapCommandProperty, value);
    }

    /// <summary>
    /// The tap handler exposed for binding; the constructor points it at OnCheckBoxTapped.
    /// </summary>
    public ICommand CheckBoxTapCommandInternal { get; protected set; }

    /// <summary>
    /// Baseline values read once from the XAML layout; scaling always multiplies these rather than
    /// the current sizes, so repeated factor changes do not compound.
    /// </summary>
    private double defaultParentLayoutHeight;
    private double defaultParentLayoutWidth;
    private double defaultBorderBoxHeight;
    private double defaultBorderBoxWidth;
    private double defaultCheckIconHeight;
    private double defaultCheckIconWidth;
    
    private double defaultBorderBoxXPos;
    private double defaultBorderBoxYPos;
    private double defaultCheckIconXPos;
    private double defaultCheckIconYPos;
    public CustomCheckBoxView()
    {
        CheckBoxTapCommandInternal = new Command(OnCheckBoxTapped);

        InitializeComponent();
        // Must follow InitializeComponent, because the named elements and their XAML bounds only
        // exist after it runs.
        ReadDefaultSizeValues();
    }

    private void OnCheckBoxTapped()
    {
        // Toggling first means the command receives the new state, e.g. tapping an unchecked box
        // passes true.
        IsChecked = !IsChecked;
        CheckBoxTapCommand?.Execute(IsChecked);
    }

    private void ScaleCheckBox()
    {
        // For example, a baseline height of 20 with a factor of 1.5 requests 30.
        parentLayout.HeightRequest = defaultParentLayoutHeight * CheckBoxScaleFactor;
            parentLayout.WidthRequest = defaultParentLayoutWidth * CheckBoxScaleFactor;
            // X and Y stay at their baseline, so the box grows from its original corner.
            var borderBoxBounds = new Rect(defaultBorderBoxXPos,
                defaultBorderBoxYPos,
                defaultBorderBoxWidth * CheckBoxScaleFactor,
                defaultBorderBoxHeight * CheckBoxScaleFactor);
            
            parentLayout.SetLayoutBounds(borderBox, borderBoxBounds);

            var checkIconBounds = new Rect(defaultCheckIconXPos,
                defaultCheckIconYPos,
                defaultCheckIconWidth * CheckBoxScaleFactor,
                defaultCheckIconHeight * CheckBoxScaleFactor);
            
            parentLayout.SetLayoutBounds(checkIcon, checkIconBounds);
    }

    private static void OnScaleFactorChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is CustomCheckBoxView view)
        {
            view.ScaleCheckBox();
        }
    }

    private void ReadDefaultSizeValues()
    {
        defaultParentLayoutHeight = this.parentLayout.HeightRequest;
        defaultParentLayoutWidth = this.parentLayout.WidthRequest;
        
        var borderBoxBounds = parentLayout.GetLayoutBounds(borderBox);
        defaultBorderBoxHeight = borderBoxBounds.Height;
        defaultBorderBoxWidth = borderBoxBounds.Width;
        defaultBorderBoxXPos = borderBoxBounds.X;
        defaultBorderBoxYPos = borderBoxBounds.Y;

        var checkIconBouinds = parentLayout.GetLayoutBounds(checkIcon);
        defaultCheckIconHeight = checkIconBouinds.Height;
        defaultCheckIconWidth = checkIconBouinds.Width;
        defaultCheckIconXPos = checkIconBouinds.X;
        defaultCheckIconYPos = checkIconBouinds.Y;
    }
}
