/*
 * Collects the current, new and confirmation passwords, validates each one as the user edits it,
 * and sends the change through the account service. The constructor creates the three validatable
 * fields and then attaches their rules. Each validate command re-checks one field without showing
 * messages and recomputes IsButtonDisabled from all three fields' IsValid. ChangePasswordAsync
 * does nothing while that flag is set; otherwise it sends the request with the current refresh
 * token, and on success shows an alert and pops the page. An AppException with code
 * IncorrectPassword gets its own alert, and every other failure goes to the shared exception
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Application;
using OBDATEC.Mobile.CX.Maui.Validations;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More;

    public partial class ChangePasswordViewModel : LogInSignUpViewModel
    {
        /// <summary>
        /// A single acknowledgement button, reused by both the success alert and the
        /// invalid-password alert.
        /// </summary>
        private readonly List<IDialogItem> dialogItems;

        [ObservableProperty]
        private ValidatableObject<string> currentPassword;
        
        [ObservableProperty]
        private ValidatableObject<string> newPassword;
        
        [ObservableProperty]
        private ValidatableObject<string> confirmPassword;

        [ObservableProperty]
        private bool isButtonDisabled;

        public ChangePasswordViewModel(
            IAccountService accountService,
            IApplicationService applicationService)
            : base(accountService, applicationService)
        {
            dialogItems = new List<IDialogItem>()
            {
                new DialogButtonItem() { Title = AppStrings.OkGotIt }
            };

            // The fields must exist before AddValidations attaches rules to them, so this order is
            // required; swapping the two calls would dereference null properties.
            InitValidatableObjects();
            AddValidations();
        }

        private void InitValidatableObjects()
        {
            CurrentPassword = new ValidatableObject<string>();
            NewPassword = new ValidatableObject<string>();
            ConfirmPassword = new ValidatableObject<string>();
        }

        private void AddValidations()
        {
            CurrentPassword.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = AppStrings.PleaseEnterYourPassword
            });

            NewPassword.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = AppStrings.PleaseEnterYourPassword
            });

            NewPassword.Validations.Add(new IsValidPasswordRule<string>
            {
                ValidationMessage = AppStrings.PasswordRequirementsText
            });

            ConfirmPassword.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = AppStrings.ConfirmPasswordText
            });

            // The match rule holds the NewPassword object itself, so the confirmation is compared
            // with whatever NewPassword contains when ConfirmPassword is validated.
            ConfirmPassword.Validations.Add(new MatchPairValidationRule<string>(NewPassword)
            {
                ValidationMessage = AppStrings.PasswordConfirmPasswordText
            });
        }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            // The button starts disabled, so submitting does nothing until the validate commands
            // find all three fields valid.
            IsButtonDisabled = true;
            // Only the current and new passwords are checked silently here; ConfirmPassword is
            // checked later, when it or the new password is edited.
            SilentlyValidateInputs(CurrentPassword, NewPassword);
        }

        [RelayCommand]
        private void ValidateCurrentPasswordText()
        {
            CurrentPassword.Validate(showMessage: false);
            // The button is enabled only when all three fields report IsValid; for example, a
            // valid current password with empty new and confirm fields leaves it disabled.
            IsButtonDisabled = !CheckCanChangePassword();
        }

        [RelayCommand]
        private void ValidateNewPasswordText()
        {
            NewPassword.Validate(showMessage: false);
            // The confirmation is re-checked because its match rule depends on the new value: if
            // confirm holds abc1 and the new password changes from abc1 to abc2, the confirmation
            // must turn invalid without the user touching it.
            SilentlyValidateInputs(ConfirmPassword);
            IsButtonDisabled = !CheckCanChangePassword();
        }

        [RelayCommand]
        private void ValidateConfirmPasswordText()
        {
            ConfirmPassword.Validate(showMessage: false);
            IsButtonDisabled = !CheckCanChangePassword();
        }

        [RelayCommand]
        private async Task ChangePasswordAsync()
        {
            // This guard mirrors the button state, so invoking the command while the fields are
            // invalid sends no request.
            if (IsButtonDisabled)
            {
                return;
            }

            await SetIsBusyAsync(isBusy: true);

            var changePasswordRequest = new ChangePasswordRequest
            {
                Password = CurrentPassword.Value,
                NewPassword = NewPassword.Value
            };

            try
            {
                // Token may be null, in which case the null-conditional sets a null refresh token
                // instead of throwing.
                changePasswordRequest.RefreshToken = SecurityContext.Token?.RefreshToken;
                await AccountService.ChangePasswordRequestAsync(changePasswordRequest);
                // Busy is cleared before the alert is shown, and the page is popped only after the
                // alert's await completes.
                await SetIsBusyAsync(isBusy: false);
                await Dialog.ShowAlertAsync(dialogItems,
                     "Password Successfully Reset",
                    "We’ve reset your password, and you’re back in business.",
                    cancelable: false, hideCloseIcon: true);

                await Navigation.PopAsync(hideAnimation: true);
            }
            catch (Exception e)
            {
                // Busy is cleared first on every failure path, before any dialog or handler runs.
                await SetIsBusyAsync(isBusy: false);

                if (e is AppException ex)
                {
                    // A false result means the error was not an invalid-password case this screen
                    // handles, so it falls through to the generic handler.
                    var isInvalidPassworHandled = await HandleInvalidPasswordAsync(ex.ErrorCode);

                    if (!isInvalidPassworHandled)
                    {
                        await ExceptionHandler.HandleExceptionAsync(e, ScreenName);
                    }
                }
                else
                {
                    await ExceptionHandler.HandleExceptionAsync(e, ScreenName);
                }
            }
        }

        /// <summary>
        /// Shows the alert only when the code is IncorrectPassword and DialogMessageMap has an
        /// entry for that code. Only the entry's presence is used, not its content. Returns true
        /// only when the alert was shown, so the caller can skip the generic handler.
        /// </summary>
        private async Task<bool> HandleInvalidPasswordAsync(ErrorCode errorCode)
        {
            var isValidHandled = false;

            if (errorCode == ErrorCode.IncorrectPassword)
            {
                var errorMsg = DialogMessageMap.Map
                .FirstOrDefault(x => x.ErrorCode == errorCode);

                isValidHandled = errorMsg != null;

                if (isValidHandled)
                {
                    await Dialog.ShowAlertAsync(dialogItems,
                        "Invalid Password",
                        "The password you entered isn’t valid. Please make sure you entered it correctly and try again.",
                        cancelable: true, hideCloseIcon: true);
                }
            }

            return isValidHandled;
        }

        private bool CheckCanChangePassword()
        {
            return CurrentPassword.IsValid && NewPassword.IsValid && ConfirmPassword.IsValid;
        }
    }
