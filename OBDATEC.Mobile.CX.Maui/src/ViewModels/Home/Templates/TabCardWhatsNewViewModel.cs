/*
 * Holds the content cards for the What's New tab card and sizes that card from the input. SetCards
 * hides the card at zero height when no cards are given, and otherwise sets a fixed height that
 * depends on the platform before adding the cards.
 */
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Dtos.Home;
using OBDATEC.Mobile.CX.Maui.Utilities;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates
{
    public partial class TabCardWhatsNewViewModel : BaseCardViewModel
    {
        [ObservableProperty]
        private RangeObservableCollection<ContentCardViewModel> whatsNewContentCardViewModel;

        [ObservableProperty]
        private double? height;

        public TabCardWhatsNewViewModel() : base(CardType.WhatsNew)
        {
            WhatsNewContentCardViewModel = new RangeObservableCollection<ContentCardViewModel>();
        }

        public void SetCards(IEnumerable<ContentCardViewModel> cards)
        {
            // A null sequence counts as empty through the ?? fallback, so it hides the card rather
            // than throwing.
            IsVisible = cards?.Any() ?? false;
            if (!IsVisible)
            {
                Height = 0;
                return;
            }
            
            Height = IsAndroid ? 422 : 414;
            WhatsNewContentCardViewModel.AddRange(cards, true);
        }
    }
}
