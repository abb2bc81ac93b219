/*
 * Exercises rewards, offers, coupon scanning, the Earn tab, past visits and referrals from end to
 * end, against the fixture's backend. Points, card balances and codes are read and granted
 * directly in the backend's store under its lock. The app itself is driven through its tabs, view
 * model commands and page taps. Confirmation dialogs are answered before the pending tap or
 * command is awaited. Some tests also seed state through the app's own services rather than the
 * screens. Every test in the collection shares one running app, which is why DisposeAsync returns
 * it to the same place.
 */
using System.Text;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Controls;
using Newtonsoft.Json;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Navigation;
using OBDATEC.Mobile.CX.Maui.Services.Offers;
using OBDATEC.Mobile.CX.Maui.Services.Rewards;
using OBDATEC.Mobile.CX.Maui.ViewModels.AddVisit;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus;
using OBDATEC.Mobile.CX.Maui.ViewModels.Earn;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.AddVisit;
using OBDATEC.Mobile.CX.Maui.ViewModels.Reward;
using OBDATEC.Mobile.CX.Maui.ViewModels.Reward.Templates;
using ZXing.Net.Maui;
using static OBDATEC.Mobile.CX.Tests.AppFixture;

namespace OBDATEC.Mobile.CX.Tests.Jobs;

/// <summary>Jobs 16-20: rewards, offers and coupons, scan in store, a past visit, refer a friend.</summary>
[Collection(AppCollection.Name)]
public class RewardsJobTests(AppFixture app) : IAsyncLifetime
{
    public Task InitializeAsync() => Task.CompletedTask;

    /// <summary>
    /// Each test leaves the app, its loads done and its cart empty, on its first page (the shell's "HomeView")
    /// where the start left it, from the Home tab, whose page these tests never open.
    /// </summary>
    public async Task DisposeAsync()
    {
        // Loads still in flight are waited out before the cart is cleared and the shell moves.
        await Idle();
        await OnMain(async () =>
        {
            // Clearing the shopping cart service's cache leaves the next test's cart empty.
            await Get<IShoppingCartService>().ClearCacheAsync();
            await Shell.Current.GoToAsync("//Home");
            await Shell.Current.GoToAsync("//HomeView");
        });
    }

    /// <summary>The points the backend holds for the account.</summary>
    int Points(string email) { lock (app.Backend.Store) return app.Backend.Store.Accounts[email].Points; }

    /// <summary>
    /// Grants points straight in the backend store, with a reason text.
    /// </summary>
    void AddPoints(string email, int points) { lock (app.Backend.Store) app.Backend.Store.Accounts[email].AddPoints(points, "Granted by the test"); }

    /// <summary>A new member given 300 points, on the Rewards tab's All Rewards, its list loaded afresh.</summary>
    async Task<(string Email, RewardsViewModel Rewards)> MemberWith300PointsOnAllRewards()
    {
        var email = await SignedInAsync();
        // A new member starts with 100 points, so with 300 added there are 400.
        AddPoints(email, 300);
        var rewards = await Tab<RewardsViewModel>("Rewards");
        await Until(() => rewards.IsViewingAllRewards ? rewards : null, "all rewards");
        // Waiting for idle first lets the tab's own load end before the refresh, so the list
        // reflects the 400 points.
        await Idle();
        await Run(rewards.AllRewardsViewModel.RefreshTabDataCommand);
        return (email, rewards);
    }

    /// <summary>Taps a tab of the Rewards page's toggle as its ToggleView does.</summary>
    static async Task Toggle(RewardsViewModel rewards, RewardTemplate tab)
    {
        // TabValue is cast to RewardTemplate to find the option for the requested tab.
        var option = rewards.RewardsToggleOptions.Single(o => (RewardTemplate)o.TabValue == tab);
        // Select is lazy, and ToList forces it, so the assignment runs on each option: only the
        // chosen one ends up selected.
        await OnMain(() => rewards.RewardsToggleOptions.Select(o => o.IsSelected = o == option).ToList());
        await Run(rewards.RewardOptionSelectedCommand, option);
        // An empty main-thread call, awaited so the test goes on only after the main thread has
        // reached it.
        await OnMain(() => 0);
    }

