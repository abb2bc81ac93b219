/*
 * Drives the running app's More tab from tests in the shared app collection, through its view
 * models, its visual tree and a fake backend whose store (app.Backend.Store) the tests read and
 * change directly. TapMore and FromMore find a menu entry by its NavigateTo value in the grouped
 * menu, and Answer runs a command that opens a dialog, then fills and taps that dialog.
 * ContactPageAsync walks the customer care flow up to the contact page, and both feedback tests
 * start from it. After each test, DisposeAsync returns the shell to //HomeView.
 */
using System.Windows.Input;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Security;
using OBDATEC.Mobile.CX.Maui.ViewModels.CustomerSupport;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.More;
using OBDATEC.Mobile.CX.Maui.ViewModels.More;
using OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare;
using OBDATEC.Mobile.CX.Maui.ViewModels.More.Template;
using OneTrust.CMPSDK;
using static OBDATEC.Mobile.CX.Tests.AppFixture;

namespace OBDATEC.Mobile.CX.Tests.Jobs;

/// <summary>The More tab's jobs: profile and settings, account history, customer care, outside links.</summary>
[Collection(AppCollection.Name)]
public class MoreJobTests(AppFixture app) : IAsyncLifetime
{
    /// <summary>
    /// Nothing to set up here: the tests that need a member call SignedInAsync themselves, and the
    /// guest test logs out itself.
    /// </summary>
    public Task InitializeAsync() => Task.CompletedTask;

    /// <summary>Back on the page the app starts on, as the other tests find the app, once that page has settled.</summary>
    public async Task DisposeAsync()
    {
        // An absolute "//" route replaces whatever navigation the test left open; false turns the
        // transition animation off.
        await OnMain(() => Shell.Current.GoToAsync("//HomeView", false));
        // A fixed wait, with no condition polled, gives the Home page time to finish its own
        // start-up work before the next test runs.
        await Task.Delay(1000);
    }

    /// <summary>Taps a More menu entry as the user does.</summary>
    static Task TapMore(NavigateTo entry)
    {
        // The menu is grouped, so SelectMany flattens the groups before the search. First throws
        // if no item has that entry, which fails the test at once.
        var more = Get<MoreViewModel>();
        return Run(more.TapMoreMenuItemCommand, more.MoreItemViewModels.SelectMany(g => g).First(i => i.NavigateTo == entry));
    }

    /// <summary>Taps a More menu entry and gives the page's view model shown next.</summary>
    static async Task<T> FromMore<T>(NavigateTo entry) where T : class
    {
        await TapMore(entry);
        return await Showing<T>();
    }

    /// <summary>
    /// Taps a command that asks with a dialog, waits for that dialog (not one left open before it), lets
    /// <paramref name="type"/> fill its boxes, taps the button titled <paramref name="tap"/> and gives the dialog's texts.
    /// </summary>
    static async Task<List<string>> Answer(ICommand command, string tap, Action<CustomDialogView> type = null, object parameter = null)
    {
        // The dialogs already on screen are noted first, so that Except keeps only the one this
        // command opens; a dialog left open earlier would otherwise be the one tapped.
        var before = await OnMain(() => Shown().OfType<CustomDialogView>().ToList());
        // The command is started but not awaited yet, because it can only finish once its dialog
        // has been answered.
        var run = Run(command, parameter);
        // LastOrDefault returns null while no new dialog is shown, which keeps Until waiting; if
        // several appear, the newest one is used.
        var dialog = await Until(() => Shown().OfType<CustomDialogView>().Except(before).LastOrDefault(), "dialog");
        if (type != null)
            await OnMain(() => { type(dialog); return true; });
        var texts = await Dialog(tap);
        // The command is awaited after the tap so that any exception it throws reaches the test.
        await run;
        return texts;
    }

    [Fact]
    public async Task Job26_EditProfileSavesTheNewNameAndAnEmptyFirstNameShowsItsMessage()
    {
        var email = await SignedInAsync();
        // Only the backend record changes, so the wait below passes only if the page loads the
        // profile from the backend rather than from the session's copy.
        app.Backend.Store.Accounts[email].User.LastName = "Brackwater"; // changed on another device since signing in
        var profile = await FromMore<EditProfileViewModel>(NavigateTo.EditProfile);
        await Until(() => profile.LastName.Value == "Brackwater" ? "" : null, "the backend's profile");

        await OnMain(() => profile.FirstName.Value = "");
        // The validation command is run as the field's unfocus would run it; the errors and the
        // button state asserted below come from it.
        await Run(profile.ValidateFirstNameTextCommand);
        Assert.Equal([AppStrings.EnterFirstNameText], profile.FirstName.Errors);
        Assert.True(profile.IsConfirmButtonDisabled);

        await OnMain(() => profile.FirstName.Value = "Wilda");
        await Run(profile.ValidateFirstNameTextCommand);
        await Run(profile.SaveUserCommand);
        Assert.Equal("Wilda", app.Backend.Store.Accounts[email].User.FirstName);
        // The page counts as closed once no shown page has this view model as its binding context.
        await Until(() => Shown().Any(p => p.BindingContext == profile) ? null : "", "the profile page closed");
    }

