/*
 * Exposes one content card button for binding: text, URL and analytics tag come from the wrapped
 * button, while index and column size are fixed at construction.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using System.Windows.Input;
using OBDATEC.Mobile.CX.Dtos.Home;
using Command = Microsoft.Maui.Controls.Command;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates
{
    public partial class ContentCardButtonViewModel : ObservableObject
    {
        private readonly ContentCardButton button;

        public string BrazeId { get; set; }

        /// <summary>
        /// True when the button belongs to a Braze card, i.e. BrazeId is non-empty.
        /// </summary>
        public bool IsBrazeContentCard => !string.IsNullOrEmpty(BrazeId);

        [ObservableProperty]
        private int index;

        [ObservableProperty]
        private int columnSize;
        public CardItem CardItem { get; set; }

        protected ICommand _tapCommand;

        public string Url => button?.Url;

        public ContentCardButtonViewModel(ContentCardButton button, int index, bool hasMultipleButtons)
        {
            this.button = button;
            Index = index;
            // A lone button spans two columns; each of several buttons takes one.
            ColumnSize = hasMultipleButtons ? 1 : 2;
        }

        public string ContentCardButtonAutomationId => $"ContentCardButton_{AnalyticsTag}";

        public string Text => button?.Text;

        /// <summary>
        /// Without a tag, text "Shop Now" gives "shop_now".
        /// </summary>
        public string AnalyticsTag => button?.AnalyticsTag ?? button?.Text?.ToLower()?.Replace(" ", "_");

        public ICommand TapCommand
        {
            get
            {
                // Created once on first access; tapping runs an empty action.
                return _tapCommand ??= new Command(() => { });
            }
        }
    }
}
