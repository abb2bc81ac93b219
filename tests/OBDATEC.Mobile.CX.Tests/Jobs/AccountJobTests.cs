using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Security;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.MFA;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.TNC;
using static OBDATEC.Mobile.CX.Tests.AppFixture;

namespace OBDATEC.Mobile.CX.Tests.Jobs;

/// <summary>Jobs 2-5: sign up, sign in (new-device code, temporary password), outside sign-in, sign out.</summary>
[Collection(AppCollection.Name)]
public class AccountJobTests(AppFixture app)
{
    const string Password = "Secret#123";

    static string SignedInEmail => Get<ISecurityContextProvider>().User?.Email;

    static AccountJobTests() { System.Diagnostics.Trace.Listeners.Add(new System.Diagnostics.TextWriterTraceListener("/tmp/jacct_trace.txt")); System.Diagnostics.Trace.AutoFlush = true; }

    async Task Dump()
    {
        await Task.Delay(1000);
        File.WriteAllText("/tmp/jacct_dbg.txt", string.Join("\n", (await OnMain(() => Shown().Select(p => p.GetType().Name + " " + p.BindingContext?.GetType().Name + " " + (p is OBDATEC.Mobile.CX.Maui.Controls.CustomDialogView d ? d.FindByName<Label>("titleLabel").Text + " / " + d.FindByName<Label>("messageLabel").Text : "")).ToList())).Concat(app.Requests.Select(r => r.Url + " " + r.Status))));
    }

    [Fact]
    public async Task Job02_SignUpAgreesToTheTermsCreatesTheAccountAndSignsIn()
    {
        var email = NewEmail();
        var signUp = await Open<SignUpViewModel>();
        await OnMain(() =>
        {
            signUp.FirstName.Value = " Grace ";
            signUp.LastName.Value = "Hopper";
            signUp.ZipCode.Value = "10001";
            signUp.Email.Value = email;
            signUp.Password.Value = signUp.ConfirmPassword.Value = Password;
            return 0;
        });
        await Run(signUp.ValidateConfirmPasswordTextCommand);
        Assert.False(signUp.IsButtonDisabled);

        var creating = Tap(signUp.CreateAccountNowCommand);
        var terms = await Showing<TermAndConditionViewModel>();
        Assert.Contains("<html", terms.TncText);
        await OnMain(() => terms.IsAccepted = true);
        await Run(terms.CheckedChangedCommand);
        await Run(terms.AgreeCommand);
        try { await creating; } catch { await Dump(); throw; }

        Assert.Equal(email, SignedInEmail);
        Assert.Equal("Grace", app.Backend.Store.Accounts[email].User.FirstName);
        Assert.DoesNotContain(Shown(), p => p.BindingContext is SignUpViewModel);
    }
}
