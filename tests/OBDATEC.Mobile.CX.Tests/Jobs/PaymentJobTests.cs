/*
 * Exercises the app's stored-value card, saved payment methods and gift cards from end to end,
 * against the fixture's backend. Each test signs in a member and seeds the backend's store
 * directly under its lock with saved cards, balances and gift cards. Where a charge is made, it
 * turns payment approval on and restores it in a finally block, because the collection shares the
 * fixture. Screens are driven through commands, taps and typed fields, and dialogs are answered
 * while the action that raised them is still pending. Results are checked both on screen and in
 * the store.
 */
extern alias api;
using api::OBDATEC.Stubs.Api;
using System.Reflection;
using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.VirtualGiftCard;
using OBDATEC.Mobile.CX.Maui.ViewModels.Earn;
using OBDATEC.Mobile.CX.Maui.ViewModels.Home;
using OBDATEC.Mobile.CX.Maui.ViewModels.More;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment;
using OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard;
using OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard.Templates;
using OBDATEC.Mobile.CX.Maui.Views.Order.Templates;
using OBDATEC.Mobile.CX.Maui.Views.VirtualGiftCard.Templates;
using static OBDATEC.Mobile.CX.Tests.AppFixture;
using Card = api::OBDATEC.Mobile.CX.Dtos.CardInfo;
using Contact = OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.Contact;
using Method = api::OBDATEC.Mobile.CX.Dtos.PaymentMethod;

namespace OBDATEC.Mobile.CX.Tests.Jobs;

/// <summary>Jobs 21-25: the stored-value card, payment methods and gift cards.</summary>
[Collection(AppCollection.Name)]
public class PaymentJobTests(AppFixture app) : IAsyncLifetime
{
    public Task InitializeAsync() => Task.CompletedTask;