    /// <summary>Taps an item under the Earn tab's barcode.</summary>
    static async Task<T> Earn<T>(ItemType type) where T : class
    {
        var earn = await Tab<ScanBarcodeViewModel>("Earn");
        // LayoutItems may be null until the tab has loaded, so the item is waited for before the
        // footer command runs with it.
        await Run(earn.FooterItemTappedCommand, await Until(() => earn.LayoutItems?.FirstOrDefault(i => i.ItemType == type), $"{type} item"));
        return await Showing<T>();
    }

    /// <summary>Earn, add a past visit, the store found by its zip code.</summary>
    static async Task<AddVisitViewModel> AddVisit()
    {
        // The past-visit item opens store search first; once PickStore chooses the store, the form
        // is shown.
        await PickStore(await Earn<LocationViewModel>(ItemType.AddPastVisit));
        return await Showing<AddVisitViewModel>();
    }

    /// <summary>Types the visit's order number and total into its form and taps SUBMIT DETAILS.</summary>
    static async Task Submit(AddVisitViewModel visit, string number, string total)
    {
        var page = await PageOf(visit);
        await Type(page, "Order Number", number);
        await Type(page, "Order Total", total);
        await Press(page, "SUBMIT DETAILS");
    }

    [Fact]
    public async Task Job16_RedeemingARewardSpendsItsPointsAndARefundGivesThemBack()
    {
        var (email, rewards) = await MemberWith300PointsOnAllRewards();
        var all = rewards.AllRewardsViewModel;
        var fries = await Until(() => all.ActiveCategoriesFilteredByType?.SelectMany(c => c.Rewards).OfType<RewardMenuItem>()
            .FirstOrDefault(r => r.ItemName == "Medium Fries" && r.IsAvailable), "available fries reward");

        // The tap is held while the redeem dialog is answered; Dialog returns the dialog's text,
        // which names the dish.
        var redeem = Tap(all.RewardSelectedCommand, fries);
        Assert.Contains("Medium Fries", await Dialog(AppStrings.AllRewardsRedeemRewardCTAText));
        await redeem;

        // The fries cost 200: 400 - 200 leaves 200.
        Assert.Equal(200, Points(email));
        var mine = rewards.MyRewardsViewModel;
        // Redeeming switches the page to My Rewards, where the redeemed reward is waited for.
        var reward = await Until(() => rewards.IsViewingMyRewards ? mine.RedeemedRewards?.FirstOrDefault(r => r.IsAvailable) : null, "my redeemed reward");
        Assert.Equal("Medium Fries", reward.ItemName);
        await Idle();

        await Touch(await PageOf(rewards), "Refund points");
        await Dialog(AppStrings.MyRewardsRefundRewardConfirmationPrimaryCTA);
        // Both the backend and the screen go back to 400, and no redeemed reward remains.
        await Until(() => Points(email) == 400 && mine.RewardsPoints == 400 ? mine : null, "the points given back");
        Assert.False(mine.HasRedeemedRewardsInAccount);
    }

    [Fact]
    public async Task Job16_ARewardRedeemedFromACartWithItemsJoinsTheCart()
    {
        var (email, rewards) = await MemberWith300PointsOnAllRewards();
        var page = await PageOf(rewards);
        var mine = rewards.MyRewardsViewModel;
        await Touch(page, AppStrings.MyRewards);
        // IsInitialized marks My Rewards' first load as done, before anything is redeemed.
        await Until(() => rewards.IsViewingMyRewards && mine.IsInitialized ? mine : null, "my rewards, none yet");
        await Idle();

        // A burger in the cart, then Redeem reward on the cart page.
        var order = await CartAsync(null, [1001]);
        // The cart's redeem button leads back to the same Rewards view model, which is waited on
        // until it shows All Rewards.
        await Press(await PageOf(order), AppStrings.RedeemRewardOfferTitle);
        Assert.Same(rewards, await Showing<RewardsViewModel>());
        await Until(() => rewards.IsViewingAllRewards ? rewards : null, "all rewards");
        await Idle();

        // Touching the fries by name, then confirming, redeems them: 400 - 200 leaves 200, both in
        // the backend and on screen.
        await Touch(page, "Medium Fries");
        await Dialog(AppStrings.AllRewardsRedeemRewardCTAText);
        await Until(() => rewards.IsViewingMyRewards && mine.RedeemedRewards?.Count == 1 ? mine : null, "my redeemed reward");
        Assert.Equal((200, 200), (Points(email), mine.RewardsPoints));

        // Add to order, once confirmed, opens the customize screen for the reward's dish.
        await Touch(page, "Add to order");
        await Dialog(AppStrings.MyRewardsRedeemRewardConfirmationPrimaryCTA);
        var customize = await Showing<CustomizeViewModel>();
        Assert.Equal("Medium Fries", (await Until(() => customize.RecipeViewModel, "the reward's dish")).Name);
        // The customize button returns to the same order view model.
        await Press(await PageOf(customize), customize.CustomizeButtonTitle);
        Assert.Same(order, await Showing<MyOrderViewModel>());
        // Order() sorts the titles, so the check does not depend on where the fries land in the
        // cart.
        await Until(() => order.CartItemViewModels.Select(i => i.Title).Order().SequenceEqual(["Classic Burger", "Fries"]) ? order : null, "the burger and the fries in the cart");
    }

