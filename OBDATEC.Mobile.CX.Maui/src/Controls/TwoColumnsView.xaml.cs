/*
 * A bindable view that lays out ItemsSource in a two-column grid, inflating ItemTemplate once per
 * item. Setting either ItemsSource or ItemTemplate clears the grid and rebuilds every cell. A tap
 * records its item in SelectedItem, then runs ItemTappedCommand with ItemTappedCommandParameter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace OBDATEC.Mobile.CX.Maui.Controls;
public partial class TwoColumnsView : ContentView
{


    public TwoColumnsView()
    {
        InitializeComponent();
    }
 
    public IEnumerable<object> ItemsSource
    {
        get { return (IEnumerable<object>)GetValue(ItemsSourceProperty); }
        set { SetValue(ItemsSourceProperty, value); }
    }
 
    /// <summary>
    /// Only reassigning the property triggers a rebuild; items added to or removed from the same
    /// collection instance are not picked up.
    /// </summary>
    public static readonly BindableProperty ItemsSourceProperty =
        BindableProperty.Create("ItemsSource", typeof(IEnumerable<object>), typeof(TwoColumnsView), default(IEnumerable<object>), propertyChanged: OnItemsSourceChanged);
 
    private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
    {
        TwoColumnsView customControl = (TwoColumnsView)bindable;
        customControl.CreateGrid();
    }
 
    public DataTemplate ItemTemplate
    {
        get { return (DataTemplate)GetValue(ItemTemplateProperty); }
        set { SetValue(ItemTemplateProperty, value); }
    }
 
    /// <summary>
    /// Shares OnItemsSourceChanged with ItemsSource, so whichever of the two is set last completes
    /// the layout.
    /// </summary>
    public static readonly BindableProperty ItemTemplateProperty =
        BindableProperty.Create("ItemTemplate", typeof(DataTemplate), typeof(TwoColumnsView), propertyChanged: OnItemsSourceChanged);
 
    public ICommand ItemTappedCommand
    {
        get { return (ICommand)GetValue(ItemTappedCommandProperty); }
        set { SetValue(ItemTappedCommandProperty, value); }
    }
 
    /// <summary>
    /// Read when a tap happens, not when the grid is built, so replacing the command later affects
    /// existing cells.
    /// </summary>
    public static readonly BindableProperty ItemTappedCommandProperty =
        BindableProperty.Create("ItemTappedCommand", typeof(ICommand), typeof(TwoColumnsView));
 
    public object ItemTappedCommandParameter
    {
        get { return GetValue(ItemTappedCommandParameterProperty); }
        set { SetValue(ItemTappedCommandParameterProperty, value); }
    }
 
    public static readonly BindableProperty ItemTappedCommandParameterProperty =
        BindableProperty.Create("ItemTappedCommandParameter", typeof(object), typeof(TwoColumnsView));
 
    /// <summary>
    /// Written by the tap handler; no propertyChanged callback, so setting it from outside does not
    /// highlight or re-render anything.
    /// </summary>
    public object SelectedItem
    {
        get { return GetValue(SelectedItemProperty); }
        set { SetValue(SelectedItemProperty, value); }
    }

    public static readonly BindableProperty SelectedItemProperty =
        BindableProperty.Create("SelectedItem", typeof(object), typeof(TwoColumnsView));

    private void CreateGrid()
    {
        var numColumns = 2;
 
        // Clearing runs before the null check, so a null source or template leaves an empty grid.
        MainGrid.Clear();
 
        if (ItemsSource == null || ItemTemplate == null)
        {
            return;
        }
 
        // Ceiling division: 5 items give (5 + 1) / 2 = 3 rows, and 4 items give 2.
        int numberOfRows = (ItemsSource.Count() + numColumns - 1) / numColumns;
 
        ConfigureGrid(numberOfRows, numColumns);
 
        int i = 0;
 
        foreach (var item in ItemsSource)
        {
            // Fills row by row: index 3 maps to row 1, column 1.
            var row = i / numColumns;
            var column = i % numColumns;
            var itemTemplateView = (View)ItemTemplate.CreateContent();
            itemTemplateView.BindingContext = item;
            // Each cell gets its own tap recognizer that captures its item for SelectedItem.
            itemTemplateView.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    SelectedItem = item;
                    // The command receives ItemTappedCommandParameter, not the tapped item, so
                    // handlers must read SelectedItem to learn which item was tapped.
                    if (ItemTappedCommand != null && ItemTappedCommand.CanExecute(ItemTappedCommandParameter))
                    {
                        ItemTappedCommand.Execute(ItemTappedCommandParameter);
                    }
                })
            });

            // Grid.Add takes column before row, which is why column comes first.
            MainGrid.Add(itemTemplateView, column, row);
            i++;
        }
 
    }
 
    private void ConfigureGrid(int numberOfRows, int numberOfColumns, double rowSpacing = 13, double colSpacing = 13)
    {
        // Definitions are rebuilt only when the count changes; otherwise the existing rows are
        // reused.
        if (MainGrid.RowDefinitions.Count != numberOfRows)
        {
            MainGrid.RowDefinitions.Clear();
            for (int i = 0; i < numberOfRows; i++)
            {
                MainGrid.RowDefinitions.Add(new RowDefinition());
            }
        }
 
        if (MainGrid.ColumnDefinitions.Count != numberOfColumns)
        {
            MainGrid.ColumnDefinitions.Clear();
            for (int y = 0; y < numberOfColumns; y++)
            {
                // Star widths split the available width equally between the two columns.
                MainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            }
        }
 
 
        // Spacing is reapplied on every build, defaulting to 13 for both axes.
        MainGrid.RowSpacing = rowSpacing;
        MainGrid.ColumnSpacing = colSpacing;
 
    }
 
}
