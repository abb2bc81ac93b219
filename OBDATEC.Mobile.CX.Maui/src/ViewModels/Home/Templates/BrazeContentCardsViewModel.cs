/*
 * Shows content cards from the Braze service as child cards of one home card. A cache load reads
 * stored items from the application service; a remote load takes the current cards from Braze and
 * writes them back to that cache. The new list is compared by Braze id with the previous one, and
 * only when it differs are new ContentCardViewModel children built, each sharing this card's Offer
 * and Tags.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Dtos.Home;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Services.Application;
using OBDATEC.Mobile.CX.Maui.Services.Platform;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates
{
    public class BrazeContentCardsViewModel : BaseCardViewModel
    {
        private readonly IApplicationService applicationService;
        private readonly IBrazeService brazeService;
        /// <summary>
        /// Starts empty rather than null because CardsChanged calls Equals on it.
        /// </summary>
        private List<BrazeCardItem> cardItems = new List<BrazeCardItem>();
        /// <summary>
        /// Signals templates that this card renders ChildCards.
        /// </summary>
        public override bool HasChildCards => true;

        public BrazeContentCardsViewModel(IApplicationService applicationService, IBrazeService brazeService, CardItem cardItem) : base(CardType.BrazeContent)
        {
            this.applicationService = applicationService;
            this.brazeService = brazeService;
            this.CardItem = cardItem;
        }

        protected override async Task InternalLoadAsync(bool fromCache)
        {
            var brazeCardItems = await GetBrazeCardItemsAsync(fromCache);
            UpdateCards(brazeCardItems, fromCache);
        }

        private async Task<List<BrazeCardItem>> GetBrazeCardItemsAsync(bool fromCache)
        {
            if (fromCache)
            {
                return await applicationService.GetCachedBrazeCardItemsAsync();
            }

            var brazeCardItems = brazeService.GetContentCards();
            await applicationService.UpdateBrazeCardItemsCachedAsync(brazeCardItems);

            return brazeCardItems;
        }

        private void UpdateCards(List<BrazeCardItem> brazeCardItems, bool fromCache)
        {
            if (CardsChanged(cardItems, brazeCardItems))
            {
                // Kept so the next load compares against this list.
                cardItems = brazeCardItems;
                ChildCards = GetContentCardViewModels(brazeCardItems);
            }
        }

        private List<ContentCardViewModel> GetContentCardViewModels(List<BrazeCardItem> brazeCardItems)
        {
            var contentCardViewModels = new List<ContentCardViewModel>();
            if (brazeCardItems == null || !brazeCardItems.Any())
            {
                return contentCardViewModels;
            }

            foreach (var brazeCardItem in brazeCardItems)
            {
                contentCardViewModels.Add(new ContentCardViewModel()
                {
                    BrazeId = brazeCardItem.BrazeId,
                    CardItem = brazeCardItem.applicationCardItem,
                    Offer = this.Offer,
                    Tags = Tags,
                });
                // An impression is logged for each card every time the child list is rebuilt, so
                // an unchanged list logs nothing again.
                brazeService.LogContentCardImpression(brazeCardItem.BrazeId);
            }

            return contentCardViewModels;
        }

        private bool CardsChanged(List<BrazeCardItem> brazeCardItems1, List<BrazeCardItem> brazeCardItems2)
        {
            // Items match when their ids are equal ignoring case, so "abc" and "ABC" match; a null
            // item or null id never matches.
            return !brazeCardItems1.Equals(brazeCardItems2, (x, y)=> x?.BrazeId?.Equals(y?.BrazeId, System.StringComparison.OrdinalIgnoreCase) ?? false);
        }
    }
}