    [Fact]
    public async Task Job16_ARewardAddedToAnEmptyCartAsksForTheStoreThenJoinsTheCart()
    {
        var email = await SignedInAsync();
        AddPoints(email, 300);
        // Right after an order (paid from the member's card), whose status the Order tab shows, the cart is empty.
        lock (app.Backend.Store) app.Backend.Store.Cards[app.Backend.Store.Accounts[email].CardNumber].Balance = 20m;
        await Run((await CheckoutAsync(PickupType.Curbside, 1001)).PlaceOrderCommand);
        await Settled<CurbsideOrderStatusViewModel>();
        // The reward is redeemed through the rewards service, not through the screens.
        await Get<IRewardsService>().RedeemPointsForRewardAsync(new RedeemMenuItemRequest { ItemId = 501 });
        var rewards = await Tab<RewardsViewModel>("Rewards");
        // With a redeemed reward, the Rewards tab opens on My Rewards.
        await Until(() => rewards.IsViewingMyRewards && rewards.MyRewardsViewModel.RedeemedRewards?.Count == 1 ? rewards : null, "my reward");
        await Idle();

        await Touch(await PageOf(rewards), "Add to order");
        await Dialog(AppStrings.MyRewardsRedeemRewardConfirmationPrimaryCTA);
        // Here store search comes before customize, unlike the cart that already held items.
        await PickStore(await Showing<LocationViewModel>());
        var customize = await Showing<CustomizeViewModel>();
        Assert.Equal("Medium Fries", (await Until(() => customize.RecipeViewModel, "the reward's dish")).Name);
        await Press(await PageOf(customize), customize.CustomizeButtonTitle);
        var order = await Showing<MyOrderViewModel>();
        await Until(() => order.CartItemViewModels?.Select(i => i.Title).SequenceEqual(["Fries"]) == true ? order : null, "the fries in the cart");
    }

    [Fact]
    public async Task Job16_AGuestOnTheRewardsTabSeesAllRewardsWithoutAskingForAMembersRewards()
    {
        // Logging out on the main thread leaves the app as a guest.
        await OnMain(() => Get<IAccountService>().LogoutAsync());
        // Requests are counted before the tab opens, so only those made since are checked.
        var before = app.Requests.Count;
        var rewards = await Tab<RewardsViewModel>("Rewards");
        await Until(() => rewards.IsGuestUser && rewards.IsViewingAllRewards ? rewards : null, "all rewards for a guest");
        await Idle();
        // None of the calls made since then goes to a member path containing /me/.
        Assert.DoesNotContain(app.Requests.Skip(before), r => r.Url.Contains("/me/"));
    }

