/*
 * Drives the sign-up, sign-in, password reset, outside sign-in and sign-out screens through their
 * view models and pages with AppFixture's helpers. Each outcome is checked in three places: the
 * signed-in user from ISecurityContextProvider, the test backend's Store, and the mails in its
 * Outbox. Most tests start from SignedInAsync and then log out, so they have a known account
 * without being signed in. A step that shows a dialog is tapped without waiting, the dialog is
 * found and answered with Asked or Answer, and only then is the tapped command's task awaited. UI
 * state is read and written through OnMain.
 */
using System.Windows.Input;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Security;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;
using OBDATEC.Mobile.CX.Maui.ViewModels.More;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.MFA;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.TNC;
using static OBDATEC.Mobile.CX.Tests.AppFixture;

namespace OBDATEC.Mobile.CX.Tests.Jobs;

/// <summary>Jobs 2-5: sign up, sign in (new-device code, temporary password), outside sign-in, sign out.</summary>
[Collection(AppCollection.Name)]
public class AccountJobTests(AppFixture app) : IAsyncLifetime
{
    /// <summary>
    /// Typed into both password boxes at sign-up and into the sign-in form; Job02 expects sign-up
    /// to pass with it.
    /// </summary>
    const string Password = "Secret#123";

    public Task InitializeAsync() => Task.CompletedTask;

    /// <summary>
    /// Each test leaves the app on the page it starts on (the start test reads it), and goes on off the
    /// app's main thread, where the next test must not run.
    /// </summary>
    public async Task DisposeAsync()
    {
        // The navigation is skipped when the location already reads //HomeView, so a test that
        // ends at home adds no extra navigation.
        await OnMain(() => Shell.Current.CurrentState.Location.OriginalString == "//HomeView" ? Task.CompletedTask : Shell.Current.GoToAsync("//HomeView"));
        await Task.Yield();
    }

    /// <summary>
    /// Null once nobody is signed in, which is how the tests assert a sign-out or a refused
    /// sign-in.
    /// </summary>
    static string SignedInEmail => Get<ISecurityContextProvider>().User?.Email;

    [Fact]
    public async Task Job02_SignUpAgreesToTheTermsCreatesTheAccountAndSignsIn()
    {
        // A new address each time, so the backend has no account for it yet even though the tests
        // share one app and backend.
        var email = NewEmail();
        var signUp = await Open<SignUpViewModel>();
        var page = await PageOf(signUp);
        // Typed with spaces around it; the check against the stored account below expects them
        // trimmed away.
        await Type(page, "First Name", " Wilda ");
        await Type(page, "Last Name", "Fenmore");
        // The optional ZIP is left empty, and the account is still created.
        await Type(page, "ZIP Code (optional)", "");
        await Type(page, "Email", email);
        await Type(page, "Password", Password);
        await Type(page, "Confirm Password", Password);

        // Two quick taps on the emails switch leave its thumb where it was.
        var emails = await OnMain(() => Tree(page).OfType<CustomSwitchView>().Single());
        // The thumb is taken as the last Border in the switch's visual tree.
        var thumb = await OnMain(() => Tree(emails).OfType<Border>().Last());
        // Until keeps polling while this returns null, which it does during a TranslateToAsync
        // animation; at rest it gives the boxed TranslationX, which is non-null even when the
        // offset is 0.
        Task<object> AtRest() => Until(() => thumb.AnimationIsRunning("TranslateToAsync") ? null : (object)thumb.TranslationX, "the switch at rest");
        var start = await AtRest();
        await TapOn(emails);
        await TapOn(emails);
        // Both positions are read at rest, so an equal offset shows that the second tap undid the
        // first.
        Assert.Equal(start, await AtRest());

        // Not awaited: creating the account waits on the terms popup, so this task is held and
        // awaited once the terms are agreed to.
        var creating = Press(page, "CREATE ACCOUNT");
        var terms = await Showing<TermAndConditionViewModel>();
        Assert.Contains("<html", terms.TncText);
        // The terms are accepted by setting IsAccepted and running CheckedChangedCommand, both
        // before AgreeCommand.
        await OnMain(() => terms.IsAccepted = true);
        await Run(terms.CheckedChangedCommand);
        await Run(terms.AgreeCommand);
        await creating;

        Assert.Equal(email, SignedInEmail);
        Assert.Equal("Wilda", app.Backend.Store.Accounts[email].User.FirstName);
        Assert.DoesNotContain(Shown(), p => p.BindingContext is SignUpViewModel);
        // The terms agreed to during sign-up count as the latest ones for the new account.
        Assert.True(await Get<IAccountService>().GetIsTermsAndConditionLatestAsync());
    }

