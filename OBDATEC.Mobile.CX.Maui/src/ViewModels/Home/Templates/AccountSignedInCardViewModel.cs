/*
 * Fills a signed-in account card with a time-of-day greeting and the user's points total, then
 * broadcasts how many reward items the user holds. The base class hands InternalLoadAsync to a
 * cache state service, and that service supplies the fromCache flag passed through to the rewards
 * call.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Dtos.Home;
using OBDATEC.Mobile.CX.Maui.Messages;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Rewards;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using System.Threading.Tasks;
using System;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates
{
    public partial class AccountSignedInCardViewModel : BaseCardViewModel
    {
        private readonly IRewardsService rewardsService;
        private readonly IGreetingService greetingService;

        [ObservableProperty]
        private string greetingMessage;

        [ObservableProperty]
        private string pointsText;

        public AccountSignedInCardViewModel(IRewardsService rewardsService, CardItem cardItem) : base(CardType.AccountSignedIn)
        {
            this.rewardsService = rewardsService;
            greetingService = ServicesProvider.GetProvider<IGreetingService>();
            this.CardItem = cardItem;
        }
        
        protected override async Task InternalLoadAsync(bool fromCache)
        {
            // Rewards are fetched only for an authenticated user; otherwise myRewards stays null
            // and the text and count below fall back.
            var myRewards = IsAuthenticated ? await rewardsService?.GetMyPointsRewardsItemsAsync(fromCache) : null;
            GreetingMessage = greetingService.GetGreetingMessage(DateTime.Now, SecurityContext?.User?.FirstName);
            // For example, 12345 points formats as "12,345 Points" in a culture that uses commas;
            // null rewards or points leave just " Points".
            PointsText = $"{myRewards?.Points?.ToString("#,##0")} Points";
            // The count is 0 whenever rewards or their item list are missing.
            Messenger.Send(new RewardRedeemedMsg
            {
                RedeemedRewardCount = myRewards?.Items?.Count ?? 0
            });
        }
    }
}
