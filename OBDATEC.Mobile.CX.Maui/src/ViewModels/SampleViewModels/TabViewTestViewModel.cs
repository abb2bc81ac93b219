/*
 * Exposes a list of tab items and a text string as bindable view-model state.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.SampleViewModels
{
    public partial class TabViewTestViewModel : BaseViewModel
    {
        /// <summary>
        /// The generated Tabs property raises a change notification only when the whole list is
        /// replaced, not when items are added to or removed from it.
        /// </summary>
        [ObservableProperty]
        private List<ITabViewItem> tabs;

        [ObservableProperty]
        private string testText;

        public TabViewTestViewModel()
        {
        }
    }
}