    [Fact]
    public async Task Job02_SignUpShowsTheMessageOfAnEmptyNameAndTellsOfAnEmailInUse()
    {
        // An existing account, signed out, so its email is already in use.
        var email = await SignedInAsync();
        await OnMain(() => Get<IAccountService>().LogoutAsync());
        var signUp = await Open<SignUpViewModel>();
        var page = await PageOf(signUp);
        await Type(page, "Email", email);
        // Clearing the first name shows its message on the page and disables the button.
        await Type(page, "First Name", "");
        Assert.Contains(AppStrings.EnterFirstNameText, await OnMain(() => Texts(page).ToList()));
        Assert.True(signUp.IsButtonDisabled);

        // The command is run directly although the button is disabled; the dialog it shows is
        // about the email in use.
        var (creating, texts) = await Asked(signUp.CreateAccountNowCommand);
        Assert.Contains(AppStrings.EmailAlreadyInUseHeading, texts);
        await creating;
        Assert.Null(SignedInEmail);
        await Run(signUp.CloseCommand);
    }

    [Fact]
    public async Task Job02_AnUnknownReferralCodeIsRefusedBeforeTheTermsAreShown()
    {
        var signUp = await Open<SignUpViewModel>();
        // Values are set straight on the view model; only the referral code is wrong.
        await OnMain(() =>
        {
            signUp.FirstName.Value = "Tamsin";
            signUp.LastName.Value = "Quillby";
            signUp.Email.Value = NewEmail();
            signUp.Password.Value = signUp.ConfirmPassword.Value = Password;
            signUp.ReferralCode.Value = "NO-SUCH-CODE";
            return 0;
        });

        var (creating, texts) = await Asked(signUp.CreateAccountNowCommand);
        Assert.Contains(AppStrings.InvalidReferralCodeErrorDialogTitle, texts);
        await creating;
        // The code is refused before the terms popup opens, and no account exists for the email
        // afterwards.
        Assert.DoesNotContain(Shown(), p => p.BindingContext is TermAndConditionViewModel);
        Assert.False(app.Backend.Store.Accounts.ContainsKey(signUp.Email.Value));
        await Run(signUp.CloseCommand);
    }

    [Fact]
    public async Task Job03_SignInWithEmailAndPasswordSignsTheUserIn()
    {
        var email = await SignedInAsync();
        await OnMain(() => Get<IAccountService>().LogoutAsync());
        var logIn = await Open<LogInViewModel>();
        // An empty email with a valid password gives the email's error and keeps the button
        // disabled.
        await Fill(logIn, "", Password);
        Assert.Equal(AppStrings.PleaseEnterYourEmailAddress, logIn.Email.Errors.First());
        Assert.True(logIn.IsButtonDisabled);

        await Fill(logIn, email, Password);
        await Run(logIn.LogInNowCommand);

        Assert.Equal(email, SignedInEmail);
        Assert.DoesNotContain(Shown(), p => p.BindingContext == logIn);
    }

    [Fact]
    public async Task Job03_SignInOnANewDeviceTakesTheMailedCodeOnlyAndSignsIn()
    {
        var email = await SignedInAsync();
        await OnMain(() => Get<IAccountService>().LogoutAsync());
        var account = app.Backend.Store.Accounts[email];
        // Locked as OnBackend locks it; the account then knows only another device, so this app
        // counts as new.
        lock (app.Backend.Store) { account.Devices.Clear(); account.Devices.Add("another-phone"); }
        var logIn = await Open<LogInViewModel>();
        await Fill(logIn, email, Password);

        // The new-device dialog is answered with SendCodeButton, and its text names the email.
        var (signingIn, texts) = await Asked(logIn.LogInNowCommand, AppStrings.SendCodeButton);
        Assert.Contains(AppStrings.NewDeviceHeading, texts);
        Assert.Contains(texts, t => t.Contains(email));
        var popup = await Showing<NewDeviceCodeViewModel>();
        var page = await PageOf(popup);
        // The code is the body of the last mail sent to this email.
        var code = (await Until(() => app.Backend.Outbox.LastOrDefault(m => m.To == email), "code mail")).Body;

        // A wrong code that surely differs from the mailed one.
        await Type(page, AppStrings.Code, code == "000000" ? "111111" : "000000");
        await Press(page, AppStrings.SignInText);
        Assert.Contains(AppStrings.CodeErrorMessage, await OnMain(() => Texts(page).ToList()));
        Assert.Null(SignedInEmail);

        // The right code with a hyphen after three characters, e.g. 123456 typed as 123-456,
        // clears the error and signs in.
        await Type(page, AppStrings.Code, code[..3] + "-" + code[3..]);
        Assert.DoesNotContain(AppStrings.CodeErrorMessage, await OnMain(() => Texts(page).ToList()));
        await Press(page, AppStrings.SignInText);
        await signingIn;
        Assert.Equal(email, SignedInEmail);
        // The device that was already listed is kept.
        Assert.Contains("another-phone", account.Devices);
        Assert.DoesNotContain(Shown(), p => p.BindingContext == popup || p.BindingContext == logIn);
    }

