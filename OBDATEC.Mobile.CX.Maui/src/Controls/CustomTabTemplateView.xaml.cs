/*
 * A tab strip control that holds a bound list of tab items and a command supplied by the host. A
 * tap reaches TabTapCommand, which updates each tab's selection flag and then passes the tapped
 * tab on to SelectedTabChangedCommand.
 */
using System.Windows.Input;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public partial class CustomTabTemplateView : ContentView
{
    public static readonly BindableProperty TabsProperty =
        BindableProperty.Create(nameof(Tabs), typeof(List<ITabViewItem>), typeof(CustomTabTemplateView));

    public static readonly BindableProperty SelectedTabChangedCommandProperty = BindableProperty.Create(
        nameof(SelectedTabChangedCommand), typeof(ICommand),
        typeof(CustomTabTemplateView));

    public CustomTabTemplateView()
    {
        InitializeComponent();
        // Created once here; the property raises no change notification, so reassigning it later
        // would not reach existing bindings.
        TabTapCommand = new Command<ITabViewItem>(OnTabNameTapped);
    }

    public ICommand TabTapCommand { get; protected set; }

    public List<ITabViewItem> Tabs
    {
        get => (List<ITabViewItem>)GetValue(TabsProperty);
        set => SetValue(TabsProperty, value);
    }

    public ICommand SelectedTabChangedCommand
    {
        get => (ICommand)GetValue(SelectedTabChangedCommandProperty);
        set => SetValue(SelectedTabChangedCommandProperty, value);
    }

    private void OnTabNameTapped(ITabViewItem selectedTab)
    {
        if (selectedTab == null)
            return;

        // Matching is by TabViewType rather than by reference, so any tabs sharing the tapped type
        // all become selected. Tabs must be set before a tap.
        Tabs.ForEach(x => { x.IsSelected = x.TabViewType == selectedTab.TabViewType; });

        // With no host command bound, only the selection flags change.
        SelectedTabChangedCommand?.Execute(selectedTab);
    }
}