    [Fact]
    public async Task Job16_ADiscountCodeRewardSpendsItsPointsAndConfirmsTheCodeGoesByEmail()
    {
        var (email, rewards) = await MemberWith300PointsOnAllRewards();
        var all = rewards.AllRewardsViewModel;
        var code = await Until(() => all.ActiveCategoriesFilteredByType?.SelectMany(c => c.Rewards).OfType<RewardExclusiveItem>()
            .FirstOrDefault(r => r.ItemName == "Shop Discount" && r.IsAvailable), "available discount code reward");
        // The T-shirt is listed but not available at 400 points.
        Assert.False(all.ActiveCategoriesFilteredByType.SelectMany(c => c.Rewards).Single(r => r.ItemName == "Logo T-Shirt").IsAvailable);

        var redeem = Tap(all.RewardSelectedCommand, code);
        await Dialog(AppStrings.RedeemPointsLabel);
        await redeem;
        var confirmation = await Showing<DiscountCodeConfirmationViewModel>();
        // The success overlay is dismissed with OK, got it.
        Assert.Contains(AppStrings.ExclusiveRetailDiscountCodeSuccessOverlayMsg, await Dialog(AppStrings.OkGotIt));
        // The cost is shown as the string 300 and the code goes to the member's email; 400 - 300
        // leaves 100, both in the backend and in the list.
        Assert.Equal(("300", email), (confirmation.RedeemedDiscountCodePointsCost, confirmation.UserEmail));
        Assert.Equal(100, Points(email));
        Assert.Equal(100, all.RewardsPoints);

        await Run(confirmation.ViewAllRewardsButtonTappedCommand);
        // View all rewards returns to the same Rewards view model.
        Assert.Same(rewards, await Showing<RewardsViewModel>());
    }

    [Fact]
    public async Task Job16_MyRewardsShownAgainAfterARefundKeepsTheOtherRewardAndTheRevisedPoints()
    {
        var email = await SignedInAsync();
        AddPoints(email, 500);
        // Iterating the two-character string redeems twice: 100 + 500 = 600, less 200 twice,
        // leaves 200.
        foreach (var _ in "12")
            await Get<IRewardsService>().RedeemPointsForRewardAsync(new RedeemMenuItemRequest { ItemId = 501 });
        var rewards = await Tab<RewardsViewModel>("Rewards");
        var mine = rewards.MyRewardsViewModel;
        await Until(() => rewards.IsViewingMyRewards ? rewards : null, "my rewards");
        await Idle();
        // Refreshed so that both rewards, redeemed outside the screens, are listed.
        await Run(mine.RefreshTabDataCommand);
        // The first of the two is refunded: 200 + 200 = 400.
        var refund = Tap(mine.RefundPointsForRewardCommand, await Until(() => mine.RedeemedRewards?.Count == 2 ? mine.RedeemedRewards[0] : null, "two rewards"));
        await Dialog(AppStrings.MyRewardsRefundRewardConfirmationPrimaryCTA);
        await refund;

        await Toggle(rewards, RewardTemplate.AllRewards);
        await Toggle(rewards, RewardTemplate.MyRewards);
        // Switching to All Rewards and back must still show the other reward and the 400 points.
        Assert.Equal((1, 400), (mine.RedeemedRewards.Count, mine.RewardsPoints));
    }

    [Fact]
    public async Task Job17_AScannedPaperCouponAddsItsOfferToTheMembersOffers()
    {
        await SignedInAsync();
        var rewards = await Tab<RewardsViewModel>("Rewards");
        var scan = await Earn<ScanOfferCouponViewModel>(ItemType.AddCoupon);
        // The scanner is detecting as soon as the screen opens.
        Assert.True(scan.IsDetecting);

        // The scan is fed straight into the scan result command as a barcode result.
        var read = Tap(scan.ScanResultCommand, new BarcodeResult { Value = "400012345678" });
        Assert.Contains("Your coupon has been added", await Dialog(AppStrings.OkGotIt));
        await read;

        // After the dialog the app shows the same Rewards page, waited on until it shows Offers.
        Assert.Same(rewards, await Showing<RewardsViewModel>());
        await Until(() => rewards.IsViewingOffers ? rewards : null, "offers tab");
        // Refreshed so that the coupon's offer, now held by the backend, appears.
        await Run(rewards.OffersViewModel.RefreshTabDataCommand);
        var offer = await Until(() => rewards.OffersViewModel.Offers?.FirstOrDefault(o => o.Offer.CouponCode == "BURGER1"), "the coupon's offer");
        await Run(rewards.OffersViewModel.ViewOfferTermsCommand, offer);
        var terms = await Showing<OfferTermsPopupViewModel>();
        Assert.Same(offer, terms.OfferItem);
        await Run(terms.OkGotItButtonTappedCommand);
        // The terms popup is no longer shown after OK.
        Assert.DoesNotContain(Shown(), p => p.BindingContext == terms);

        // Coming back later opens the tab the member's rewards call for, not the coupon's Offers again.
        await Tab<RewardsViewModel>("Rewards");
        await Until(() => rewards.IsViewingAllRewards ? rewards : null, "all rewards");
    }

