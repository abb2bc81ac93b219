/*
 * A page indicator with previous and next arrows. Assigning ItemsSource subscribes to its
 * collection changes, and each change recounts the items into Count. A Count change makes
 * indicatorStackLayout add or trim its dots and refreshes the arrows. Position is bound two-way:
 * arrow taps step it, and the stack layout restyles dots and arrows when it changes. Cleanup
 * detaches the handlers the stack layout attached.
 */
using System.Collections;
using System.Collections.Specialized;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public partial class CustomIndicatorView : ContentView
{
    public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(int), typeof(CustomIndicatorView), 0, BindingMode.TwoWay);
    /// <summary>
    /// Swapping sources moves the CollectionChanged subscription from the old collection to the new
    /// one and then recounts.
    /// </summary>
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CustomIndicatorView), null, BindingMode.OneWay, null, (bindable, oldValue, newValue) => ((CustomIndicatorView)bindable).ResetItemsSource((IEnumerable)oldValue));
    /// <summary>
    /// The previous count is handed on, so the layout only adds or removes the difference.
    /// </summary>
    public static readonly BindableProperty CountProperty = BindableProperty.Create(nameof(Count), typeof(int), typeof(CustomIndicatorView), 0, BindingMode.OneWay, null, (bindable, oldValue, newValue) => ((CustomIndicatorView)bindable).PopulateIndicatorStackLayout((int)oldValue));

    public int Position
    {
        get => (int)GetValue(PositionProperty);
        set => SetValue(PositionProperty, value);
    }

    public IEnumerable ItemsSource
    {
        get => (IEnumerable)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }
    public int Count
    {
        get => (int)GetValue(CountProperty);
        set => SetValue(CountProperty, value);
    }

    public const string selected_indicator = "ic_indicator_selected.png";
    public const string unselected_indicator = "ic_indicator_unselected.png";
    public const string previous_orange = "ic_indicator_left_orange.png";
    public const string previous_gray = "ic_indicator_left_disable.png";
    public const string next_orange = "ic_indicator_right_orange.png";
    public const string next_gray = "ic_indicator_right_disable.png";

    public CustomIndicatorView()
    {
        InitializeComponent();
    }

    private void ResetItemsSource(IEnumerable oldItemsSource)
    {
        if (oldItemsSource is INotifyCollectionChanged oldObservableCollection)
        {
            oldObservableCollection.CollectionChanged -= OnCollectionChanged;
        }
        if (ItemsSource is INotifyCollectionChanged newObservableCollection)
        {
            newObservableCollection.CollectionChanged += OnCollectionChanged;
        }
        // Assigning a new source raises no CollectionChanged, so a Reset is simulated to recount
        // at once. A null source gives Count 0.
        OnCollectionChanged(ItemsSource, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }

    private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // ICollection reports its size directly; any other sequence is walked to the end, so a
        // lazy three-item sequence yields 3.
        if (sender is ICollection collection)
        {
            Count = collection.Count;
        }
        else
        {
            int count = 0;
            // A sender that is not enumerable leaves the enumerator null, and the count stays 0.
            var enumerator = (sender as IEnumerable)?.GetEnumerator();
            while (enumerator != null && enumerator.MoveNext())
            {
                count++;
            }
            Count = count;
        }
    }

    private void PopulateIndicatorStackLayout(int oldCount)
    {
        indicatorStackLayout.PopulatIndicators(this, oldCount);
        SetDirectionButtonImages();
    }

    public void SetDirectionButtonImages()
    {
        // Arrows are orange while a move is possible. For example, Position 4 with Count 5 gives
        // an orange previous arrow and a gray next arrow.
        imgPrevious.Source = (Position != 0) ? previous_orange : previous_gray;
        imgNext.Source = (Position + 1 != Count) ? next_orange : next_gray;
    }

    public void Cleanup()
    {
        indicatorStackLayout.Remove();
    }

    private void PreviousButton_Tapped(object sender, TappedEventArgs e)
    {
        // Keeps Position at 0 or above. The arrow stays disabled while the two-way update and its
        // PropertyChanged handlers run, and finally re-enables it even if they throw.
        if(Position > 0)
        {
            imgPrevious.IsEnabled = false;
            try
            {
                Position--;
            }
            finally
            {
                imgPrevious.IsEnabled = true;
            }
        }
    }

    private void NextButton_Tapped(object sender, TappedEventArgs e)
    {
        // Keeps Position at Count - 1 or below; with Count 5, a tap at 4 does nothing.
        if(Position + 1 < Count)
        {
            imgNext.IsEnabled = false;
            try
            {
                Position++;
            }
            finally
            {
                imgNext.IsEnabled = true;
            }
        }
    }
}