    /// <summary>
    /// The date is today minus 13 years plus daysLater: with 0 the member turns 13 today and
    /// passes, and with 1 they are one day short.
    /// </summary>
    [Theory]
    [InlineData(0, null)]                                   // the thirteenth birthday is today
    [InlineData(1, "You must be 13 years old or older.")]  // it is tomorrow
    public async Task Job26_AProfileBirthDateMustBeThirteenYearsAgo(int daysLater, string message)
    {
        // No sign-in is needed, because only the validation command runs.
        var profile = Get<EditProfileViewModel>();
        await OnMain(() => profile.DateOfBirth = DateTime.Today.AddYears(-13).AddDays(daysLater));
        await Run(profile.ValidateBirthDateCommand);
        Assert.Equal(message, profile.InvalidBirthDateErrorMessage);
    }

    [Fact]
    public async Task Job26_ChangePasswordRefusesAWrongCurrentPasswordThenChangesIt()
    {
        var email = await SignedInAsync();
        var settings = await FromMore<UserSettingsViewModel>(NavigateTo.UserSettings);
        // The null checks cover the list until it has loaded, so Until keeps waiting until the
        // change password entry exists.
        var changeItem = await Until(() => settings.UserSettings?.SelectMany(g => g).OfType<UserSettingButtonItem>().FirstOrDefault(i => i.Setting == UserSetting.ChangePassword), "change password entry");
        await Run(settings.TapUserSettingsButtonCommand, changeItem);
        var change = await Showing<ChangePasswordViewModel>();

        // Fills all three fields on the same page and runs each field's validation before the
        // change is attempted, so that the command works from validated input.
        async Task<List<string>> Change(string current)
        {
            await OnMain(() => (change.CurrentPassword.Value, change.NewPassword.Value, change.ConfirmPassword.Value) = (current, "Brand#new42", "Brand#new42"));
            await Run(change.ValidateCurrentPasswordTextCommand);
            await Run(change.ValidateNewPasswordTextCommand);
            await Run(change.ValidateConfirmPasswordTextCommand);
            return await Answer(change.ChangePasswordCommand, AppStrings.OkGotIt);
        }

        // The backend turns down a wrong current password, and the stored password must stay as it
        // was.
        Assert.Contains("Invalid Password", await Change("Wrong#123"));
        Assert.Equal("Secret#123", app.Backend.Store.Accounts[email].Password);
        Assert.Contains("Password Successfully Reset", await Change("Secret#123"));
        Assert.Equal("Brand#new42", app.Backend.Store.Accounts[email].Password);
    }

    [Fact]
    public async Task Job26_TheEmailAndPushSwitchesSubscribeTheAccountAndRegisterTheDevice()
    {
        var account = app.Backend.Store.Accounts[await SignedInAsync()];
        var settings = await FromMore<UserSettingsViewModel>(NavigateTo.UserSettings);
        await Until(() => settings.UserSettings?.SelectMany(g => g).OfType<UserSettingSwitchItem>().FirstOrDefault(), "switches");
        var page = await PageOf(settings);
        // Finds the row view bound to the setting's item, then taps the one custom switch inside
        // that row, as a finger would.
        async Task Switch(UserSetting setting) =>
            await TapOn(Tree(await ItemView<UserSettingSwitchItem>(page, i => i.Setting == setting)).OfType<CustomSwitchView>().Single());

        await Switch(UserSetting.SubscribeToEmails);
        await Until(() => account.User.IsEmailSubscriptionOn ? account : null, "the email subscription at the backend");
        await Switch(UserSetting.PushNotifications);
        await Until(() => account.User.IsPushNotificationEnabled ? account : null, "push on at the backend");
        // Turning push on registers this device, which shows at the backend as exactly one push
        // token.
        Assert.Single(account.PushTokens);
    }