    [Theory]
    [InlineData("400099999999", "Invalid coupon")]
    [InlineData("400012345678", "This coupon has been previously added")]
    public async Task Job17_ACouponTheBackendRefusesShowsWhyAndTheScannerReadsOn(string barcode, string title)
    {
        await SignedInAsync();
        // One coupon is added beforehand through the service, so the second case scans a
        // duplicate, while the first scans a barcode the backend refuses as invalid.
        await Get<IOffersService>().SendUserOfferForPhysicalCouponAsync(new() { Barcode = "400012345678" });
        var scan = await Earn<ScanOfferCouponViewModel>(ItemType.AddCoupon);

        var read = Tap(scan.ScanResultCommand, new BarcodeResult { Value = barcode });
        Assert.Contains(title, await Dialog(AppStrings.OkGotIt));
        await read;
        // After the refusal, the scanner is detecting again.
        Assert.True(scan.IsDetecting);
    }

    [Fact]
    public async Task Job18_TheEarnTabShowsTheMembersCardPointsRewardsAndBalance()
    {
        var email = await SignedInAsync();
        AddPoints(email, 300);
        // One reward redeemed: 100 + 300 - 200 = 200 points.
        await Get<IRewardsService>().RedeemPointsForRewardAsync(new RedeemMenuItemRequest { ItemId = 501 });
        string card;
        // The balance is set and the loyalty card id read in one locked block.
        lock (app.Backend.Store)
        {
            var account = app.Backend.Store.Accounts[email];
            app.Backend.Store.Cards[account.CardNumber].Balance = 12.50m;
            card = account.User.LoyaltyCardId;
        }

        var earn = await Tab<ScanBarcodeViewModel>("Earn");
        // Points and balance arrive from the backend, so both are waited for together.
        await Until(() => earn.RewardPoints == 200 && earn.GiftCardBalance == 12.50m ? earn : null, "points and balance");
        Assert.Equal(1, earn.RewardCount);
        // The barcode shows the member's loyalty card id.
        Assert.Equal(card, earn.BarcodeNumber);
        // No Google wallet on this device: no pass item.
        Assert.Equal([ItemType.EarnFreePoints, ItemType.LoadFunds, ItemType.AddPastVisit, ItemType.AddCoupon], earn.LayoutItems.Select(i => i.ItemType));
    }

    [Fact]
    public async Task Job19_APastVisitNeedsItsOrderNumberAndEarnsPointsForItsTotal()
    {
        var email = await SignedInAsync();
        var visit = await AddVisit();
        var page = await PageOf(visit);
        await Type(page, "Order Total", "12.50");
        // Order Total is typed first, then Order Number is cleared to raise its error.
        await Type(page, "Order Number", "");
        Assert.Equal([AppStrings.EmptyFiledErrorMessage], visit.OrderNumberText.Errors);
        // Submit stays disabled, and the points are still the 100 from sign-up.
        Assert.False((await ButtonOf(page, "SUBMIT DETAILS")).IsEnabled);
        Assert.Equal(100, Points(email));

        // Where is the order number? The receipt tutorial, then back to the form.
        await Touch(page, AppStrings.AddVisitWhereToFindText);
        await Showing<AddVisitTutorialViewModel>();
        // Popping the tutorial returns to the same form.
        await OnMain(() => Get<INavigationService>().PopAsync());
        Assert.Same(visit, await Showing<AddVisitViewModel>());

        await Submit(visit, "4521", "12.50");
        var added = await Showing<AddedVisitViewModel>();
        Assert.Equal(email, added.ContactEmail);
        // A 12.50 total earns 125 points here, added to the 100 from sign-up.
        Assert.Equal(100 + 125, Points(email));

        // Close goes back to the Earn tab.
        await Press(await PageOf(added), AppStrings.CloseButton);
        await Showing<ScanBarcodeViewModel>();
    }

