// Stand-in for CommunityToolkit.Maui's Expander: shows its Header, and its Content below (Down) or above (Up) it while IsExpanded; a tap on the header toggles it and runs Command.
using System.Windows.Input;
using CommunityToolkit.Maui.Core;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Views;

/// <summary>
/// A tap here changes IsExpanded and runs Command but raises no ExpandedChanged event, which the
/// toolkit's Expander raises whenever it expands or collapses.
/// </summary>
[ContentProperty(nameof(Content))]
public class Expander : ContentView
{
    public static readonly BindableProperty HeaderProperty =
        BindableProperty.Create(nameof(Header), typeof(View), typeof(Expander), propertyChanged: Relayout);

    public static new readonly BindableProperty ContentProperty =
        BindableProperty.Create(nameof(Content), typeof(View), typeof(Expander), propertyChanged: Relayout);

    public static readonly BindableProperty IsExpandedProperty =
        BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(Expander), false, BindingMode.TwoWay, propertyChanged: Relayout);

    public static readonly BindableProperty DirectionProperty =
        BindableProperty.Create(nameof(Direction), typeof(ExpandDirection), typeof(Expander), ExpandDirection.Down, propertyChanged: Relayout);

    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(Expander));

    public static readonly BindableProperty CommandParameterProperty =
        BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(Expander));

    readonly VerticalStackLayout layout = new();
    readonly TapGestureRecognizer headerTap = new();

    public Expander()
    {
        headerTap.Tapped += (_, _) =>
        {
            IsExpanded = !IsExpanded;
            if (Command?.CanExecute(CommandParameter) == true)
                Command.Execute(CommandParameter);
        };
        base.Content = layout;
    }

    public View Header
    {
        get => (View)GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }

    public new View Content
    {
        get => (View)GetValue(ContentProperty);
        set => SetValue(ContentProperty, value);
    }

    public bool IsExpanded
    {
        get => (bool)GetValue(IsExpandedProperty);
        set => SetValue(IsExpandedProperty, value);
    }

    public ExpandDirection Direction
    {
        get => (ExpandDirection)GetValue(DirectionProperty);
        set => SetValue(DirectionProperty, value);
    }

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public object CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }

    static void Relayout(BindableObject bindable, object oldValue, object newValue)
    {
        var expander = (Expander)bindable;
        if (oldValue is View oldView)
            oldView.GestureRecognizers.Remove(expander.headerTap);
        expander.Relayout();
    }

    void Relayout()
    {
        layout.Children.Clear();
        if (Header is { } header)
        {
            if (!header.GestureRecognizers.Contains(headerTap))
                header.GestureRecognizers.Add(headerTap);
            layout.Children.Add(header);
        }

        if (IsExpanded && Content is { } content)
            layout.Children.Insert(Direction == ExpandDirection.Up ? 0 : layout.Children.Count, content);
    }
}