    [Fact]
    public async Task Job03_AForgottenPasswordIsResetWithTheMailedTemporaryOne()
    {
        var (email, logIn, reset, temporary) = await ForgottenPassword();
        await EnterTemporary(reset, temporary);

        var (resetting, texts) = await Asked(reset.ResetPasswordCommand);
        Assert.Contains(AppStrings.PasswordSuccessfullyResetHeading, texts);
        await resetting;
        // The backend now stores the new password that EnterTemporary typed.
        Assert.Equal("Brand#New456", app.Backend.Store.Accounts[email].Password);
        Assert.Equal(email, SignedInEmail);
        // Until returns on any non-null result, so the empty string marks both pages as gone and
        // null keeps it waiting.
        await Until(() => Shown().Any(p => p.BindingContext == logIn || p.BindingContext == reset) ? null : "", "sign-in pages closed");
    }

    [Fact]
    public async Task Job03_AWrongTemporaryPasswordOffersToMailANewOne()
    {
        var (email, logIn, reset, temporary) = await ForgottenPassword();
        await EnterTemporary(reset, "Wrong#1234");

        // One list serves both Answer calls: each adds its dialog, so the second waits for the
        // dialog after the first.
        var before = await Dialogs();
        var resetting = Tap(reset.ResetPasswordCommand);
        Assert.Contains(AppStrings.TemporaryPasswordInvalidHeading, await Answer(before, AppStrings.ResendPasswordButton));
        Assert.Contains(AppStrings.EmailSuccessfullyResentText, await Answer(before));
        await resetting;

        Assert.Null(SignedInEmail);
        var mails = app.Backend.Outbox.Where(m => m.To == email).ToList();
        // Two mails go to this address: the one from ForgottenPassword and the resend, whose body
        // is the temporary password the account now holds.
        Assert.Equal(2, mails.Count);
        Assert.Equal(app.Backend.Store.Accounts[email].TemporaryPassword, mails[1].Body);
        await Run(reset.CloseCommand);
        await Run(logIn.CloseCommand);
    }

    [Fact]
    public async Task Job03_AnUnknownEmailIsToldAndTryingAgainWithTheRightOneMailsTheTemporaryPassword()
    {
        var email = await SignedInAsync();
        await OnMain(() => Get<IAccountService>().LogoutAsync());
        var logIn = await Open<LogInViewModel>();
        // A prefix makes an address the backend has no account for.
        await OnMain(() => logIn.Email.Value = "nobody." + email);

        var before = await Dialogs();
        var asking = Tap(logIn.ForgotPasswordCommand);
        // The dialogs come in this order: the one asking for the email, then the not-found one,
        // then the email dialog again with its box set to the right address.
        await Answer(before, AppStrings.SendEmailText);
        Assert.Contains(AppStrings.EmailNotFoundText, await Answer(before, AppStrings.TryAgainButton));
        await Answer(before, AppStrings.SendEmailText, dialog => dialog.GetVisualTreeDescendants().OfType<Entry>().Single().Text = email);
        await asking;

        var reset = await Showing<TemporaryPasswordViewModel>();
        // Exactly one mail reached the right address.
        Assert.Single(app.Backend.Outbox, m => m.To == email);
        await Run(reset.CloseCommand);
        await Run(logIn.CloseCommand);
    }

    [Fact]
    public async Task Job03_AWrongPasswordIsToldAndNobodyIsSignedIn()
    {
        var email = await SignedInAsync();
        await OnMain(() => Get<IAccountService>().LogoutAsync());
        var logIn = await Open<LogInViewModel>();
        await Fill(logIn, email, "Wrong#1234");

        // The wrong-password dialog is closed with CancelButton.
        var (signingIn, texts) = await Asked(logIn.LogInNowCommand, AppStrings.CancelButton);
        Assert.Contains(AppStrings.InvalidUsernameOrPasswordHeading, texts);
        await signingIn;
        Assert.Null(SignedInEmail);
        await Run(logIn.CloseCommand);
    }

    [Fact]
    public async Task Job04_OutsideSignInIsRefusedAndTheUserIsToldSignInFailed()
    {
        await OnMain(() => Get<IAccountService>().LogoutAsync());
        var logIn = await Open<LogInViewModel>();

        // The outside provider is passed as the command's parameter; the test backend refuses it
        // and a system error dialog shows.
        var (signingIn, texts) = await Asked(logIn.SocialCommand, parameter: SocialType.Google);
        Assert.Contains(AppStrings.SystemErrorHeading, texts);
        await signingIn;

        Assert.Null(SignedInEmail);
        // The sign-in page stays open for another try.
        Assert.Contains(Shown(), p => p.BindingContext == logIn);
        await Run(logIn.CloseCommand);
    }

