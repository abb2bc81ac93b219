/*
 * Picks the view template for each card item shown in a templated list. Items that are
 * BaseCardViewModel instances first receive the container through their own OnSelectTemplate.
 * Their CardType then maps to a card view template, and any other item gets the BaseCardView
 * fallback. Templates are built once per CardType and cached, so all items of one type share a
 * single DataTemplate instance.
 */
using System.Collections.Concurrent;
using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Dtos.Home;
using OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates;

namespace OBDATEC.Mobile.CX.Maui.Views.Home.Templates
{
    public class CardTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Thread-safe cache keyed by card type, filled lazily through GetOrAdd.
        /// </summary>
        private readonly ConcurrentDictionary<CardType, DataTemplate> templates =
            new ConcurrentDictionary<CardType, DataTemplate>();
        private readonly DataTemplate defaultTemplate =
            new DataTemplate(typeof(BaseCardView));

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is BaseCardViewModel cardViewModel)
            {
                cardViewModel.OnSelectTemplate(container);

                // The first item of a type builds its template, and later items reuse the cached
                // one.
                return templates.GetOrAdd(cardViewModel.CardType, GetTemplateForCardType);
            }

            return defaultTemplate;
        }

        public DataTemplate GetTemplateForCardType(CardType cardType)
        {
            switch (cardType)
            {
                case CardType.AccountGuest:
                    return new DataTemplate(typeof(AccountGuestCardView));
                case CardType.AccountSignedIn:
                    return new DataTemplate(typeof(AccountSignedInCardView));
                case CardType.ContentCard:
                    return new DataTemplate(typeof(ContentCardView));
                case CardType.RecentOrders:
                    return new DataTemplate(typeof(RecentOrdersCardView));
                case CardType.Loyalty:
                    return new DataTemplate(typeof(LoyaltyCardView));
                case CardType.Order:
                    return new DataTemplate(typeof(OrderStatusCardView));
                case CardType.TabCardOptions:
                    return new DataTemplate(typeof(TabCardOptionsView));
                case CardType.WhatsNew:
                    return new DataTemplate(typeof(TabCardWhatsNewView));
                case CardType.FavoriteOrders:
                    return new DataTemplate(typeof(FavoriteOrdersCardView));
                // Unlisted card types get the shared fallback, which is then cached for that type
                // as well.
                default:
                    return defaultTemplate;
            }
        }
    }
}