    [Fact]
    public async Task Job26_DeletingTheAccountAfterTypingDeleteRemovesItAndShowsTheDeletedPopup()
    {
        var email = await SignedInAsync();
        var delete = await Open<DeleteUserAccountViewModel>();
        // The flag is set as the checkbox would set it, and then the checkbox's command is run;
        // the assertion checks what results.
        await OnMain(() => delete.IsAccepted = true);
        await Run(delete.CheckedChangedCommand);
        Assert.False(delete.IsContinueButtonDisabled);

        // The confirmation dialog's text box is given "Delete" before its delete button is tapped.
        Assert.Contains(AppStrings.DeleteAccountPermanentHeaderText, await Answer(delete.ContinueCommand, AppStrings.DeleteAccountDialogButtonText,
            dialog => Tree(dialog).Select(e => e.BindingContext).OfType<DialogTextBoxItem>().First().Text.Value = "Delete"));

        var deleted = await Showing<UserAccountDeletedViewModel>();
        Assert.Equal(email, deleted.AccountEmail);
        Assert.False(app.Backend.Store.Accounts.ContainsKey(email));
        await Press(await PageOf(deleted), AppStrings.CloseButton);
        Assert.DoesNotContain(Shown(), p => p.BindingContext is UserAccountDeletedViewModel);
        // Besides the account being removed at the backend, the app's own session must have ended.
        Assert.False(Get<ISecurityContextProvider>().IsSessionValid);
    }

    [Fact]
    public async Task Job26_AnAccountWithFundsOnItsCardGoesToCustomerCareInsteadOfBeingDeleted()
    {
        var email = await SignedInAsync();
        // Any non-zero balance sends the delete flow down its funds branch instead of deleting the
        // account.
        app.Backend.Store.Cards[app.Backend.Store.Accounts[email].CardNumber].Balance = 7.5m; // funds loaded earlier
        var delete = await Open<DeleteUserAccountViewModel>();
        await OnMain(() => delete.IsAccepted = true);
        await Run(delete.CheckedChangedCommand);

        Assert.Contains(AppStrings.DeleteAccountHaveFundsHeaderText, await Answer(delete.ContinueCommand, AppStrings.NevermindCancelText));
        // Cancelling the dialog leaves the account in place.
        Assert.True(app.Backend.Store.Accounts.ContainsKey(email));
    }

    [Fact]
    public async Task Job27_AccountHistoryShowsTheSignUpPoints()
    {
        await SignedInAsync();
        var history = await FromMore<AccountHistoryViewModel>(NavigateTo.AccountHistory);
        var item = await Until(() => history.AccountHistoryGroupItems.SelectMany(g => g).FirstOrDefault(), "history entry");
        Assert.Equal("Welcome bonus", item.Title);
        Assert.StartsWith("+", item.SecondaryTitle);

        // A pull to refresh after the session ended at the backend says so.
        lock (app.Backend.Store) app.Backend.Store.Tokens.Clear();
        // The refresh is started but not awaited, because it finishes only after its
        // session-timeout dialog has been dismissed.
        var refresh = Run(history.PullToRefreshCommand);
        Assert.Contains(AppStrings.SessionTimeoutHeading, await Dialog(AppStrings.OkGotItButton));
        await refresh;
    }

    /// <summary>
    /// From More's Contact customer care to Contact us online, the second topic, Southtown #103 and
    /// <paramref name="comments"/> typed, as the user does; gives the contact page shown next.
    /// </summary>
    static async Task<Page> ContactPageAsync(string comments)
    {
        var faqs = await FromMore<FaqsViewModel>(NavigateTo.ContactCustomerCare);
        // Until the categories have loaded, the list holds a placeholder titled "Loading......",
        // so the wait is for a real category.
        await Until(() => faqs.FaqsCategoryList.FirstOrDefault(c => c.CategoryTitle != "Loading......"), "FAQ categories");
        await Press(await PageOf(faqs), AppStrings.ContactUsOnlineTitle);

        var topic = await Showing<SelectYourTopicViewModel>();
        var page = await PageOf(topic);
        // Index 1 is the topic that the feedback tests expect the backend to record as
        // BODYSHOP_ROYALTYCLUB_ACCOUNT.
        await Touch(page, topic.RadioButtonLabels[1].Title);
        await Press(page, "CONTINUE");

        page = await PageOf(await Showing<SelectYourRestaurantViewModel>());
        await Touch(page, "Yes");
        await Press(page, AppStrings.ContinueButtonText);

        // The restaurant picker is the Order tab's pickup list, whose cards the platform draws.
        var pickup = (await Showing<LocationViewModel>()).PickupModeViewModel;
        await OnMain(() => pickup.SearchBarText = "Southtown");
        await Run(pickup.SearchBarSearchCommand);
        // The platform draws these cards, so the card's command is run with the Southtown card as
        // its parameter instead of a tap on it.
        await Run(pickup.LocationCTAButtonTappedCommand, await Until(() => pickup.ActiveLocations.FirstOrDefault(c => c.Title == "Southtown #103"), "Southtown's card"));

        var experience = await Showing<YourExperienceViewModel>();
        // The page fills its fields from the flow once it has appeared; the user types after that.
        await Until(() => experience.IsInitialized ? experience : null, "the experience page filled");
        page = await PageOf(experience);
        // With no comments typed yet, Continue must still be disabled.
        Assert.True(experience.IsButtonDisabled);
        // The comments box is found by its placeholder text.
        await Type(page, "Your detailed feedback will help us provide a better experience for future orders.", comments);
        await Press(page, AppStrings.ContinueButtonText);

        return await PageOf(await Showing<ShareContactInformationViewModel>());
    }

