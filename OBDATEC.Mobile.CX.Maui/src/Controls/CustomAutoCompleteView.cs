/*
 * Extends a text entry with bindable settings for a suggestion list and passes events outward
 * rather than acting on them itself. Assigning ItemsSource moves the collection-change handler
 * from the old source to the new one and raises the CollectionChanged action, which fires again on
 * every later change of an observable source. OnTextChanged and OnItemSelected are public hooks
 * that outside code calls; they forward the text to SearchCommand, or store SelectedItem and then
 * run SelectionChangedCommand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Input;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public class CustomAutoCompleteView : Entry
{
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(propertyName: "ItemsSource",
        returnType: typeof(IEnumerable<object>),
        defaultBindingMode: BindingMode.OneWay,
        declaringType: typeof(CustomAutoCompleteView),
        defaultValue: null,
        propertyChanged: OnItemsSourceChanged);

    public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(propertyName: "ItemTemplate",
        returnType: typeof(DataTemplate),
        defaultBindingMode: BindingMode.OneWay,
        declaringType: typeof(CustomAutoCompleteView),
        defaultValue: null);

    public static readonly BindableProperty TextMemberPathProperty = BindableProperty.Create(propertyName: "TextMemberPath",
        returnType: typeof(string),
        defaultBindingMode: BindingMode.OneWay,
        declaringType: typeof(CustomAutoCompleteView),
        defaultValue: string.Empty);

    public static readonly BindableProperty ListBorderColorProperty = BindableProperty.Create(propertyName: "ListBorderColor",
        returnType: typeof(Color),
        defaultBindingMode: BindingMode.OneWay,
        declaringType: typeof(CustomAutoCompleteView),
        defaultValue: Colors.Transparent);

    public static readonly BindableProperty SearchCommandProperty = BindableProperty.Create(propertyName: "SearchCommand",
        returnType: typeof(ICommand),
        defaultBindingMode: BindingMode.OneWay,
        declaringType: typeof(CustomAutoCompleteView),
        defaultValue: null);

    public static readonly BindableProperty SelectionChangedCommandProperty = BindableProperty.Create(propertyName: "SelectionChangedCommand",
        returnType: typeof(ICommand),
        defaultBindingMode: BindingMode.OneWay,
        declaringType: typeof(CustomAutoCompleteView),
        defaultValue: null);

    /// <summary>
    /// Two-way, so storing the picked item in OnItemSelected pushes it back to the bound source
    /// before SelectionChangedCommand runs.
    /// </summary>
    public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(propertyName: "SelectedItem",
        returnType: typeof(object),
        defaultBindingMode: BindingMode.TwoWay,
        declaringType: typeof(CustomAutoCompleteView),
        defaultValue: null);

    public IEnumerable<object> ItemsSource
    {
        get { return (IEnumerable<object>)GetValue(ItemsSourceProperty); }
        set { SetValue(ItemsSourceProperty, value); }
    }

    /// <summary>
    /// Public multicast delegate field holding the listeners for source changes; it stays null
    /// until something assigns it, so raising it must be null-checked.
    /// </summary>
    public Action CollectionChanged;

    /// <summary>
    /// Runs after ItemsSource gets a new value. A source that does not raise collection events
    /// yields null from the as-casts: replacing an ObservableCollection with a List detaches from
    /// the old one, attaches nothing, yet still raises CollectionChanged once.
    /// </summary>
    private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (CustomAutoCompleteView)bindable;
        control.SubscribeToCollectionChanged(oldValue as INotifyCollectionChanged, 
            newValue as INotifyCollectionChanged);

        control.UpdateItemsSource();
    }

    /// <summary>
    /// Detaching first keeps a replaced collection from calling back into this control; either
    /// argument may be null.
    /// </summary>
    void SubscribeToCollectionChanged(INotifyCollectionChanged oldCollection, INotifyCollectionChanged newCollection)
    {
        // Unsubscribe from old collection changes
        if (oldCollection != null)
        {
            oldCollection.CollectionChanged -= OnCollectionChanged;
        }

        // Subscribe to new collection changes
        if (newCollection != null)
        {
            newCollection.CollectionChanged += OnCollectionChanged;
        }
    }

    /// <summary>
    /// Lets outside code detach from a collection, for example before dropping the control, since
    /// while attached the collection's event holds a reference to this control; a collection
    /// without change events is ignored.
    /// </summary>
    public void UnSubscribeToCollectionChanged(IEnumerable collection)
    {
        // Unsubscribe from old collection changes
        if (collection is INotifyCollectionChanged observableCollection)
        {
            observableCollection.CollectionChanged -= OnCollectionChanged;
        }

    }

    void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        UpdateItemsSource();
    }

    void UpdateItemsSource()
    {
        CollectionChanged?.Invoke();
    }

    public DataTemplate ItemTemplate
    {
        get { return (DataTemplate)GetValue(ItemTemplateProperty); }
        set { SetValue(ItemTemplateProperty, value); }
    }

    public string TextMemberPath
    {
        get { return (string)GetValue(TextMemberPathProperty); }
        set { SetValue(TextMemberPathProperty, value); }
    }

    public Color ListBorderColor
    {
        get { return (Color)GetValue(ListBorderColorProperty); }
        set { SetValue(ListBorderColorProperty, value); }
    }

    public ICommand SearchCommand
    {
        get { return (ICommand)GetValue(SearchCommandProperty); }
        set { SetValue(SearchCommandProperty, value); }
    }

    public ICommand SelectionChangedCommand
    {
        get { return (ICommand)GetValue(SelectionChangedCommandProperty); }
        set { SetValue(SelectionChangedCommandProperty, value); }
    }
    public object SelectedItem
    {
        get { return GetValue(SelectedItemProperty); }
        set { SetValue(SelectedItemProperty, value); }
    }

    /// <summary>
    /// Passes the raw text, possibly empty, as the command parameter and does not check CanExecute
    /// first.
    /// </summary>
    public void OnTextChanged(string text)
    {
        SearchCommand?.Execute(text);
    }

    public void OnItemSelected(object selectedItem)
    {
        SelectedItem = selectedItem;
        // The command gets null as its parameter, so it has to read the choice from SelectedItem.
        SelectionChangedCommand?.Execute(null);
    }
}
