/*
 * Draws a progress-style slider: a pointer that animates along the view's width to the bound
 * integer value, a filled bar behind it, an optional number on the pointer, and grids of interval
 * labels and tick marks built from SliderIntervals. Changes to the value, the maximum or the
 * display flag refresh the pointer text, and value changes and size allocation also move the
 * pointer. Widths can still be zero or NaN when these routines run. In that case each
 * width-dependent routine adds one flag-guarded PropertyChanged listener, which removes itself and
 * retries once a usable Width arrives.
 */
using System.ComponentModel;
using OBDATEC.Mobile.CX.Maui.Extensions;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public partial class SliderView : ContentView
{
    /// <summary>
    /// Two-way binding; each change refreshes the pointer text and then recomputes the pointer
    /// position.
    /// </summary>
    public static readonly BindableProperty SliderValueProperty =
        BindableProperty.Create(
            propertyName: nameof(SliderValue),
            returnType: typeof(int),
            declaringType: typeof(SliderView),
            null,
            BindingMode.TwoWay,
            propertyChanged: SliderValuePropertyChanged);

    private static void SliderValuePropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var sliderView = (SliderView)bindable;
        sliderView.UpdatePointerText();
        sliderView.CalculatePointerPosition();
    }

    public int SliderValue
    {
        get => (int)GetValue(SliderValueProperty);
        set => SetValue(SliderValueProperty, value);
    }

    public static readonly BindableProperty SliderIntervalsProperty =
        BindableProperty.Create(
            propertyName: nameof(SliderIntervals),
            returnType: typeof(List<string>),
            declaringType: typeof(SliderView));

    public List<string> SliderIntervals
    {
        get => (List<string>)GetValue(SliderIntervalsProperty);
        set => SetValue(SliderIntervalsProperty, value);
    }

    /// <summary>
    /// Default of 1; this value is the divisor for the per-unit pointer step, and any value at or
    /// above it is shown as "N+".
    /// </summary>
    public static readonly BindableProperty MaximumAllowedSliderValueProperty =
        BindableProperty.Create(
            propertyName: nameof(MaximumAllowedSliderValue),
            returnType: typeof(int),
            declaringType: typeof(SliderView),
            defaultValue: 1,
            propertyChanged: OnMaximumAllowedSliderValuePropertyChanged);
    
    public int MaximumAllowedSliderValue
    {
        get => (int)GetValue(MaximumAllowedSliderValueProperty);
        set => SetValue(MaximumAllowedSliderValueProperty, value);
    }

    public static readonly BindableProperty ShouldPointerDisplayNumberProperty =
        BindableProperty.Create(
            propertyName: nameof(ShouldPointerDisplayNumber),
            returnType: typeof(bool),
            declaringType: typeof(SliderView),
            propertyChanged: OnShouldPointerDisplayNumberPropertyChanged);

    public bool ShouldPointerDisplayNumber
    {
        get => (bool)GetValue(ShouldPointerDisplayNumberProperty);
        set => SetValue(ShouldPointerDisplayNumberProperty, value);
    }
    
    /// <summary>
    /// Each flag records whether a deferred Width listener is attached to this view, the pointer,
    /// the number grid or the tick grid. This stops repeated calls before layout from adding
    /// duplicate handlers, and each flag is cleared when its handler detaches.
    /// </summary>
    private bool didSliderViewSubscribePropertyChanged;
    private bool didPointerSubscribePropertyChanged;
    private bool didNumberContainerSubscribePropertyChanged;
    private bool didTickContainerSubscribePropertyChanged;
    /// <summary>
    /// Horizontal distance the pointer moves per unit of SliderValue.
    /// </summary>
    private double pointerIncrementAmount;

    public SliderView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Example with a maximum of 5: a value of 7 shows "5+" and a value of 3 shows "3". When the
    /// flag is off the label keeps whatever text it had.
    /// </summary>
    private void UpdatePointerText()
    {
        if (!ShouldPointerDisplayNumber)
        {
            return;
        }

        lblReferralValue.Text = SliderValue >= MaximumAllowedSliderValue ?  $"{MaximumAllowedSliderValue}+" : SliderValue.ToString();
    }

    /// <summary>
    /// Needs both this view's width and the pointer's width. The view is checked first, and each
    /// missing width defers the work to a one-shot listener.
    /// </summary>
    private void CalculatePointerPosition()
    {
        if (!HasWidthBeenAllocated(Width))
        {
            if (!didSliderViewSubscribePropertyChanged)
            {
                PropertyChanged += SliderView_PropertyChanged;
                didSliderViewSubscribePropertyChanged = true;
            }
            return;
        }
        
        if (!HasWidthBeenAllocated(pointer.Width))
        {
            if (!didPointerSubscribePropertyChanged)
            {
                pointer.PropertyChanged += Pointer_PropertyChanged;
                didPointerSubscribePropertyChanged = true;
            }
            return;
        }

        // Example: a width of 300 and a maximum of 5 give 60 per unit, so a value of 3 gives a
        // translation of 180. Subtracting half the pointer width centres the pointer on 180, and
        // values above the maximum are clamped so the pointer stops at the right edge.
        pointerIncrementAmount = Width / MaximumAllowedSliderValue;
        var valueToUse = SliderValue > MaximumAllowedSliderValue ? MaximumAllowedSliderValue : SliderValue;
        var translationValue = pointerIncrementAmount * valueToUse;
        // The animation task is discarded, so it runs for 250 ms without being awaited and keeps
        // the current vertical translation.
        _ = pointer.TranslateTo(
            x: translationValue - (pointer.Width / 2),
            y: pointer.TranslationY,
            length: 250,
            easing: Easing.CubicInOut);
        
        // When the translation is below 1, such as for a value of 0, the bar keeps its previous
        // width request.
        referralProgress.WidthRequest = translationValue < 1 ? referralProgress.WidthRequest : translationValue;
    }

    /// <summary>
    /// Reacts only to a Width change that is positive and not NaN. It unsubscribes and clears the
    /// flag first, so the retry can subscribe again if the pointer is still unsized.
    /// </summary>
    private void SliderView_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == WidthProperty.PropertyName && HasWidthBeenAllocated(Width))
        {
            PropertyChanged -= SliderView_PropertyChanged;
            didSliderViewSubscribePropertyChanged = false;
            CalculatePointerPosition();
        }
    }

    /// <summary>
    /// Same one-shot pattern for the pointer; the retry recomputes the whole position, including
    /// the view-width check.
    /// </summary>
    private void Pointer_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == WidthProperty.PropertyName && HasWidthBeenAllocated(pointer.Width))
        {
            pointer.PropertyChanged -= Pointer_PropertyChanged;
            didPointerSubscribePropertyChanged = false;
            CalculatePointerPosition();
        }
    }
    
    /// <summary>
    /// One-shot listener that builds the interval labels once the number grid has a usable width.
    /// </summary>
    private void NumberIntervalContainer_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == WidthProperty.PropertyName 
            && HasWidthBeenAllocated(numberIntervalContainer.Width))
        {
            numberIntervalContainer.PropertyChanged -= NumberIntervalContainer_PropertyChanged;
            didNumberContainerSubscribePropertyChanged = false;
            InsertProgressBarIntervals();
        }
    }
    
    /// <summary>
    /// One-shot listener that builds the tick marks once the tick grid has a usable width.
    /// </summary>
    private void ProgressBarTickContainer_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == WidthProperty.PropertyName 
            && HasWidthBeenAllocated(progressBarTickContainer.Width))
        {
            progressBarTickContainer.PropertyChanged -= ProgressBarTickContainer_PropertyChanged;
            didTickContainerSubscribePropertyChanged = false;
            InsertProgressBarTicks();
        }
    }
    
    /// <summary>
    /// Every layout pass runs all three routines. The column-count checks in the two builders keep
    /// them from adding duplicate columns.
    /// </summary>
    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        CalculatePointerPosition();
        InsertProgressBarIntervals();
        InsertProgressBarTicks();
    }

    /// <summary>
    /// n intervals give n-1 star columns. For example, 4 intervals give 3 columns and 2 one-pixel
    /// dividers, at the right edges of columns 0 and 1, with no divider in the last column.
    /// </summary>
    private void InsertProgressBarTicks()
    {
        if (SliderIntervals == null || SliderIntervals?.Count < 2)
        {
            return;
        }

        if (!HasWidthBeenAllocated(progressBarTickContainer.Width))
        {
            if (!didTickContainerSubscribePropertyChanged)
            {
                progressBarTickContainer.PropertyChanged += ProgressBarTickContainer_PropertyChanged;
                didTickContainerSubscribePropertyChanged = true;
            }
            
            return;
        }
        
        // The grid is already populated, so the ticks are built once and are not rebuilt if
        // SliderIntervals changes later.
        if (progressBarTickContainer?.ColumnDefinitions?.Count > 0)
        {
            return;
        }
        
        
        for (var column = 0; column < SliderIntervals.Count - 1; column++)
        {
            progressBarTickContainer?.ColumnDefinitions?.Add(new ColumnDefinition(GridLength.Star));
            if (column != SliderIntervals.Count - 2)
            {
                progressBarTickContainer.Add(new BoxView()
                {
                    WidthRequest = 1,
                    VerticalOptions = LayoutOptions.Fill,
                    HorizontalOptions = LayoutOptions.End,
                    Color = this.GetResource<Color>("BrownBeefColor")
                }, column, 0);
            }
        }
    }

    /// <summary>
    /// Each column holds an end-aligned label for its right boundary, and column 0 also holds a
    /// start-aligned label for the first entry. For example, ["0","5","10"] gives 2 columns: column
    /// 0 shows "0" on the left and "5" on the right, and column 1 shows "10" on the right.
    /// </summary>
    private void InsertProgressBarIntervals()
    {
        if (SliderIntervals == null || SliderIntervals?.Count < 2)
        {
            return;
        }

        if (!HasWidthBeenAllocated(numberIntervalContainer.Width))
        {
            if (!didNumberContainerSubscribePropertyChanged)
            {
                numberIntervalContainer.PropertyChanged += NumberIntervalContainer_PropertyChanged;
                didNumberContainerSubscribePropertyChanged = true;
            }

            return;
        }
        
        // Labels are built only once for the same reason as the ticks.
        if (numberIntervalContainer?.ColumnDefinitions?.Count > 0)
        {
            return;
        }
        
        for (var column = 0; column < SliderIntervals.Count - 1; column++)
        {
            var isFirstPosition = column == 0;
            numberIntervalContainer?.ColumnDefinitions?.Add(new ColumnDefinition(GridLength.Star));
            if (isFirstPosition)
            {
                numberIntervalContainer.Add(new Label
                {
                    Style = this.GetResource<Style>("P3"),
                    HorizontalTextAlignment = TextAlignment.Start,
                    HorizontalOptions = LayoutOptions.Start,
                    Text = SliderIntervals[column]
                }, column, 0);
            }

            // The negative right margin of 3 per character pushes the boundary label past its
            // column edge. For example, "10" gets -6.
            numberIntervalContainer.Add(new Label
            {
                Style = this.GetResource<Style>("P3"),
                HorizontalTextAlignment = TextAlignment.End,
                Margin = new Thickness(
                    left: 0,
                    top: 0,
                    right: -3 * SliderIntervals[column + 1].Length,
                    bottom: 0),
                HorizontalOptions = LayoutOptions.End,
                Text = SliderIntervals[column + 1]
            }, column, 0);
        }
    }

    /// <summary>
    /// A change of maximum only refreshes the text; the pointer position is not recomputed here.
    /// </summary>
    private static void OnMaximumAllowedSliderValuePropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var sliderView = (SliderView)bindable;
        sliderView.UpdatePointerText();
    }

    private static void OnShouldPointerDisplayNumberPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var sliderView = (SliderView)bindable;
        sliderView.UpdatePointerText();
    }

    /// <summary>
    /// Zero, negative and NaN widths all count as not yet laid out.
    /// </summary>
    private bool HasWidthBeenAllocated(double width)
    {
        return width > 0 && !double.IsNaN(width);
    }
}
