/*
 * Drives the sign-in popup: it holds the email and password fields with their validation rules,
 * enables the sign-in button from their state, and runs the login, forgot-password and new-device
 * verification flows. ApplyQueryAttributes stores a change-password flag, and ForgotPasswordAsync
 * stores the email it sent a reset to. When both are set on this instance, InitializeAsync shows a
 * reset-success dialog and closes the popup. If login fails with a multi-factor error, the user is
 * asked to send a code, and a modal popup for that code opens with the token from the error.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Helpers;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Analytics;
using OBDATEC.Mobile.CX.Maui.Services.Application;
using OBDATEC.Mobile.CX.Maui.Tracking.Traceables;
using OBDATEC.Mobile.CX.Maui.Validations;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.MFA;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups
{
    public partial class LogInViewModel : LogInSignUpViewModel
    {
        #region Private Variables

        /// <summary>
        /// Assigned before the reset request is sent, so it stays set even when the request fails.
        /// It is passed on to TemporaryPasswordViewModel under the key "forgetPasswordEmail".
        /// </summary>
        private string forgetPasswordEmail;

        /// <summary>
        /// Changes only when the query carries a bool under the ChangePasswordRequest key.
        /// </summary>
        private bool hasForgotPasswordDone;
        [ObservableProperty]
        private ValidatableObject<string> email;
        [ObservableProperty]
        private ValidatableObject<string> password;
        [ObservableProperty]
        bool isButtonDisabled;

        #endregion

        #region Properties

        /// <summary>
        /// Both parts are needed. For example, if the flag is true but no reset email was recorded,
        /// this is false and InitializeAsync skips the success dialog.
        /// </summary>
        private bool isForForgetPassword => hasForgotPasswordDone && !string.IsNullOrEmpty(forgetPasswordEmail);

        #endregion

        #region Constructor

        /// <inheritdoc />
        public LogInViewModel(IAccountService accountService, IApplicationService applicationService) : base(accountService, applicationService)
        {
            // Both fields must exist before AddValidations, which adds rules to their Validations
            // lists.
            Email = new ValidatableObject<string>();

            Password = new ValidatableObject<string>();
            AddValidations();
        }

        #endregion

        #region Overrides

        /// <inheritdoc />
        public override async Task InitializeAsync()
        {
            FirebaseAnalytics.TrackScreenView(AnalyticsScreen.SignIn);
            // The button starts disabled on every initialization. Only ValidateEmailText and
            // ValidatePasswordText enable it again.
            IsButtonDisabled = true;
            if (isForForgetPassword)
            {
                await ChangePasswordAsync();
            }
        }

        /// <inheritdoc />
        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            // A missing key or a non-bool value leaves the previous flag as it was.
            if (query.TryGetValue(nameof(ParameterKeys.ChangePasswordRequest), out var value) && value is bool changePasswordRequest)
            {
                hasForgotPasswordDone = changePasswordRequest;
            }
            // The base class receives the same query after the flag has been read.
            base.ApplyQueryAttributes(query);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Forgots password.
        /// </summary>
        /// <returns>Task Result</returns>
        [RelayCommand]
        private async Task ForgotPasswordAsync()
        {
            // The dialog text box starts with the current Email value and checks for a non-empty,
            // well-formed address with its own rules.
            var response = await Dialog.ShowAlertAsync(new List<IDialogItem>()
            {
                new DialogTextBoxItem
                {
                    Keyboard = Keyboard.Email,
                    MaxLength = 50,
                    LabelText = "Email",
                    Value = Email.Value,
                    IsFocus = true,
                    Validations = new List<IValidationRule<string>>() { new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.PleaseEnterYourEmailAddress }, new EmailRule{ValidationMessage = AppStrings.InvalidEmailAddress } }
                },
                new DialogButtonItem{Title = AppStrings.SendEmailText}
            }, AppStrings.ForgotPasswordText, AppStrings.EnterEmailBelowText, true, true);

            // Returns without doing anything when the dialog is dismissed, a non-primary result
            // comes back, or no text-box value exists under the key "Email".
            if (response?.IsPrimary != true || !response.TextBoxItemValues.TryGetValue(nameof(Email), out var emailToReset))
            {
                return;
            }

            try
            {
                // Recorded before the call, so a failed request still leaves the email set for
                // isForForgetPassword.
                forgetPasswordEmail = emailToReset;
                // Busy is cleared before navigating, so the indicator does not stay on over the
                // temporary-password screen.
                await SetIsBusyAsync(true);
                await AccountService.ResetPasswordAsync(new EmailRequest { Email = emailToReset });
                await SetIsBusyAsync(false);
                await Navigation.NavigateToAsync(nameof(TemporaryPasswordViewModel), new Dictionary<string, object> { { nameof(forgetPasswordEmail), forgetPasswordEmail } });
            }
            catch (Exception ex)
            {
                // Busy is cleared first, on every failure path.
                await SetIsBusyAsync(false);
                if (ex is AppException aex)
                {
                    switch (aex.ErrorCode)
                    {
                        case ErrorCode.UserNotFound:
                            // A null result means the error dialog was dismissed. Any other result
                            // reopens the forgot-password dialog through a recursive call, so
                            // repeated misses nest these calls.
                            if (await ShowForgetPasswordErrorAsync(AppStrings.TryAgainButton, AppStrings.EmailNotFoundText, AppStrings.SorryThereAnNotAccountText) == null)
                            {
                                return;
                            }
                            await ForgotPasswordAsync();
                            break;
                        // For accounts created with a social provider, the dialog offers to sign
                        // in with that provider through SocialAsync instead.
                        case ErrorCode.IsAppleUser:
                            if (await ShowForgetPasswordErrorAsync($"{AppStrings.SignInWith} {SocialType.Apple}", AppStrings.NoPasswordExistsText, string.Format(AppStrings.YouPreviouslyUsedText, SocialType.Apple)) == null)
                            {
                                return;
                            }
                            await SocialAsync(SocialType.Apple);
                            break;
                        case ErrorCode.IsGoogleUser:
                            if (await ShowForgetPasswordErrorAsync($"{AppStrings.SignInWith} {SocialType.Google}", AppStrings.NoPasswordExistsText, string.Format(AppStrings.YouPreviouslyUsedText, SocialType.Google)) == null)
                            {
                                return;
                            }
                            await SocialAsync(SocialType.Google);
                            break;
                        case ErrorCode.IsFacebookUser:
                            if (await ShowForgetPasswordErrorAsync($"{AppStrings.SignInWith} {SocialType.Facebook}", AppStrings.NoPasswordExistsText, string.Format(AppStrings.YouPreviouslyUsedText, SocialType.Facebook)) == null)
                            {
                                return;
                            }
                            await SocialAsync(SocialType.Facebook);
                            break;
                        default:
                            // Other app errors are logged to analytics as incompleteFields and
                            // then passed to ExceptionHandler.
                            FirebaseAnalytics.Error(AnalyticsScreen.SignIn.ToString(), AppStrings.SignInButton, ErrorType.incompleteFields.ToString());
                            await ExceptionHandler.HandleExceptionAsync(aex, ScreenName);
                            break;
                    }
                    // The return keeps an AppException from also running the generic logging path
                    // below.
                    return;
                }
                FirebaseAnalytics.Error(AnalyticsScreen.SignIn.ToString(), AppStrings.SignInButton, ErrorType.incompleteFields.ToString());
                await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
            }
        }

        /// <summary>
        /// Callers treat any non-null result as acceptance. IsPrimary is not checked here.
        /// </summary>
        private async Task<DialogButtonItem?> ShowForgetPasswordErrorAsync(string buttonTitle, string heading, string message)
        {
            var items = new List<IDialogItem>()
            {
                new DialogButtonItem { Title = buttonTitle, ButtonStyle = ButtonStyle.Primary }
            };

            return await Dialog.ShowAlertAsync(items, heading, message, true, true);
        }

        /// <summary>
        /// Signs up.
        /// </summary>
        /// <returns>Task Result</returns>
        [RelayCommand]
        private async Task SignUpAsync()
        {
            // The login popup is popped without animation before SignUpViewModel is opened with
            // the same Context, so the route to follow after sign-in is carried over.
            await Navigation.PopAsync(null, false);

            await Navigation.NavigateToAsync(nameof(SignUpViewModel), Context);
        }


        /// <summary>
        /// Log In now.
        /// </summary>
        /// <returns>Task Result</returns>
        [RelayCommand]
        private async Task LogInNowAsync()
        {

            // This guard stops the command from running while the fields are invalid, even if it
            // is triggered some other way than the button.
            if (IsButtonDisabled)
            {
                return;
            }
            var loginRequest = GetLoginRequest(Email.Value, Password.Value);

            await SetIsBusyAsync(true);

            try
            {
                await LoginAsync(loginRequest);

                await SetupSignInUserAsync(AccountService, true);

                // Errors from clearing the payment method or setting the Radar user id are
                // swallowed, so they cannot undo a sign-in that has already succeeded.
                try
                {
                    ShoppingCart.PaymentMethod = null;
                    Radar.SetUserId();
                }
                catch
                {
                }

                FirebaseAnalytics.SignIn(AnalyticsScreen.SignIn.ToString(), AppStrings.SignInButton, Option.Email.ToString());
                await SetIsBusyAsync(false);

                // With no route in Context, the popup simply closes. Otherwise the app navigates
                // to Context.Route, passing Context.Context along.
                if (string.IsNullOrEmpty(Context?.Route))
                {
                    await Navigation.PopAsync(null, true);
                    return;
                }

                await Navigation.NavigateToAsync(Context?.Route!, Context?.Context, true);
            }
            catch (AppException aex)
            {
                await SetIsBusyAsync(false);
                // The new-device flow reads the email and token from the exception metadata. Only
                // a primary button press sends the code.
                if (aex.ErrorCode == ErrorCode.MultiFactorAuthenticationRequired)
                {
                    var email = aex.MetadataValue<string>("Email");
                    var token = aex.MetadataValue<string?>("Token");

                    if ((await Dialog.ShowAlertAsync(new List<IDialogItem>() { new DialogButtonItem { Title = AppStrings.SendCodeButton } }, AppStrings.NewDeviceHeading, string.Format(AppStrings.NewDeviceMessage, email), true, true))?.IsPrimary ?? false)
                    {
                        // Failures while sending the code are handled here and never reach the
                        // outer catch blocks.
                        try
                        {
                            await SetIsBusyAsync(true);
                            await AccountService.MFASendEmailAsync(token);
                            FirebaseAnalytics.NewDeviceAuthentication(AnalyticsScreen.SignIn.ToString(), AppStrings.SendCodeButton, string.Empty, "New Device");
                            await SetIsBusyAsync(false);
                            // The same token is handed to NewDeviceCodeViewModel so it can finish
                            // the verification.
                            await Navigation.ShowModalPopupAsync<NewDeviceCodeViewModel, string, object>(token);
                        }
                        catch (Exception sendEmailException)
                        {
                            await SetIsBusyAsync(false);
                            await ExceptionHandler.HandleExceptionAsync(sendEmailException, ScreenName);
                        }
                    }
                    // The return keeps the multi-factor case from being logged as an error.
                    return;
                }
                FirebaseAnalytics.Error(AnalyticsScreen.SignIn.ToString(), AppStrings.SignInButton, ErrorType.incompleteFields.ToString());
                await ExceptionHandler.HandleExceptionAsync(aex, ScreenName);
            }
            catch (Exception ex)
            {
                // Errors that are not AppException skip the analytics error event and go straight
                // to ExceptionHandler.
                await SetIsBusyAsync(false);
                await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
            }
        }

        #endregion

        #region Command Methods

        [RelayCommand]
        private void ValidateEmailText()
        {
            // The email must pass all its rules, but the password only needs to be non-empty here.
            // Whichever validator ran last decides the button state. For example, a valid email
            // with password "abc" enables the button until ValidatePasswordText runs its own
            // password rules.
            IsButtonDisabled = !Email.Validate(false) || string.IsNullOrEmpty(Password.Value);
        }

        [RelayCommand]
        private void ValidatePasswordText()
        {
            // This is the mirror of ValidateEmailText: the password must pass all its rules, and
            // the email only needs to be non-empty.
            IsButtonDisabled = !Password.Validate(false) || string.IsNullOrEmpty(Email.Value);
        }

        /// <summary>
        /// The dialog result is ignored. The popup closes once the dialog returns, however it was
        /// closed.
        /// </summary>
        private async Task ChangePasswordAsync()
        {
            await Dialog.ShowAlertAsync(new List<IDialogItem>{
                            new DialogButtonItem{Title = AppStrings.OkGotItButton, ButtonStyle = ButtonStyle.Primary}
                        }, AppStrings.PasswordSuccessfullyResetHeading, AppStrings.ResetPasswordBackBusinessText, true, true);

            await Navigation.PopAsync(null, true);
        }

        #endregion

        #region Methods
        /// <summary>
        /// Rules are added in order: the email is checked for non-empty, then format. The password
        /// gets a non-empty check, the requirements rule, and a second non-empty check that carries
        /// the ConfirmPasswordText message.
        /// </summary>
        private void AddValidations()
        {
            Email.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = AppStrings.PleaseEnterYourEmailAddress,
            });

            Email.Validations.Add(new EmailRule
            {
                ValidationMessage = AppStrings.InvalidEmailAddress,
            });

            Password.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = AppStrings.PleaseEnterYourPassword,
            });

            Password.Validations.Add(new IsValidPasswordRule<string>
            {
                ValidationMessage = AppStrings.PasswordRequirementsText,
            });

            Password.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = AppStrings.ConfirmPasswordText,
            });
        }

        #endregion
    }
}