    [Fact]
    public async Task Job28_FeedbackGoesFromTopicToThankYouAndTheBackendRecordsIt()
    {
        var email = await SignedInAsync();
        var page = await ContactPageAsync("The points did not arrive.");
        await Touch(page, AppStrings.YesByEmail);
        await Press(page, AppStrings.ContinueButtonText);

        var submit = await Showing<SubmitFeedbackViewModel>();
        // The member's name and email are shown on two lines for the user to confirm.
        Assert.Equal($"Tamsin Orchard\n{email}", submit.ContactInfoText);
        await Press(await PageOf(submit), AppStrings.SubmitFeedback);

        var thanks = await Showing<ThankYouFeedbackViewModel>();
        Assert.Contains(email, thanks.FeedbackText);
        var sent = app.Backend.Store.Feedbacks.Last();
        // The unit number 103 is the Southtown #103 store picked in the flow.
        Assert.Equal(("BODYSHOP_ROYALTYCLUB_ACCOUNT", "The points did not arrive.", email, 103), (sent.TopicType.ToString(), sent.Comments, sent.Email, sent.LocationUnitNumber));
        // Nothing in this flow asks for a time of day, so none is sent.
        Assert.Null(sent.TimeOfDay);
        await Press(await PageOf(thanks), "Close");
    }

    [Fact]
    public async Task Job28_AGuestsFeedbackWithoutContactIsThankedAndRecorded()
    {
        await OnMain(() => Get<IAccountService>().LogoutAsync());
        // The feedback list keeps entries from earlier tests, so only the entries after this count
        // are checked.
        var before = app.Backend.Store.Feedbacks.Count;
        var page = await ContactPageAsync("The line was long.");
        await Touch(page, AppStrings.NoButton);
        await Press(page, AppStrings.ContinueButtonText);

        await Press(await PageOf(await Showing<SubmitFeedbackViewModel>()), AppStrings.SubmitFeedback);
        await Press(await PageOf(await Showing<ThankYouFeedbackViewModel>()), "Close");
        var sent = Assert.Single(app.Backend.Store.Feedbacks.Skip(before));
        Assert.Equal(("BODYSHOP_ROYALTYCLUB_ACCOUNT", "The line was long.", 103), (sent.TopicType.ToString(), sent.Comments, sent.LocationUnitNumber));
    }

    [Fact]
    public async Task Job28_PickingAnotherTopicAfterContinuingAsksFirstAndCancelKeepsTheFirstTopic()
    {
        var topic = await Open<SelectYourTopicViewModel>();
        try
        {
            await Run(topic.SelectTopicCommand, topic.RadioButtonLabels[0]);
            await Run(topic.ContinueCommand);
            await Showing<SelectYourRestaurantViewModel>();

            // Picking topic 2 after continuing with topic 0 asks for confirmation; Cancel must
            // leave topic 0 chosen.
            Assert.Contains(AppStrings.SelectingDifferentTopic, await Answer(topic.SelectTopicCommand, AppStrings.CancelButton, parameter: topic.RadioButtonLabels[2]));
            Assert.Same(topic.RadioButtonLabels[0], topic.SelectedTopicOption);
            // Exactly one topic stays marked as selected.
            Assert.Equal([topic.RadioButtonLabels[0]], topic.RadioButtonLabels.Where(t => t.IsSelected));
        }
        finally
        {
            // The customer care flow's state is cleared even when an assertion fails, so that
            // later flows start without a topic.
            Get<CustomerCare>().Clear();
        }
    }

    [Fact]
    public async Task Job29_APrivacyPolicyTapOpensItsAddressOnTheDeviceAndPrivacyChoicesOpenOneTrustsPreferenceCentre()
    {
        await TapMore(NavigateTo.PrivacyPolicy);
        // DeviceApps.Started records each address the app asked the device to open, and the
        // privacy policy's address must be the last one.
        Assert.Equal(new Uri("https://www.restaurant.example/home/privacypolicy"), DeviceApps.Started.Last());

        // The request count is taken first, so that Skip isolates the one request this tap makes;
        // that request must carry the current activity.
        var asked = OTSDK.SharedInstance.PreferenceCenterRequests.Count;
        await TapMore(NavigateTo.YourPrivacyChoices);
        Assert.Same(Platform.CurrentActivity, OTSDK.SharedInstance.PreferenceCenterRequests.Skip(asked).Single());
    }
}