    [Fact]
    public async Task Job05_SignOutFromMoreEndsTheSessionAndEmptiesTheCart()
    {
        await SignedInAsync();
        var cart = Get<IShoppingCartService>();
        // A meal with quantity 2 goes into the cart, so emptying it shows in the count below.
        await cart.InsertUserMealIntoCacheAsync(new UserMeal { Recipes = [new MealRecipe { Quantity = 2 }] });
        var more = await Tab<MoreViewModel>("More");
        // The sign-out entry is the item whose NavigateTo is ReturnToHomescreen, looked for across
        // every group.
        var signOut = await Until(() => more.MoreItemViewModels.SelectMany(g => g).FirstOrDefault(i => i.NavigateTo == NavigateTo.ReturnToHomescreen), "sign-out item");

        // The item is passed as the command's parameter, and the confirm dialog is answered with
        // the sign-out button.
        var (signingOut, texts) = await Asked(more.TapMoreMenuItemCommand, AppStrings.YesSignOutText, signOut);
        Assert.Contains(AppStrings.SignoutMessageText, texts);
        await signingOut;

        Assert.Null(SignedInEmail);
        Assert.Equal(0, await cart.GetUserMealRecipeCountAsync());
        Assert.EndsWith("/Home", await OnMain(() => Shell.Current.CurrentState.Location.OriginalString));
    }

    /// <summary>
    /// Taps a command that asks with a dialog, waits for that dialog (not one left open before it),
    /// taps <paramref name="tap"/> and gives the command's run and the dialog's texts.
    /// </summary>
    static async Task<(Task Run, List<string> Texts)> Asked(ICommand command, string tap = null, object parameter = null)
    {
        // Taken before the tap, so a dialog already open is not mistaken for the new one.
        var before = await Dialogs();
        // Not awaited: the command waits on the dialog until it is answered.
        var run = Tap(command, parameter);
        return (run, await Answer(before, tap));
    }

    /// <summary>
    /// Copied to a list on the main thread, so later changes to the shown pages don't alter it.
    /// </summary>
    static Task<List<CustomDialogView>> Dialogs() => OnMain(() => Shown().OfType<CustomDialogView>().ToList());

    /// <summary>Waits for a dialog not in <paramref name="seen"/> (and adds it), lets <paramref name="type"/> fill its boxes, taps <paramref name="tap"/> and gives its texts.</summary>
    static async Task<List<string>> Answer(List<CustomDialogView> seen, string tap = null, Action<CustomDialogView> type = null)
    {
        // Picks the newest dialog not yet seen; null while there is none, which keeps Until
        // waiting.
        var dialog = await Until(() => Shown().OfType<CustomDialogView>().Except(seen).LastOrDefault(), "dialog");
        seen.Add(dialog);
        if (type != null)
            await OnMain(() => { type(dialog); return 0; });
        return await Dialog(tap);
    }

    /// <summary>A signed-out account's forgotten password: the sign-in page, the temporary password page and the mailed password.</summary>
    async Task<(string, LogInViewModel, TemporaryPasswordViewModel, string)> ForgottenPassword()
    {
        var email = await SignedInAsync();
        await OnMain(() => Get<IAccountService>().LogoutAsync());
        var logIn = await Open<LogInViewModel>();
        await OnMain(() => logIn.Email.Value = email);
        // The whole forgot-password command is awaited, so the reset page and the mail exist
        // before they are looked for.
        await (await Asked(logIn.ForgotPasswordCommand, AppStrings.SendEmailText)).Run;
        var reset = await Showing<TemporaryPasswordViewModel>();
        // The mail's body is the temporary password.
        var mail = await Until(() => app.Backend.Outbox.LastOrDefault(m => m.To == email), "password mail");
        return (email, logIn, reset, mail.Body);
    }

    static async Task EnterTemporary(TemporaryPasswordViewModel reset, string temporary)
    {
        await OnMain(() =>
        {
            reset.TempPassword.Value = temporary;
            reset.NewPassword.Value = reset.ConfirmPassword.Value = "Brand#New456";
            return 0;
        });
        // The validate commands run after the values are set, so each field's errors and the
        // button reflect them.
        await Run(reset.ValidateTempPasswordTextCommand);
        await Run(reset.ValidateNewPasswordTextCommand);
        await Run(reset.ValidateConfirmPasswordTextCommand);
    }

    static async Task Fill(LogInViewModel logIn, string email, string password)
    {
        await OnMain(() => logIn.Email.Value = email);
        await OnMain(() => logIn.Password.Value = password);
        // Password is validated before email; Job03 then reads the email's errors.
        await Run(logIn.ValidatePasswordTextCommand);
        await Run(logIn.ValidateEmailTextCommand);
    }
}
