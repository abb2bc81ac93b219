/*
 * Drives the sign-up modal form: eight validatable text fields get their rule sets at
 * construction, each per-field validate command re-checks one field and recomputes whether the
 * create button is disabled, and CreateAccountNowAsync walks the sign-up flow. That flow checks
 * that the email is free, sends the customer details for server validation, asks the user to
 * accept the terms, creates the account, signs the user in and then closes the modal or navigates
 * on. A referral code can arrive through deep-link query attributes, and InitializeAsync either
 * caches the one already set or restores a previously cached one.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Application;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Cache;
using OBDATEC.Mobile.CX.Maui.Validations;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;

public partial class SignUpViewModel : LogInSignUpViewModel
{
    /// <summary>
    /// Used only to keep the referral code under the key "ReferralCode", so a code from an earlier
    /// deep link survives to a later visit of this screen.
    /// </summary>
    private readonly ILocalCacheProvider cache;

    [ObservableProperty]
    private ValidatableObject<string> firstName;

    [ObservableProperty]
    private ValidatableObject<string> lastName;

    [ObservableProperty]
    private ValidatableObject<string> phone;

    [ObservableProperty]
    private ValidatableObject<string> zipCode;

    [ObservableProperty]
    private ValidatableObject<string> email;

    [ObservableProperty]
    private ValidatableObject<string> password;

    [ObservableProperty]
    private ValidatableObject<string> confirmPassword;

    [ObservableProperty]
    private ValidatableObject<string> referralCode;

    [ObservableProperty]
    private bool sendEmailRewardEnable;

    /// <summary>
    /// Always the inverse of CheckCanCreateAccount after any field command runs; InitializeAsync
    /// starts it as true, so the button stays disabled until a field is validated.
    /// </summary>
    [ObservableProperty]
    private bool isButtonDisabled;

    public SignUpViewModel(IAccountService accountService, IApplicationService applicationService, ILocalCacheProvider cache) : base(accountService, applicationService)
    {
        this.cache = cache;
        // The fields must exist before AddValidations runs, because it adds rules to their
        // Validations lists and ConfirmPassword's match rule is built with a reference to the
        // Password object.
        FirstName = new();
        LastName = new();
        Phone = new();
        ZipCode = new();
        Email = new();
        Password = new();
        ConfirmPassword = new();
        ReferralCode = new();
        AddValidations();
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // A code already present, for example one set from a deep link, replaces the cached one;
        // otherwise the cached value, if any, fills the field.
        if (!string.IsNullOrEmpty(ReferralCode.Value))
        {
            await cache.InsertObjectAsync("ReferralCode", ReferralCode.Value);
        }
        else
        {
            ReferralCode.Value = await cache.GetOrFetchObjectAsync<string>("ReferralCode");
        }

        SendEmailRewardEnable = true;
        IsButtonDisabled = true;

        // ConfirmPassword and ReferralCode are not in this list; ConfirmPassword is checked again
        // whenever the password command runs.
        SilentlyValidateInputs(FirstName, LastName, Phone, ZipCode, Email, Password);
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query is not null && query.TryGetValue("DeepLinkUrlInfo", out object deepLink))
        {
            // handled from deeplinking                
            var deepLinkInfo = (DeepLinkUrlInfo)deepLink;
            string referralCode = null;
            // Property keys are matched case-insensitively, so "referralcode" also matches; an
            // empty value leaves the current code in place.
            if (deepLinkInfo.Properties?.TryGetValue("ReferralCode", out referralCode, (x, y) => x.Equals(y, StringComparison.OrdinalIgnoreCase)) == true && !string.IsNullOrEmpty(referralCode))
            {
                ReferralCode.Value = referralCode;
            }                  
        }

        base.ApplyQueryAttributes(query);
    }

    #region Validations

    [RelayCommand]
    private void ValidateFirstNameText()
    {
        FirstName.Validate();
        IsButtonDisabled = !this.CheckCanCreateAccount();
    }

    [RelayCommand]
    private void ValidateLastNameText()
    {
        LastName.Validate();
        IsButtonDisabled = !this.CheckCanCreateAccount();
    }

    [RelayCommand]
    private void ValidateZipCodeText()
    {
        ZipCode.Validate();
        IsButtonDisabled = !this.CheckCanCreateAccount();
    }

    [RelayCommand]
    private void ValidatePhoneNumberText()
    {
        Phone.Validate();
        IsButtonDisabled = !this.CheckCanCreateAccount();
    }

    [RelayCommand]
    private void ValidateEmailText()
    {
        Email.Validate();
        IsButtonDisabled = !this.CheckCanCreateAccount();
    }

    [RelayCommand]
    private void ValidatePasswordText()
    {
        Password.Validate();
        // The confirmation's match rule compares against Password, so changing the password must
        // re-check it; otherwise a confirmation that matched the old password would still count as
        // valid.
        SilentlyValidateInputs(ConfirmPassword);
        IsButtonDisabled = !this.CheckCanCreateAccount();
    }

    [RelayCommand]
    private void ValidateConfirmPasswordText()
    {
        ConfirmPassword.Validate();
        IsButtonDisabled = !this.CheckCanCreateAccount();
    }

    #endregion

    [RelayCommand]
    private async Task SignInAsync()
    {
        // The modal closes without animation before login opens with the same Context, so any
        // pending redirect route carries over to login.
        await Navigation.PopAsync(animated: false);
        await Navigation.NavigateToAsync("LogInViewModel", Context, true);
    }

    [RelayCommand]
    private async Task CreateAccountNowAsync()
    {
        // Any exception from here to the end goes to the catch, which clears the busy state and
        // passes the exception to the screen's exception handler.
        await this.SetIsBusyAsync(true);

        UserExistsRequest userExistsRequest = new()
        {
            AccessTokenOrEmail = Email.Value,
            LoginType = "Local"
        };

        try
        {
            var ifAccountExists = await this.AccountService.DoesAccountExistAsync(userExistsRequest);

            // Busy is cleared before the alert so the indicator does not stay over the dialog.
            if (ifAccountExists.Exists)
            {
                await SetIsBusyAsync(false);

                await this.Dialog.ShowAlertAsync(new List<IDialogItem>()
                {
                    new DialogButtonItem() { Title = AppStrings.OkGotItButton },
                }, AppStrings.EmailAlreadyInUseHeading,
                   AppStrings.EmailAlreadyInUseMessage);

                return;
            }

            // Only the names are trimmed; the phone, zip, email and password values are sent
            // exactly as typed.
            SignupRequest signupRequest = new()
            {
                FirstName = FirstName?.Value?.Trim(),
                LastName = LastName?.Value?.Trim(),
                PhoneNumber = Phone.Value,
                ZipCode = ZipCode.Value,
                Email = Email.Value,
                Password = Password.Value,
                HasSubcribedToEmail = SendEmailRewardEnable,
                ReferralCode = ReferralCode.Value
            };

            var properties = new List<OBDATEC.Mobile.CX.Dtos.Property>()
                {
                    new() { Name = "FirstName", Value = signupRequest.FirstName },
                    new() { Name = "LastName", Value = signupRequest.LastName },
                    new() { Name = "Email", Value = signupRequest.Email },
                    new() { Name = "ZipCode", Value = signupRequest.ZipCode },
                    new() { Name = "ReferralCode", Value = signupRequest.ReferralCode },
                };

            // The server sees the same values as the signup request, so a rejected value stops the
            // flow before the terms prompt.
            await this.AccountService.ValidateCustomerInfoAsync(properties);

            // If the terms are declined, the flow ends here and no account is created.
            if (!await ShowTermAndConditionAsync())
            {
                return;
            }

            await this.SetIsBusyAsync(true);

            await this.AccountService.CreateAccountAsync(signupRequest);

            // Failures while clearing the cart's payment method or setting the Radar user id are
            // swallowed, so they cannot stop sign-in once the account exists.
            try
            {
                this.ShoppingCart.PaymentMethod = null;
                this.Radar.SetUserId();
            }
            catch
            {
            }

            await this.SetupSignInUserAsync(this.AccountService, true);
            FirebaseAnalytics.SignUp();

            await this.SetIsBusyAsync(false);

            // With no route in Context, popping returns to the screen that opened sign-up;
            // otherwise the flow goes to that route with its own inner context.
            if (string.IsNullOrEmpty(Context?.Route))
            {
                await this.Navigation.PopAsync(animated: true);
            }
            else
            {
                await this.Navigation.NavigateToAsync(Context?.Route, Context?.Context, true);
            }
        }
        catch(Exception ex) 
        {
            await SetIsBusyAsync(false);
            await this.ExceptionHandler.HandleExceptionAsync(ex, this.ScreenName);
        }     

    }

    /// <summary>
    /// Each field gets its rules in the order they are added. Zip code and phone have no not-empty
    /// rule, so whether empty input passes depends only on ZipCodeRule and PhoneRule.
    /// </summary>
    private void AddValidations()
    {
        FirstName.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.EnterFirstNameText });
        FirstName.Validations.Add(new NameRule<string> { ValidationMessage = AppStrings.FirstNameMustContainLettersOnly });

        LastName.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.EnterLastNameText });
        LastName.Validations.Add(new NameRule<string> { ValidationMessage = AppStrings.LastNameMustContainLettersOnly });

        Email.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.PleaseEnterYourEmailAddress });
        Email.Validations.Add(new EmailRule { ValidationMessage = AppStrings.InvalidEmailAddress });

        ZipCode.Validations.Add(new ZipCodeRule { ValidationMessage = AppStrings.ZipCodeValidationMessage });

        Password.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.PleaseEnterYourPassword });
        Password.Validations.Add(new IsValidPasswordRule<string> { ValidationMessage = AppStrings.PasswordRequirementsText });

        ConfirmPassword.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.ConfirmPasswordText });
        ConfirmPassword.Validations.Add(new MatchPairValidationRule<string>(Password) { ValidationMessage = AppStrings.PasswordConfirmPasswordText });

        Phone.Validations.Add(new PhoneRule { ValidationMessage = AppStrings.PhoneNumberValidationMessage });
    }

    /// <summary>
    /// All eight fields must report valid, ReferralCode included, even though AddValidations gives
    /// it no rules.
    /// </summary>
    private bool CheckCanCreateAccount() => 
        FirstName.IsValid && LastName.IsValid && Phone.IsValid &&  Email.IsValid
            && Password.IsValid && ConfirmPassword.IsValid && ReferralCode.IsValid && ZipCode.IsValid;

}
