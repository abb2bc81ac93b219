using System.Collections;
using System.Collections.Specialized;
using PanCardView.Extensions;
using OBDATEC.Mobile.CX.Maui.Controls;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public partial class CustomTabView : ContentView
{
    public CustomTabView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Returns null when the bindable is not a CustomTabView, so the property callbacks that call
    /// through it assume they are only attached to this type.
    /// </summary>
    static CustomTabView GetCustomTabView(BindableObject bindableObject) => bindableObject as CustomTabView;

    public static readonly BindableProperty ItemsSourceProperty =
       BindableProperty.Create("ItemsSource", typeof(IEnumerable), typeof(CustomTabView), null, propertyChanged: (bindable, oldValue, newValue) => GetCustomTabView(bindable).ResetItemsSource(oldValue as IEnumerable), defaultBindingMode: BindingMode.OneWay);

    /// <summary>
    /// Gets or sets tab items.
    /// </summary>
    public IEnumerable ItemsSource
    {
        get => GetValue(ItemsSourceProperty) as IEnumerable;
        set => SetValue(ItemsSourceProperty, value);
    }

    public static readonly BindableProperty ItemsCountProperty =
        BindableProperty.Create("ItemsCount", typeof(int), typeof(CustomTabView), -1, BindingMode.OneWay);
    public int ItemsCount
    {
        get => (int)GetValue(ItemsCountProperty);
        set => SetValue(ItemsCountProperty, value);
    }

    public static readonly BindableProperty ItemTemplateProperty =
         BindableProperty.Create("ItemTemplate", typeof(DataTemplate), typeof(CustomTabView), null, propertyChanged: (bindable, oldValue, newValue) =>
         {
         }, defaultBindingMode: BindingMode.OneWay);
    /// <summary>
    /// Gets and sets a DataTemplate used for displaying each item.
    /// </summary>
    public DataTemplate ItemTemplate
    {
        get => GetValue(ItemTemplateProperty) as DataTemplate;
        set => SetValue(ItemTemplateProperty, value);
    }

    public static readonly BindableProperty SelectedIndexProperty =
        BindableProperty.Create("SelectedIndex", typeof(int), typeof(PanCardView.Controls.TabsControl), 0, BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) =>
        {
        });
    /// <summary>
    /// Gets or sets current selected index.
    /// </summary>
    public int SelectedIndex
    {
        get => (int)GetValue(SelectedIndexProperty);
        set => SetValue(SelectedIndexProperty, value);
    }

    /// <summary>
    /// Moves the change subscription from the old collection to the new one and then rebuilds once,
    /// so a newly assigned list is laid out even if it never raises CollectionChanged.
    /// </summary>
    void ResetItemsSource(IEnumerable oldCollection)
    {
        if (oldCollection is INotifyCollectionChanged oldObservableCollection)
        {
            oldObservableCollection.CollectionChanged -= OnObservableCollectionChanged;
        }

        if (ItemsSource is INotifyCollectionChanged observableCollection)
        {
            observableCollection.CollectionChanged += OnObservableCollectionChanged;
        }

        // A synthetic Reset with a null sender stands in for the first change of the new source.
        OnObservableCollectionChanged(null, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }

    void ResetItemsLayout()
    {
        // Nothing is built while the control is detached; the next collection change after it
        // gains a parent triggers the layout.
        if (this.Parent is null)
        {
            return;
        }

        try
        {
            // Every early return below still passes through the finally block, so each BatchBegin
            // is paired with a BatchCommit.
            this.BatchBegin();
            itemsLayout.Children.Clear();

            if (ItemsSource == null)
            {
                return;
            }

            // ItemsCount is set before the loop, so it counts every item even when the loop stops
            // early.
            ItemsCount = ItemsSource.Count();
            foreach (var item in ItemsSource)
            {
                // The template view is preferred; an item that is itself a View is used directly
                // only when no template produces one.
                var view = ItemTemplate?.SelectTemplate(item)?.CreateView() ?? item as View;

                // The first item that yields no view ends the whole pass, leaving later items
                // out of the tabs.
                if (view is null)
                    return;

                // A view built from a template gets its item as BindingContext; an item used as
                // its own view keeps its existing context.
                if (!object.Equals(view, item))
                {
                    view.BindingContext = item;
                }

                // Clearing first keeps repeated rebuilds from stacking several tap handlers on the
                // same view.
                view.GestureRecognizers.Clear();
                view.GestureRecognizers.Add(new TapGestureRecognizer
                {
                    CommandParameter = item,
                    Command = new Command((p) =>
                    {
                        // The caller's binding is left in place; the TwoWay default mode pushes the
                        // tapped index to the bound source.
                        // FindIndex looks the tapped item up in the current ItemsSource, so the
                        // reported index follows the list as it is at tap time.
                        SelectedIndex = ItemsSource.FindIndex(p);
                    }),
                });
                itemsLayout.Children.Add(view);
            }
        }
        finally
        {
            this.BatchCommit();
        }
    }

    void OnObservableCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        ResetItemsLayout();
    }
}
