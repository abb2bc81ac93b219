// Stand-in for PanCardView.CardsView: shows the item at SelectedIndex through ItemTemplate and raises ItemAppearing for it (no swipe or slide-show animation here).
using System.Collections;
using System.Collections.Specialized;
using Microsoft.Maui.Controls;
using PanCardView.EventArgs;

namespace PanCardView;

/// <summary>
/// Only the selected item gets a view here, whereas PanCardView also prepares the neighbouring
/// cards so they can be dragged in.
/// </summary>
public delegate void CardsViewItemAppearingHandler(CardsView view, ItemAppearingEventArgs args);

public class CardsView : ContentView
{
    public static readonly BindableProperty ItemsSourceProperty =
        BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CardsView), propertyChanged: OnItemsSourceChanged);

    public static readonly BindableProperty SelectedIndexProperty =
        BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(CardsView), 0, BindingMode.TwoWay, propertyChanged: Show);

    public static readonly BindableProperty ItemTemplateProperty =
        BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CardsView), propertyChanged: Show);

    public static readonly BindableProperty IsCyclicalProperty =
        BindableProperty.Create(nameof(IsCyclical), typeof(bool), typeof(CardsView), propertyChanged: Show);

    /// <summary>
    /// This property and IsRightToLeftFlowDirectionEnabled have no effect here because no pan
    /// gesture is handled. In PanCardView they control swiping.
    /// </summary>
    public static readonly BindableProperty IsPanSwipeEnabledProperty =
        BindableProperty.Create(nameof(IsPanSwipeEnabled), typeof(bool), typeof(CardsView), true);

    public static readonly BindableProperty IsRightToLeftFlowDirectionEnabledProperty =
        BindableProperty.Create(nameof(IsRightToLeftFlowDirectionEnabled), typeof(bool), typeof(CardsView));

    /// <summary>
    /// This value is only stored and no timer advances SelectedIndex, whereas in PanCardView a
    /// positive duration moves to the next card after that time.
    /// </summary>
    public static readonly BindableProperty SlideShowDurationProperty =
        BindableProperty.Create(nameof(SlideShowDuration), typeof(int), typeof(CardsView));

    public event CardsViewItemAppearingHandler ItemAppearing;

    public IEnumerable ItemsSource
    {
        get => (IEnumerable)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    public int SelectedIndex
    {
        get => (int)GetValue(SelectedIndexProperty);
        set => SetValue(SelectedIndexProperty, value);
    }

    public DataTemplate ItemTemplate
    {
        get => (DataTemplate)GetValue(ItemTemplateProperty);
        set => SetValue(ItemTemplateProperty, value);
    }

    public bool IsCyclical
    {
        get => (bool)GetValue(IsCyclicalProperty);
        set => SetValue(IsCyclicalProperty, value);
    }

    public bool IsPanSwipeEnabled
    {
        get => (bool)GetValue(IsPanSwipeEnabledProperty);
        set => SetValue(IsPanSwipeEnabledProperty, value);
    }

    public bool IsRightToLeftFlowDirectionEnabled
    {
        get => (bool)GetValue(IsRightToLeftFlowDirectionEnabledProperty);
        set => SetValue(IsRightToLeftFlowDirectionEnabledProperty, value);
    }

    public int SlideShowDuration
    {
        get => (int)GetValue(SlideShowDurationProperty);
        set => SetValue(SlideShowDurationProperty, value);
    }

    static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var view = (CardsView)bindable;
        if (oldValue is INotifyCollectionChanged oldItems)
            oldItems.CollectionChanged -= view.OnItemsChanged;
        if (newValue is INotifyCollectionChanged newItems)
            newItems.CollectionChanged += view.OnItemsChanged;
        view.Show();
    }

    void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e) => Show();

    static void Show(BindableObject bindable, object oldValue, object newValue) => ((CardsView)bindable).Show();

    void Show()
    {
        var items = ItemsSource?.Cast<object>().ToList();
        var index = SelectedIndex;
        if (items is { Count: > 0 } && IsCyclical)
            index = (index % items.Count + items.Count) % items.Count;
        if (items is null || index < 0 || index >= items.Count)
        {
            Content = null;
            return;
        }

        var item = items[index];
        var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
        var view = template?.CreateContent() as View ?? item as View;
        if (view is not null && !ReferenceEquals(view, item))
            view.BindingContext = item;
        Content = view;
        ItemAppearing?.Invoke(this, new ItemAppearingEventArgs(item));
    }
}
