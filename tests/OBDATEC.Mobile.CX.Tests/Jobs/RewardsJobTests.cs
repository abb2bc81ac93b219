extern alias api;
using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Navigation;
using OBDATEC.Mobile.CX.Maui.ViewModels.Reward;
using OBDATEC.Mobile.CX.Maui.ViewModels.Reward.Templates;
using static OBDATEC.Mobile.CX.Tests.AppFixture;

namespace OBDATEC.Mobile.CX.Tests.Jobs;

/// <summary>Jobs 16-20: rewards, offers and coupons, scan in store, a past visit, refer a friend.</summary>
[Collection(AppCollection.Name)]
public class RewardsJobTests(AppFixture app)
{
    /// <summary>The points the backend holds for the account.</summary>
    int Points(string email) { lock (app.Backend.Store) return app.Backend.Store.Accounts[email].Points; }

    void AddPoints(string email, int points) { lock (app.Backend.Store) app.Backend.Store.Accounts[email].AddPoints(points, "Test visit"); }

    /// <summary>Switches to a tab as its tab button does; the first time, its page is made and appears as the platform does it.</summary>
    static async Task<T> Tab<T>(string tab) where T : class
    {
        await OnMain(() => Get<INavigationService>().NavigateToAsync("//" + tab));
        await OnMain(() =>
        {
            var content = (IShellContentController)Shell.Current.CurrentItem.CurrentItem.CurrentItem;
            if (content.Page == null)
                content.GetOrCreateContent().SendAppearing();
            return content;
        });
        return await Showing<T>();
    }

    /// <summary>
    /// Taps the button of the dialog the step brings up: the start's version dialog stays open under it
    /// (its only button does not close it), so the fixture's Dialog waits for this one on top first.
    /// </summary>
    static async Task<List<string>> Answer(string tap)
    {
        await Until(() => Shown().OfType<CustomDialogView>().LastOrDefault() is { } d && Buttons(d).Contains(tap) ? d : null, $"dialog with {tap}");
        return await Dialog(tap);
    }

    static IEnumerable<string> Buttons(Element e) =>
        (e is Button b ? [b.Text] : Enumerable.Empty<string>()).Concat(((IVisualTreeElement)e).GetVisualChildren().OfType<Element>().SelectMany(Buttons));

    [Fact]
    public async Task Job16_RedeemingARewardSpendsItsPointsAndARefundGivesThemBack()
    {
        var email = await SignedInAsync();
        AddPoints(email, 300);
        var rewards = await Tab<RewardsViewModel>("Rewards");
        var all = rewards.AllRewardsViewModel;
        var fries = await Until(() => all.ActiveCategoriesFilteredByType?.SelectMany(c => c.Rewards).OfType<RewardMenuItem>()
            .FirstOrDefault(r => r.ItemName == "Medium Fries" && r.IsAvailable), "available fries reward");

        var redeem = Tap(all.RewardSelectedCommand, fries);
        Assert.Contains("Medium Fries", await Answer(AppStrings.AllRewardsRedeemRewardCTAText));
        await redeem;

        Assert.Equal(200, Points(email));
        var mine = rewards.MyRewardsViewModel;
        var reward = await Until(() => rewards.IsViewingMyRewards ? mine.RedeemedRewards?.FirstOrDefault(r => r.IsAvailable) : null, "my redeemed reward");
        Assert.Equal("Medium Fries", reward.ItemName);

        var refund = Tap(mine.RefundPointsForRewardCommand, reward);
        await Answer(AppStrings.MyRewardsRefundRewardConfirmationPrimaryCTA);
        await refund;
        Assert.Equal(400, Points(email));
        Assert.Equal(400, mine.RewardsPoints);
        Assert.False(mine.HasRedeemedRewardsInAccount);
    }
}
