/*
 * Handles the step after a forgotten-password email. The user enters the emailed temporary
 * password, a new password and its confirmation, and each is a ValidatableObject whose rules are
 * set in the constructor. Each text-change command validates its field and recomputes
 * IsButtonDisabled from all three. ResetPasswordAsync signs in with the temporary password for the
 * email received through ApplyQueryAttributes, sends the change request with the refresh token
 * from that login, and pops back with a ChangePasswordRequest flag. An invalid or expired
 * temporary password offers a resend through ResentAsync.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Application;
using OBDATEC.Mobile.CX.Maui.Validations;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;

public partial class TemporaryPasswordViewModel : LogInSignUpViewModel
{
    #region PrivateVariables

    /// <summary>
    /// Stays empty until ApplyQueryAttributes supplies it, and ResentAsync does nothing while it is
    /// blank or whitespace.
    /// </summary>
    string forgetPasswordEmail = string.Empty;

    #endregion

    #region Constructors

    public TemporaryPasswordViewModel(
        IAccountService accountService,
        IApplicationService applicationService) : base(accountService, applicationService)
    {
        TempPassword = new ValidatableObject<string>();
        NewPassword = new ValidatableObject<string>();
        ConfirmPassword = new ValidatableObject<string>();
        
        // The rules are added only after the three objects exist, because ConfirmPassword's match
        // rule is built from the NewPassword instance created just above.
        AddValidations();
    }

    #endregion

    #region Methods

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        IsButtonDisabled = true;
        // ConfirmPassword is left out here, since it is checked silently each time the new
        // password changes.
        SilentlyValidateInputs(TempPassword, NewPassword);
    }
    
    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // A missing key or a non-string value leaves the previously stored email unchanged.
        if (query.TryGetValue("forgetPasswordEmail", out object? forgetPasswordEmailParam))
        {
            if (forgetPasswordEmailParam is string forgetPasswordEmailString)
            {
                forgetPasswordEmail = forgetPasswordEmailString;
            }
        }
    }

    #endregion

    #region RelayCommand

    [RelayCommand]
    private void ValidateTempPasswordText()
    {
        TempPassword.Validate();
        // Every field command recomputes the flag from all three fields, not just from the one
        // that was edited.
        IsButtonDisabled = !CheckCanResetPassword();
    }

    [RelayCommand]
    private async Task ResentAsync()
    {
        if (string.IsNullOrWhiteSpace(forgetPasswordEmail))
        {
            return;
        }

        try
        {
            await SetIsBusyAsync(true);
            EmailRequest emailRequest = new()
            {
                Email = forgetPasswordEmail
            };
            // If this request throws, the catch clears the busy state and the exception is
            // swallowed without any message to the user.
            await AccountService.ResetPasswordAsync(emailRequest);
            await SetIsBusyAsync(false);
            List<IDialogItem> buttonOptions =
            [
                new DialogButtonItem
                {
                    Title = AppStrings.OkGotItButton,
                    ButtonStyle = ButtonStyle.Primary
                }
            ];
            await Dialog.ShowAlertAsync(
                buttonOptions,
                AppStrings.EmailSuccessfullyResentText,
                AppStrings.ResentTempPasswordText);
        }
        catch (Exception)
        {
            await SetIsBusyAsync(false);
        }
    }
    
    [RelayCommand]
    private void ValidateNewPasswordText()
    {
        NewPassword.Validate();
        // The confirmation depends on the new password through its match rule, so it is re-checked
        // whenever the new password changes.
        SilentlyValidateInputs(ConfirmPassword);
        IsButtonDisabled = !CheckCanResetPassword();
    }

    [RelayCommand]
    private void ValidateConfirmPasswordText()
    {
        ConfirmPassword.Validate();
        IsButtonDisabled = !CheckCanResetPassword();
    }

    [RelayCommand]
    private async Task ResetPasswordAsync()
    {
        // This guard stops the reset while the fields are invalid, because the command itself
        // declares no CanExecute.
        if (IsButtonDisabled)
        {
            return;
        }
        
        await SetIsBusyAsync(true);
        ChangePasswordRequest changePasswordRequest = new()
        {
            Password = TempPassword.Value,
            NewPassword = NewPassword.Value
        };
        
        // The login uses the email from the query, the temporary password and the ForgotPassword
        // intent.
        LoginRequest loginRequest = GetLoginRequest(forgetPasswordEmail, changePasswordRequest.Password, LoginIntent.ForgotPassword);
        
        try
        {
            await LoginAsync(loginRequest);

            // This is read only after LoginAsync has completed, and if the security context has no
            // token, RefreshToken is set to null.
            changePasswordRequest.RefreshToken = SecurityContext.Token?.RefreshToken;
            
            await AccountService.ChangePasswordRequestAsync(changePasswordRequest);
            
            await SetIsBusyAsync(false);

            // Goes back to the previous page with ChangePasswordRequest set to true in the
            // navigation parameters.
            await Navigation.PopAsync(
                new Dictionary<string, object>
                {
                    { "ChangePasswordRequest", true }
                }
            );
        }
        catch (Exception ex)
        {
            await SetIsBusyAsync(false);
            
            // Only the two temporary-password error codes get a resend dialog. Any other
            // AppException, or any exception that is not an AppException, goes to the shared
            // handler with this screen's name.
            if (ex is AppException appException)
            {
                switch (appException.ErrorCode)
                {
                    case ErrorCode.IncorrectUsernameOrPassword:
                        DialogButtonItem? option1 = await ShowForgetPasswordErrorAsync(AppStrings.ResendPasswordButton,
                            AppStrings.TemporaryPasswordInvalidHeading,
                            AppStrings.TemporaryPasswordInvalidMessage);
                        // When the dialog returns a button item, ResentAsync requests a new email,
                        // and a null result does nothing.
                        if (option1 != null)
                        {
                            await ResentAsync();
                        }
                        break;
                    
                    case ErrorCode.TemporaryPasswordExpired:
                        DialogButtonItem? option2 = await ShowForgetPasswordErrorAsync(AppStrings.ResendPasswordButton,
                            AppStrings.TemporaryPasswordExpiredHeading,
                            AppStrings.TemporaryPasswordExpiredMessage);
                        if (option2 != null)
                        {
                            await ResentAsync();
                        }
                        break;
                    
                    default:
                        await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
                        break;
                }
            }
            else
            {
                await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
            }
        }
    }

    /// <summary>
    /// Only used for the case that there's exception when submitting Temp Password
    /// </summary>
    private async Task<DialogButtonItem?> ShowForgetPasswordErrorAsync(string buttonTitle, string heading, string message)
    {
        List<IDialogItem>  buttonOptions =
        [
            new DialogButtonItem
            {
                Title = buttonTitle,
                ButtonStyle = ButtonStyle.Primary
            }
        ];
        return await Dialog.ShowAlertAsync(buttonOptions, heading, message);
    }

    private bool CheckCanResetPassword()
    {
        // All three fields must pass, which means ConfirmPassword must also equal NewPassword
        // under its pair rule.
        return TempPassword.IsValid
               && NewPassword.IsValid
               && ConfirmPassword.IsValid;
    }

    private void AddValidations()
    {
        // The temporary and new passwords share the same two rules: the value must be non-empty
        // and must then meet the password requirements.
        TempPassword.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = AppStrings.PleaseEnterYourPassword
        });
        TempPassword.Validations.Add(new IsValidPasswordRule<string>
        {
            ValidationMessage = AppStrings.PasswordRequirementsText
        });

        NewPassword.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = AppStrings.PleaseEnterYourPassword
        });
        NewPassword.Validations.Add(new IsValidPasswordRule<string>
        {
            ValidationMessage = AppStrings.PasswordRequirementsText
        });
        
        ConfirmPassword.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.ConfirmPasswordText });
        // The confirmation only has to be non-empty and equal to NewPassword, and it is not
        // checked against the password requirements itself.
        ConfirmPassword.Validations.Add(new MatchPairValidationRule<string>(NewPassword) { ValidationMessage = AppStrings.PasswordConfirmPasswordText });
    }

    #endregion

    #region Properties

    [ObservableProperty] ValidatableObject<string> tempPassword;
    [ObservableProperty] ValidatableObject<string> newPassword;
    [ObservableProperty] ValidatableObject<string> confirmPassword;
    
    /// <summary>
    /// Set to true in InitializeAsync, and cleared only when CheckCanResetPassword passes.
    /// </summary>
    [ObservableProperty] bool isButtonDisabled;

    #endregion
}
