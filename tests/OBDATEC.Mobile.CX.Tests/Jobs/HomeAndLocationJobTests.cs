using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Services.Navigation;
using OBDATEC.Mobile.CX.Maui.ViewModels.Home;
using OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;
using static OBDATEC.Mobile.CX.Tests.AppFixture;

namespace OBDATEC.Mobile.CX.Tests.Jobs;

[Collection(AppCollection.Name)]
public class HomeAndLocationJobTests(AppFixture app)
{
    [Fact]
    public async Task Job06_TheHomeDashboardGreetsTheMemberAndShowsTheCardsItsRulesAllow()
    {
        await SignedInAsync();
        var home = await Home();
        await Run(home.RefreshCommand);

        var cards = await OnMain(() => home.CardItems.ToList());
        var signedIn = Assert.Single(cards.OfType<AccountSignedInCardViewModel>());
        Assert.Contains("Ada", await Until(() => signedIn.GreetingMessage, "greeting"));
        Assert.EndsWith("Points", signedIn.PointsText);
        Assert.DoesNotContain(cards, c => c is AccountGuestCardViewModel);
        // Card rules (CardRulesScript.js): the new member's tag shows one card, an offer the member lacks hides another.
        Assert.Equal(["Welcome to rewards", "Breakfast all day"], cards.OfType<ContentCardViewModel>().Select(c => c.Title));
        Assert.Contains(app.Requests, r => r.Url.Contains("/me/tags"));
    }

    /// <summary>The Home tab as the user opens it (the platform creates its page), past the first-run tutorial.</summary>
    static async Task<HomeViewModel> Home()
    {
        await OnMain(() => Get<INavigationService>().NavigateToAsync("//Home", null));
        var home = await Until(() => ((Page)((IShellContentController)Shell.Current.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent()).BindingContext as HomeViewModel, "home page");
        await Task.Delay(500);
        if (await OnMain(() => Shown().Select(p => p.BindingContext).OfType<TutorialViewModel>().FirstOrDefault()) is { } tutorial)
            await Run(tutorial.CloseCommand);
        return home;
    }
}
