/*
 * Runs the popup where a user enters an emailed code to confirm sign-in on a new device.
 * GetResultAsync stores the caller's token, disables the button and returns a task that completes
 * with null once the popup is closed or the code is accepted. SignInAsync sends the token and the
 * hyphen-free code for confirmation; on success it closes the popup, records analytics and moves
 * to the main shell. ResendEmailAsync requests another code with the same token. A rejected code
 * is shown through a server rule on the code field, which ValidateFormatedCode clears on the next
 * check.
 */
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Analytics;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.Validations;
using System.Diagnostics.CodeAnalysis;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.MFA;

public partial class NewDeviceCodeViewModel : BaseViewModel, IModalPopupParam<string, object>
{
    /// <summary>
    /// Only assigned in GetResultAsync, so that must run before CloseAsync or SignInAsync use it.
    /// </summary>
    private TaskCompletionSource<object?> taskCompletionSource;
    private readonly IAccountService accountService;
    private string token;
    private ServerExceptionRule serverExceptionRule;
    [ObservableProperty]
    private ValidatableObject<string> formatedCode;
    [ObservableProperty]
    private bool isButtonDisabled;

    public NewDeviceCodeViewModel(IAccountService accountService)
    {
        FormatedCode = new ValidatableObject<string>();
        this.accountService = accountService;
        AddValidations();
    }

    [RelayCommand]
    public async Task CloseAsync()
    {
        taskCompletionSource.TrySetResult(null);
        await Navigation.PopModalPopupAsync(true);
    }

    [RelayCommand]
    public async Task SignInAsync()
    {
        // The command can still be invoked while the button is disabled, so it returns early here.
        if (IsButtonDisabled)
            return;

        try
        {
            var code = FormatedCode.Value.RemoveHyphens();
            await accountService.MFAConfirmAsync(new MFACodeConfirmationRequest { Token = token, Code = code });
            await Navigation.PopModalPopupAsync(true);
            taskCompletionSource.TrySetResult(null);
            // A failure in Radar.SetUserId is swallowed so it cannot stop the navigation that
            // follows.
            try
            {
                Radar.SetUserId();
            }
            catch { }
            FirebaseAnalytics.SignIn(
                AnalyticsScreen.SignIn.ToString(),
                AppStrings.SignInButton,
                Option.Email.ToString(),
                "Sign in code"
            );
            await Navigation.NavigateToAsync("//AppShell");
        }
        catch (AppException ex)
        {
            if (ex.ErrorCode == ErrorCode.MFAIncorrectCode)
            {
                // Uses the error code's name when the message is empty, and a mapped entry from
                // Constants.MFAErrorModals when one exists; the result only feeds analytics.
                var errorModal = string.IsNullOrEmpty(ex.Message) ? ex.ErrorCode.ToString() : ex.Message;
                if (Constants.MFAErrorModals.TryGetValue(ex.ErrorCode, out var mfaErrorModal))
                    errorModal = mfaErrorModal;

                FirebaseAnalytics.MFAErrors(
                    AnalyticsScreen.SignIn.ToString(),
                    errorModal
                );

                // The rejection message is held on the server rule and the field is revalidated;
                // ValidateFormatedCode clears it on the next check.
                serverExceptionRule.ValidationMessage = AppStrings.CodeErrorMessage;
                FormatedCode.Validate(false);
            }
            else
            {
                FirebaseAnalytics.Error(
                    AnalyticsScreen.SignIn.ToString(),
                    AppStrings.SignInButton,
                    ErrorType.invalidCode.ToString(),
                    "Sign in code"
                );
                await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
            }

        }
        catch (Exception ex)
        {
            FirebaseAnalytics.Error(
                AnalyticsScreen.SignIn.ToString(),
                AppStrings.SignInButton,
                ErrorType.invalidCode.ToString(),
                "Sign in code"
            );
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
        }
    }

    [RelayCommand]
    public async Task ResendEmailAsync()
    {
        await SetIsBusyAsync(true);
        try
        {
            await accountService.MFASendEmailAsync(token);
        }
        catch (Exception ex)
        {
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
        }
        finally
        {
            await SetIsBusyAsync(false);
        }
    }

    [RelayCommand]
    public void ValidateFormatedCode()
    {
        // Clears any message left by a rejected SignInAsync before revalidating; the button is
        // enabled only when Validate(false) returns true.
        if (!string.IsNullOrEmpty(serverExceptionRule.ValidationMessage))
            serverExceptionRule.ValidationMessage = string.Empty;

        IsButtonDisabled = !FormatedCode.Validate(false);
    }

    public Task<object?> GetResultAsync(string input)
    {
        // A new completion source is created each time the popup opens, and the button starts
        // disabled until the code passes validation.
        taskCompletionSource = new TaskCompletionSource<object?>();
        IsButtonDisabled = true;
        token = input;
        return taskCompletionSource.Task;
    }

    void AddValidations()
    {
        // Kept in a field so SignInAsync and ValidateFormatedCode can set and clear its message.
        serverExceptionRule = new ServerExceptionRule();
        FormatedCode.Validations.Add(serverExceptionRule);
        FormatedCode.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.CodeErrorMessage });
        FormatedCode.Validations.Add(new CodeRule { ValidationMessage = AppStrings.CodeErrorMessage });
    }
}
