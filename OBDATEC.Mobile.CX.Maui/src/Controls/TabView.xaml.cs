/*
 * Pairs a tab list with a PanCardView carousel. Tapping a tab runs TabTapCommand, which moves the
 * carousel to that tab's position. When the carousel shows an item, the appearing handler marks
 * only that tab as selected and passes it to SelectedTabChangedCommand. Tabs must be set before
 * either path runs, because both read it without a null check.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using PanCardView;
using PanCardView.EventArgs;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public partial class TabView : ContentView
{
    public static readonly BindableProperty TabsProperty =
        BindableProperty.Create(nameof(Tabs), typeof(List<ITabViewItem>), typeof(TabView), null, BindingMode.OneWay);
    
    public static readonly BindableProperty TabDataTemplateSelectorProperty =
        BindableProperty.Create(nameof(TabDataTemplateSelector), typeof(DataTemplateSelector), typeof(TabView), null, BindingMode.OneWay);
    
    public static readonly BindableProperty SelectedTabChangedCommandProperty =
        BindableProperty.Create(nameof(SelectedTabChangedCommand), typeof(ICommand), typeof(TabView), null, BindingMode.OneWay);

    public List<ITabViewItem> Tabs
    {
        get => (List<ITabViewItem>)GetValue(TabsProperty);
        set => SetValue(TabsProperty, value);
    }
    
    public DataTemplateSelector TabDataTemplateSelector
    {
        get => (DataTemplateSelector)GetValue(TabDataTemplateSelectorProperty);
        set => SetValue(TabDataTemplateSelectorProperty, value);
    }
    
    public ICommand SelectedTabChangedCommand
    {
        get => (ICommand)GetValue(SelectedTabChangedCommandProperty);
        set => SetValue(SelectedTabChangedCommandProperty, value);
    }

    public ICommand TabTapCommand { get; protected set; }
    
    public TabView()
    {
        InitializeComponent();
        this.TabTapCommand = new Command<ITabViewItem>(OnTabNameTapped);
    }

    private void OnTabNameTapped(ITabViewItem selectedTab)
    {
        // The position comes from IndexOf on the list, so a tab that is not in Tabs gives -1, and
        // -1 is assigned to SelectedIndex unchanged.
        this.carousel.SelectedIndex = this.Tabs.IndexOf(selectedTab);
    }

    private void carousel_ItemAppearing(CardsView view, ItemAppearingEventArgs args)
    {
        if (args?.Item == null)
        {
            return;
        }
        
        // Clearing every flag first leaves a single selected tab. First throws if the shown item
        // is not in Tabs.
        Tabs.ForEach(x => x.IsSelected = false);
        Tabs.First(x => x == args.Item).IsSelected = true;
        // This runs after the flags are updated, so the command sees the new selection.
        SelectedTabChangedCommand?.Execute(( ITabViewItem)args.Item);
    }
    
    public PanCardView.CarouselView CarouselView
    {
        get => carousel;
    }
}