    [Fact]
    public async Task Job19_ASecondVisitTheSameDayShowsItWasAlreadyAdded()
    {
        var email = await SignedInAsync();
        // A first visit is submitted and its confirmation closed.
        await Submit(await AddVisit(), "4521", "12.50");
        await Press(await PageOf(await Showing<AddedVisitViewModel>()), AppStrings.CloseButton);

        await Submit(await AddVisit(), "4522", "8.00");
        var already = await Showing<AlreadyAddedVisitViewModel>();
        // The message ends with tomorrow's date in MM/dd/yy, taken from the local clock.
        Assert.EndsWith(DateTime.Now.AddDays(1).ToString("MM/dd/yy"), already.OnlyOneVisitText);
        // The second visit earns nothing: the points stay at 225.
        Assert.Equal(100 + 125, Points(email));
        await Press(await PageOf(already), AppStrings.CloseButton);
        await Showing<ScanBarcodeViewModel>();
    }

    /// <summary>The total field reads the typed digits as cents.</summary>
    [Theory]
    [InlineData("0", "0.00", true)]
    [InlineData("9999.99", "9999.99", true)]
    [InlineData("10000.00", "10000.00", false)]
    public async Task Job19_AVisitsTotalTakesUpToFourDigitsAndTwoDecimals(string typed, string shown, bool valid)
    {
        await SignedInAsync();
        var visit = await AddVisit();
        // Type returns the field's shown text, so typing 0 shows 0.00.
        Assert.Equal(shown, await Type(await PageOf(visit), "Order Total", typed));
        // Only the five-digit whole part fails, with the one order total error.
        Assert.Equal(valid ? [] : [AppStrings.EnterValidOrderTotal], visit.OrderTotalText.Errors);
    }

    [Fact]
    public async Task Job20_AFriendWhoSignsUpWithTheMembersCodeEarnsTheMemberPoints()
    {
        var email = await SignedInAsync();
        var programs = await Earn<EarnFreePointsViewModel>(ItemType.EarnFreePoints);
        // Single().Single() requires exactly one group holding exactly one program; tapping it
        // opens refer a friend.
        await Run(programs.TapEarnFreePointsItemCommand, programs.EarnPointsDataItems.Single().Single());
        var refer = await Showing<ReferAFriendViewModel>();
        string code;
        lock (app.Backend.Store) code = app.Backend.Store.Accounts[email].ReferralCode;
        // Waited on until the screen has loaded and shows the code the backend holds.
        await Until(() => refer.IsInitialized && refer.ReferralCode == code ? refer : null, "the member's code");
        Assert.Equal(0, refer.TotalReferrals);
        await Run(refer.ShareYourCodeCommand);
        // ShareSheet.Shared holds what was shared; the text names the code twice, in the sentence
        // and in the link.
        Assert.Contains(ShareSheet.Shared, s => s is ShareTextRequest { Text: var text } && text == $"Join me at Obleno with my code {code}: https://obleno.example/r/{code}");

        // The friend signs up on their own phone.
        using var friend = new HttpClient();
        // The friend's signup goes straight to the backend over HTTP with the member's code, not
        // through the app.
        var signup = JsonConvert.SerializeObject(new SignupRequest
        {
            FirstName = "Wren", LastName = "Tallowby", Email = NewEmail(), Password = "Secret#123", ZipCode = "10001", ReferralCode = refer.ReferralCode
        });
        (await friend.PostAsync(app.BackendUrl + "accounts/signup", new StringContent(signup, Encoding.UTF8, "application/json"))).EnsureSuccessStatusCode();
        // The referral grants the member 500 on top of the 100 from sign-up.
        Assert.Equal(100 + 500, Points(email));

        // Popping and tapping the entry again yields a new view model, which is waited on until it
        // counts the referral.
        await OnMain(() => Get<INavigationService>().PopAsync());
        await Run(programs.TapEarnFreePointsItemCommand, programs.EarnPointsDataItems.Single().Single());
        var again = await Showing<ReferAFriendViewModel>();
        Assert.NotSame(refer, again);
        await Until(() => again.TotalReferrals == 1 ? again : null, "one referral");
    }
}