    /// <summary>Back to the shell's first page, as the start left it.</summary>
    public async Task DisposeAsync()
    {
        // Runs on the app's main thread without animation; popping to the root undoes whatever
        // screens the test pushed, so the next test in the shared collection starts from the same
        // page.
        await OnMain(() => Shell.Current.Navigation.PopToRootAsync(false));
        await Task.Yield(); // off the app's main thread, where OnMain's await may have left this
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public async Task Job21_LoadingFundsWithASavedCardAddsToTheBalanceOrShowsTheDecline(bool approved)
    {
        // Each case signs in as its own member and seeds one saved card straight into the
        // backend's store, marked default by SaveCard's default argument.
        var email = await SignedInAsync();
        SaveCard(email);
        // The backend is shared by the whole collection, so the approval switch is put back to
        // false in the finally block even when an assertion fails.
        app.Backend.ApprovePayments = approved;
        try
        {
            var load = await LoadFundsScreen();
            var page = await PageOf(load);
            await Touch(page, "Payment Method");
            // The single saved card comes up already checked, because it was stored as the
            // default.
            Assert.True(await OnMain(() => Tree(page).OfType<RadioButton>().Single().IsChecked));
            await Touch(page, "Amount");
            await Press(page, "$50");

            // The press is held rather than awaited, and awaited only after its dialogs are
            // handled below, so the test never waits on a dialog that nothing taps.
            var loading = Press(page, "Load Funds");
            // The first dialog confirms the $50 load; tapping Load Funds on it sends the charge.
            await DialogWith(string.Format(AppStrings.GiftCardLoadXIntoYourAccount, "$50"), AppStrings.LoadFunds);
            // Which dialog follows depends on the approval set above; with no tap given,
            // DialogWith passes null on to Dialog.
            await DialogWith(approved ? AppStrings.YourAccountHasBeenLoaded : AppStrings.CardDeclinedHeading);
            await loading;

            // The new member's card starts empty, so the balance is exactly what was loaded: 50
            // when approved, 0 when declined.
            Assert.Equal(approved ? 50m : 0m, load.GiftCardBalance);
        }
        finally
        {
            app.Backend.ApprovePayments = false;
        }
    }

    [Fact]
    public async Task Job21_AnOtherAmountIsOfferedOnlyUpToTheCardsLimitAndIsTheOneAskedFor()
    {
        var email = await SignedInAsync();
        SaveCard(email);
        // Seeds the member's stored-value card at 180 under the store's lock, the same lock the
        // other direct accesses to the shared store take.
        lock (app.Backend.Store) app.Backend.Store.Cards[app.Backend.Store.Accounts[email].CardNumber].Balance = 180;
        var load = await LoadFundsScreen();
        var page = await PageOf(load);
        await Touch(page, "Amount");
        await Press(page, "Other");
        var picker = await OnMain(() => Tree(page).OfType<Picker>().Single());
        // With 180 on the card, the other amounts run in $5 steps from $15 and stop at $40.
        Assert.Equal(["$15", "$20", "$25", "$30", "$35", "$40"], await OnMain(() => picker.Items.ToList()));
        await OnMain(() => picker.SelectedItem = "$40");
        // Picking from the picker keeps the Other chip as the selected amount rather than
        // selecting another one.
        Assert.Equal("Other", load.DefaultLoadAmounts.Single(a => a.IsSelected).Amount);

        var loading = Press(page, "Load Funds");
        // The confirmation names the picked $40; cancelling it sends no charge, so the balance
        // stays at 180.
        await DialogWith(string.Format(AppStrings.GiftCardLoadXIntoYourAccount, "$40"), AppStrings.CancelButton);
        await loading;
        Assert.Equal(180m, load.GiftCardBalance);
    }

    [Fact]
    public async Task Job21_WithThreeCardsSavedAFourthCannotBeAdded()
    {
        var email = await SignedInAsync();
        // Three saved cards, only the first marked default.
        foreach (var last4 in new[] { "1111", "2222", "3333" })
            SaveCard(email, last4 == "1111", last4);
        var load = await LoadFundsScreen();
        // Held while the refusal dialog is dismissed, with no tap argument.
        var adding = Press(await PageOf(load), "Add Payment Method");
        await DialogWith(AppStrings.UnableToSavePaymentMethodHeading);
        await adding;
        // No add-card screen was pushed: the load funds view model is still the current page's
        // binding context.
        Assert.Same(load, await OnMain(() => Shell.Current.CurrentPage.BindingContext));
    }

    [Fact]
    public async Task Job22_ChoosingAnotherDefaultAndDeletingACardChangeTheWallet()
    {
        var email = await SignedInAsync();
        // Two cards, the first the default; the ids SaveCard returns are how the list items are
        // matched below.
        var first = SaveCard(email);
        var second = SaveCard(email, isDefault: false, last4: "2222");
        var settings = await Open<PaymentSettingsViewModel>();
        await Run(settings.MyPaymentMethodsCommand);
        var methods = await Showing<MyPaymentMethodsViewModel>();
        // Loaded waits for the backend load that follows the cached list, so both seeded cards are
        // in the items.
        await Loaded(methods);
        // The ?. skips items in the group that carry no payment method.
        var item = methods.MyPaymentMethodsGroupItems[0].First(i => i.PaymentMethod?.Id == second);

        // The radio button checks itself, then tells the list.
        await OnMain(() => item.IsSelected = true);
        await Run(methods.SelectedPaymentMethodItemCommand, item);
        // The item's default flag is waited for rather than read at once; once it is set, the
        // backend wallet must also name the second card as its one default.
        await Until(() => item.IsDefault ? item : null, "the second card shown as the default");
        Assert.Equal(second, Wallet(email).Single(m => m.IsDefault).CardInfo.Id);

        // The edit command on the first card leads to the add payment method view model, whose
        // delete command is run next.
        await Run(methods.EditPaymentMethodCommand, methods.MyPaymentMethodsGroupItems[0].First(i => i.PaymentMethod?.Id == first));
        var edit = await Showing<AddPaymentMethodViewModel>();
        var deleting = Run(edit.DeleteCardCommand);
        await DialogWith(AppStrings.DeleteCardTitle, AppStrings.DeleteCardYesButton);
        await deleting;
        // Only the second card is left in the backend wallet, and the app returns to the list.
        Assert.Equal([second], Wallet(email).Select(m => m.CardInfo.Id));
        await Showing<MyPaymentMethodsViewModel>();
    }

    [Fact]
    public async Task Job22_ATypedCardNeedsTheNameOnItAndIsSavedToTheWallet()
    {
        var email = await SignedInAsync();
        var settings = await Open<PaymentSettingsViewModel>();
        await Run(settings.MyPaymentMethodsCommand);
        var methods = await Showing<MyPaymentMethodsViewModel>();
        // The add card entry is the item without a radio button in the last group; it exists only
        // once the list is built, hence the wait.
        var add = await Until(() => methods.MyPaymentMethodsGroupItems.LastOrDefault()?.FirstOrDefault(i => !i.ShowRadioButton), "the add card entry");
        // Setting SelectedItem, as a tap on the list would, opens the add-card screen.
        await OnMain(() => methods.SelectedItem = add);
        var card = await Showing<AddPaymentMethodViewModel>();

        var page = await PageOf(card);
        // Type returns the field's shown text: the 15 digits come back grouped 4-6-5 with dashes.
        Assert.Equal("3782-8224-6310-005", await Type(page, "Card Number", "378282246310005")); // an Amex
        await Type(page, "Expiration Date", "1235");
        await Type(page, "CVV", "1234");
        await Type(page, "ZIP Code", "10001");
        // Clearing the name triggers its validation: the one error is the name prompt, and the
        // save button stays disabled although every other field is filled.
        await Type(page, "Name On Card", "");
        Assert.Equal([AppStrings.CCNameOnCardText], card.NameOnCard.Errors);
        Assert.True(card.IsButtonDisabled);

        // with the name, the card as typed is tokenised and saved
        await Type(page, "Name On Card", "Wren Tallow");
        app.Backend.ApprovePayments = true; // the processor vaults it
        try
        {
            await Press(page, "SAVE");
        }
        finally
        {
            app.Backend.ApprovePayments = false;
        }
        // The wallet keeps only the last four digits of the typed number as the card's Number.
        Assert.Equal("0005", Assert.Single(Wallet(email)).CardInfo.Number);
        await Showing<MyPaymentMethodsViewModel>();
        // The list then shows the new card, labelled by those four digits.
        await Until(() => methods.MyPaymentMethodsGroupItems[0].Any(i => i.Text == "0005") ? methods : null, "the card listed by its last four digits");
    }

    [Theory]
    [InlineData(15)]
    [InlineData(0)]
    public async Task Job23_TransferringAGiftCardMovesItsBalanceOrSaysItIsEmpty(int balance)
    {
        var email = await SignedInAsync();
        // A 16-digit number: the fixed prefix plus a random 8-digit tail (NextInt64's upper bound
        // is exclusive), so each case adds its own key to the shared store's cards instead of
        // overwriting another's.
        var number = "60064977" + Random.Shared.NextInt64(10_000_000, 99_999_999);
        lock (app.Backend.Store) app.Backend.Store.Cards[number] = new StoredValueCard { Number = number, SecurityCode = "4321", Balance = balance };
        var transfer = await TransferForm();
        // Both fields are set in one main-thread call, then each field's validate command is run
        // before the load.
        await OnMain(() => (transfer.GiftCardNumber.Value, transfer.GiftCardPin.Value) = (number, "4321"));
        await Run(transfer.ValidateGiftCardTextCommand);
        await Run(transfer.ValidateGiftCardPinTextCommand);
        // With both fields valid, LoadFundsCommand looks the card up and moves on to the
        // confirmation screen.
        await Run(transfer.LoadFundsCommand);

        var confirm = await Showing<ConfirmTransferGiftCardBalanceViewModel>();
        // The confirmation shows the card's whole balance and the last four digits of its number,
        // taken here with number[^4..].
        Assert.Equal((balance, number[^4..]), (confirm.TransferGiftCardBalance, confirm.GiftCardLast4));
        var moving = Run(confirm.TransferFundsCommand);
        // The 0 case gets the Insufficient Funds dialog in place of the success one.
        await DialogWith(balance > 0 ? "You’ve Successfully transferred\nyour gift card balance" : "Insufficient Funds");
        await moving;
        // The member's own card starts empty, so after the move it holds exactly the gift card's
        // balance: 15, or 0 when there was nothing to move.
        lock (app.Backend.Store) Assert.Equal(balance, app.Backend.Store.Cards[app.Backend.Store.Accounts[email].CardNumber].Balance);
    }

    [Fact]
    public async Task Job23_AShortPinIsRefusedBeforeAnyLookUpAndAWrongOneByTheBackend()
    {
        await SignedInAsync();
        var transfer = await TransferForm();
        await OnMain(() => (transfer.GiftCardNumber.Value, transfer.GiftCardPin.Value) = ("6006490000000011", "11"));
        await Run(transfer.ValidateGiftCardTextCommand);
        await Run(transfer.ValidateGiftCardPinTextCommand);
        // A two-digit PIN fails the local check with the one PIN error, and the confirm button
        // stays disabled.
        Assert.Equal([ErrorMessages.IncorrectGiftCardPin], transfer.GiftCardPin.Errors);
        Assert.True(transfer.IsConfirmButtonDisabled);

        // A four-digit PIN passes the local check, so the lookup reaches the backend, which
        // refuses the pair.
        await OnMain(() => transfer.GiftCardPin.Value = "9999");
        await Run(transfer.ValidateGiftCardPinTextCommand);
        var looking = Run(transfer.LoadFundsCommand);
        await DialogWith(AppStrings.InvalidGiftCardAndPINCombinationHeading, AppStrings.TryAgainButton);
        await looking;
        // After Try Again, the transfer form is still the current page.
        Assert.Same(transfer, await OnMain(() => Shell.Current.CurrentPage.BindingContext));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public async Task Job24_SendingAGiftCardChargesTheSavedCardAndMailsTheRecipientOrShowsTheDecline(bool approved)
    {
        var email = await SignedInAsync();
        SaveCard(email);
        app.Backend.ApprovePayments = approved;
        try
        {
            // GiftDetails opens the second design's details form.
            var details = await GiftDetails();
            var recipient = NewEmail();
            // Name, email and its confirmation (the same new address) and a message, all set in
            // one main-thread call.
            await OnMain(() => (details.RecipientName.Value, details.RecipientEmail.Value, details.RecipientConfirmEmail.Value, details.Message) = ("Mirela", recipient, recipient, "Enjoy"));
            await Run(details.ContinueCommand);

            var schedule = await Showing<GiftCardScheduleViewModel>();
            var schedulePage = await PageOf(schedule);
            // The time zone picker sits inside the CustomPickerView whose title carries an
            // asterisk; its items fill in later, so they are waited for.
            var zones = await OnMain(() => Tree(schedulePage).OfType<CustomPickerView>().Single(v => v.TitleText == "Time Zone*").Picker);
            Assert.Equal(["Central (CT)", "Eastern (ET)"], await Until(() => zones.Items.Count > 0 ? zones.Items.ToList() : null, "the time zones"));
            // Picks the first delivery time option before continuing to checkout.
            await Run(schedule.DeliveryTimeOptionCommand, schedule.DeliveryTimeOptions[0]);
            await Run(schedule.ContinueCommand);
            var checkout = await Showing<GiftCardCheckoutViewModel>();
            var page = await PageOf(checkout);
            // The gift's own rows and totals, each once, in place of the placeholders.
            Assert.Equal([AppStrings.YourCardTitle, AppStrings.AmountTitle, AppStrings.SendToTitle, AppStrings.YourMessageTitle, AppStrings.SendFromTitle, AppStrings.SendTitle, AppStrings.PaymentMethodTitle],
                await OnMain(() => Tree(page).OfType<GiftCardCheckoutItemView>().Select(row => Texts(row).First()).ToList()));
            // SelectMany(Texts) flattens each total row's label and value in order: subtotal and
            // total are both $25.00, with $0.00 tax.
            Assert.Equal(["Subtotal", "$25.00", "Tax", "$0.00", "Total", "$25.00"], await OnMain(() => Tree(page).OfType<TotalItemView>().SelectMany(Texts).ToList()));
            Assert.True(checkout.IsButtonEnabled);
            var sending = Press(page, "SEND GIFT CARD");
            // Only a decline raises a dialog; an approved send goes straight on.
            if (!approved)
                await DialogWith(AppStrings.CardDeclinedHeading);
            await sending;

            if (approved)
                await Showing<GiftCardContactUsViewModel>();
            // The send button is enabled again only after a decline.
            Assert.Equal(!approved, checkout.IsButtonEnabled);
            // Only an approved send leaves a mail to the recipient in the backend's outbox, its
            // subject starting with the expected prefix.
            Assert.Equal(approved, app.Backend.Outbox.Any(m => m.To == recipient && m.Subject.StartsWith("Tamsin")));
        }
        finally
        {
            app.Backend.ApprovePayments = false;
        }

        // The next gift, the backend slow to answer: the designs kept from this one show, each at its own address.
        using var slow = new ManualResetEventSlim();
        // On its own long-running thread, a task takes the store's lock and holds it until slow is
        // set, so any backend call that needs the store waits; LongRunning keeps that blocked
        // thread off the thread pool.
        var held = Task.Factory.StartNew(() => { lock (app.Backend.Store) slow.Wait(); }, TaskCreationOptions.LongRunning);
        try
        {
            var designs = await PageOf(await Open<SendGiftCardViewModel>());
            // With the backend held, the designs can only come from what the earlier opening of
            // this screen kept; the wait is for exactly three URLs.
            var shown = await Until(() => Tree(designs).OfType<CollectionView>().Single().ItemsSource.Cast<SendGiftCardItemViewModel>().Select(d => d.Url).ToList() is { Count: 3 } urls ? urls : null, "the kept designs");
            // Each design's URL is the configured image base URL followed by its relative path.
            Assert.Equal(new[] { "gc/1.png", "gc/2.png", "gc/3.png" }.Select(url => Get<OBDATEC.Mobile.CX.Maui.AppConfig.IAppSettings>().ImageBaseUrl + url), shown);
        }
        finally
        {
            // The lock is released and its task awaited, so the store is free before the test
            // ends, failed or not.
            slow.Set();
            await held;
        }
    }

    [Fact]
    public async Task Job24_WithNoGiftAmountsConfiguredTheDetailsOpenWithoutAmounts()
    {
        await SignedInAsync();
        // The seeded range is kept so the finally block can restore it.
        var range = app.Backend.Store.Seed.GiftCards.AmountRange;
        // An all-zero range: start, end and interval all 0.
        lock (app.Backend.Store) app.Backend.Store.Seed.GiftCards.AmountRange = new() { Start = 0, End = 0, Interval = 0 };
        try
        {
            var page = await PageOf(await GiftDetails());
            // The Gift Amount picker comes up with no items.
            Assert.Empty(await OnMain(() => Tree(page).OfType<CustomPickerView>().Single(v => v.TitleText == "Gift Amount").Picker.Items));
        }
        finally
        {
            // Restored under the lock so later tests see the seeded amounts again.
            lock (app.Backend.Store) app.Backend.Store.Seed.GiftCards.AmountRange = range;
        }
    }

    [Fact]
    public async Task Job24_AGiftWithoutTheRecipientsNameSaysSoAndStaysOnTheDetails()
    {
        await SignedInAsync();
        var details = await GiftDetails();
        await OnMain(() => details.RecipientName.Value = "");
        await Run(details.ContinueCommand);
        Assert.Equal([AppStrings.EmptyFiledErrorMessage], details.RecipientName.Errors);
        // No navigation happened: the details form is still the current page.
        Assert.Same(details, await OnMain(() => Shell.Current.CurrentPage.BindingContext));
    }

    [Theory]
    [InlineData(30)]
    [InlineData(0)]
    public async Task Job25_AReceivedGiftCardShowsItsBalanceAndMovesItIntoTheAccountOrSaysItIsEmpty(int balance)
    {
        // A member sends a $30 gift card (spent already in the empty case); the one who gets it opens the mailed link on the device.
        var recipient = NewEmail();
        app.Backend.ApprovePayments = true;
        try
        {
            // The sender signs in and pays with a card seeded by SaveCard, whose returned id
            // serves as the payment token.
            var payment = new OrderPaymentInfo { PaymentType = PaymentType.Card, PaymentTokenOrId = SaveCard(await SignedInAsync()) };
            // The purchase goes through the app's gift card service directly, not through the
            // screens, while approvals are on.
            await Get<IVirtualGiftCardService>().PurchaseGiftCardAsync(new PurchaseRequest
            {
                Amount = 30, PaymentInfo = payment, Recipient = new Contact { Name = "Mirela", Email = recipient }, Sender = new Person { Name = "Tavi" }
            });
        }
        finally
        {
            app.Backend.ApprovePayments = false;
        }
        // The body of the recipient's mail is the link itself, parsed as a Uri.
        var link = new Uri(app.Backend.Outbox.Last(m => m.To == recipient).Body);
        // The cardId query value is the key of the purchased card in the store's virtual gift
        // cards.
        var id = Guid.Parse(System.Web.HttpUtility.ParseQueryString(link.Query)["cardId"]);
        // In the empty case, the purchased card is drained in the store before the link is opened.
        if (balance == 0)
            lock (app.Backend.Store) app.Backend.Store.VirtualGiftCards[id].Card.Balance = 0;
        // A second member signs in: this account receives the balance.
        var email = await SignedInAsync();

        await Launcher.Default.OpenAsync(link);
        // The app goes to its Home tab, which hands the link to the More tab, which opens the card.
        await TabOpened<HomeViewModel>("Home");
        await TabOpened<MoreViewModel>("More");
        var card = await Showing<OnlineGiftCardBalanceViewModel>();
        var page = await PageOf(card);
        await Until(() => card.OnlineGiftCardTransactionItemViewModels.SingleOrDefault(), "the card's history");
        // a pull to refresh loads the history again, in place of the one shown
        await OnMain(() => Tree(page).OfType<RefreshView>().Single().IsRefreshing = true);
        await Until(() => card.IsRefreshing ? null : card, "the refresh");
        Assert.Single(card.OnlineGiftCardTransactionItemViewModels);
        // The balance, formatted as currency in the current culture, appears among the page's
        // texts.
        Assert.Contains(balance.ToString("C"), await OnMain(() => Texts(page).ToList()));
        var moving = Press(page, "TRANSFER GIFT CARD BALANCE");
        // With a balance, the confirm dialog's title includes it and its call to action is tapped;
        // with none, the Insufficient Funds dialog is dismissed with no tap given.
        await DialogWith(balance > 0 ? string.Format(AppStrings.GiftCardTransferAlertTitle, card.GiftCardBalance) : "Insufficient Funds", balance > 0 ? AppStrings.GiftCardTransferAlertCTA : null);
        await moving;

        if (balance > 0)
            await Until(() => Shown().Select(p => p.BindingContext).OfType<PaymentSettingsViewModel>().FirstOrDefault(s => s.GiftCardBalance == balance), "the balance in payment settings");
        lock (app.Backend.Store)
            Assert.Equal((0m, (decimal)balance), (app.Backend.Store.VirtualGiftCards[id].Card.Balance, app.Backend.Store.Cards[app.Backend.Store.Accounts[email].CardNumber].Balance));
    }

    /// <summary>Payment settings, load funds: the screen once its payment methods came from the backend.</summary>
    static async Task<LoadFundsViewModel> LoadFundsScreen()
    {
        var settings = await Open<PaymentSettingsViewModel>();
        await Run(settings.LoadFundsToAccountCommand);
        var load = await Showing<LoadFundsViewModel>();
        // Without this wait, the payment methods could still be the cached ones.
        await Loaded(load);
        return load;
    }

    /// <summary>Payment settings, purchase a gift card, the second design: its details form.</summary>
    static async Task<GiftCardDetailsViewModel> GiftDetails()
    {
        var settings = await Open<PaymentSettingsViewModel>();
        await Run(settings.PurchaseAGiftCardCommand);
        var send = await Showing<SendGiftCardViewModel>();
        await Loaded(send);
        // Index 1 is the second design; ElementAtOrDefault returns null until the list has at
        // least two items, so Until keeps waiting.
        var design = await Until(() => send.SendGiftCardItemViewModels.ElementAtOrDefault(1), "the card designs");
        // Selecting the design opens its details form.
        await OnMain(() => send.SelectedItem = design);
        return await Showing<GiftCardDetailsViewModel>();
    }

    /// <summary>
    /// Payment settings, transfer gift card balance: the form for a card's number and PIN.
    /// </summary>
    static async Task<TransferGiftCardBalanceViewModel> TransferForm()
    {
        var settings = await Open<PaymentSettingsViewModel>();
        await Run(settings.TransferGiftCardBalanceCommand);
        return await Showing<TransferGiftCardBalanceViewModel>();
    }

    /// <summary>Waits for the app's dialog that shows <paramref name="text"/> on top and taps it.</summary>
    static async Task DialogWith(string text, string tap = null)
    {
        // Only the topmost CustomDialogView, the last one shown, is checked, and only once one of
        // its texts equals text.
        await Until(() => Shown().OfType<CustomDialogView>().LastOrDefault() is { } d && Texts(d).Contains(text) ? d : null, text);
        await Dialog(tap);
    }

    /// <summary>Waits until the screen's background load from the backend (after the cached list) is done.</summary>
    static Task Loaded(object viewModel) => Until(() => viewModel.GetType().GetField("cacheStateService", BindingFlags.NonPublic | BindingFlags.Instance)
        .GetValue(viewModel) is ICacheStateService { RemoteLoaded: true } ? viewModel : null, "the screen loaded");

    /// <summary>
    /// A snapshot of the account's payment methods in the backend, copied under the lock with
    /// ToList.
    /// </summary>
    List<Method> Wallet(string email)
    {
        lock (app.Backend.Store) return app.Backend.Store.Accounts[email].PaymentMethods.ToList();
    }

    /// <summary>A card the user saved earlier, as the backend keeps it (saving one through the app needs Chase's script).</summary>
    string SaveCard(string email, bool isDefault = true, string last4 = "1111")
    {
        // Writes straight into the backend store under its lock; the card carries only the last
        // four digits, as the wallet keeps them.
        lock (app.Backend.Store)
        {
            var card = new Card { Id = Store.NewToken(), Brand = "Visa", Number = last4, ExpirationMonth = "12", ExpirationYear = "2035" };
            app.Backend.Store.Accounts[email].PaymentMethods.Add(new Method { PaymentMethodType = api::OBDATEC.Mobile.CX.Dtos.PaymentType.Card, CardInfo = card, IsDefault = isDefault });
            // The returned id matches the card's list items and serves as the payment token in the
            // gift card purchase.
            return card.Id;
        }
    }
}
