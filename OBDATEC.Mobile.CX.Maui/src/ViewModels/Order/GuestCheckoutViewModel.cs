/*
 * Collects a guest's first name, last name, optional phone number and email before payment, and
 * checks each field with validation rules. On first initialization it prefills these fields from
 * stored customer info. Each field's validate command recomputes whether the continue button is
 * disabled. When the guest continues, the trimmed values are written back to that same customer
 * info object and saved. Navigation then goes to the guest payment page with the pickup time
 * context taken from the incoming query.
 */
#nullable enable
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Benefits;
using OBDATEC.Mobile.CX.Maui.Validations;
using CustomerInfo = OBDATEC.Mobile.CX.Dtos.CustomerInfo;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order
{
    public partial class GuestCheckoutViewModel : BaseViewModel
    {
        private readonly IAccountService accountService;

        /// <summary>
        /// Loaded in PopulateFieldsAsync and updated again in AddPaymentMethodAsync, so stored
        /// fields that this page does not edit are saved back unchanged.
        /// </summary>
        private CustomerInfo? customerInfo;
        /// <summary>
        /// Comes only from ApplyQueryAttributes and is passed on as-is when moving to payment; it
        /// stays null if no such query entry arrived.
        /// </summary>
        private PickupTimeContext? pickupTimeContext;

        #region Observable Properties

        [ObservableProperty]
        private ValidatableObject<string> firstName;

        [ObservableProperty]
        private ValidatableObject<string> lastName;

        [ObservableProperty]
        private ValidatableObject<string> phoneNumber;

        [ObservableProperty]
        private ValidatableObject<string> email;

        [ObservableProperty]
        private bool isButtonDisabled;
        #endregion

        #region Commands

        [RelayCommand]
        private async Task ViewBenefitsAsync() => await Navigation.ShowModalPopupAsync<BenefitsViewModel, object, bool>(null);

        [RelayCommand]
        private async Task LogInAsync()
        {
            // The route tells the sign-in flow where to return after a successful login.
            var context = new SignInSignUpContext()
            {
                Route = $"//Order/{nameof(MyOrderViewModel)}"
            };
            await Navigation.NavigateToAsync("LogInViewModel", context);
        }

        [RelayCommand]
        private void ValidateFirstNameText()
        {
            FirstName.Validate();
            // UpdateButtonState is true only when all four fields are valid, so the button is
            // enabled only then.
            IsButtonDisabled = !UpdateButtonState();
        }

        [RelayCommand]
        private void ValidateLastNameText()
        {
            LastName.Validate();
            IsButtonDisabled = !UpdateButtonState();
        }

        [RelayCommand]
        private void ValidatePhoneNumberText()
        {
            PhoneNumber.Validate();
            IsButtonDisabled = !UpdateButtonState();
        }

        [RelayCommand]
        private void ValidateEmailText()
        {
            Email.Validate();
            IsButtonDisabled = !UpdateButtonState();
        }

        [RelayCommand]
        private async Task TermsConditionsAsync()
        {
            await Launcher.OpenUriAsync("https://burgers.example/home/termsandconditions");
        }

        [RelayCommand]
        private async Task AddPaymentMethodAsync()
        {
            // A new object is created only when no stored info was loaded.
            customerInfo ??= new CustomerInfo();
            customerInfo.FirstName = FirstName?.Value.Trim();
            customerInfo.LastName = LastName?.Value.Trim();
            customerInfo.Email = Email.Value;
            // The phone number is optional, so an empty entry leaves any previously stored phone
            // number in place.
            if (!string.IsNullOrEmpty(PhoneNumber.Value))
            {
                // The stored form is converted back from the display format applied in
                // PopulateFieldsAsync.
                customerInfo.PhoneNumber = PhoneNumber.Value.ToTenDigitNumber();
            }

            // Saving finishes before navigation starts, so the customer info is written before the
            // payment page opens.
            await accountService.SaveCustomerInfoAsync(customerInfo);

            await Navigation.NavigateToAsync(nameof(AddGuestPaymentMethodViewModel), pickupTimeContext);
        }

        #endregion

        public GuestCheckoutViewModel(IAccountService accountService)
        {
            this.accountService = accountService;

            InitValidatableObjects();
        }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            // The fields are prefilled only while IsInitialized is false. The phone number is left
            // out of the button check because it has no required rule.
            if (!IsInitialized)
            {
                await PopulateFieldsAsync();
                IsButtonDisabled = string.IsNullOrEmpty(FirstName.Value) || string.IsNullOrEmpty(LastName.Value) || string.IsNullOrEmpty(Email.Value);
            }

            // This runs on every call, including repeat ones. Each field's validation therefore
            // reflects its current value, prefilled or not.
            SilentlyValidateInputs(FirstName, LastName, PhoneNumber, Email);
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            // When the context is found, the dictionary is emptied before the base class receives
            // it, so the base class sees none of the entries.
            if (query != null && query.TryGetValue(nameof(PickupTimeContext), out object context))
            {
                // A value of another type becomes null here instead of throwing.
                pickupTimeContext = context as PickupTimeContext;
                query.Clear();
            }

            base.ApplyQueryAttributes(query!);
        }

        private void InitValidatableObjects()
        {
            FirstName = new ValidatableObject<string>();
            LastName = new ValidatableObject<string>();
            PhoneNumber = new ValidatableObject<string>();
            Email = new ValidatableObject<string>();

            // Each name gets a required rule and a letters-only rule. The phone number gets only a
            // format rule, which keeps it optional.
            FirstName.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.EnterFirstNameText });
            FirstName.Validations.Add(new NameRule<string> { ValidationMessage = AppStrings.FirstNameMustContainLettersOnly });
            LastName.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.EnterLastNameText });
            LastName.Validations.Add(new NameRule<string> { ValidationMessage = AppStrings.LastNameMustContainLettersOnly });
            PhoneNumber.Validations.Add(new PhoneRule { ValidationMessage = AppStrings.PhoneNumberValidationMessage });
            Email.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.PleaseEnterYourEmailAddress });
            Email.Validations.Add(new EmailRule { ValidationMessage = AppStrings.InvalidEmailAddress });
        }

        private bool UpdateButtonState() => FirstName.IsValid && LastName.IsValid && PhoneNumber.IsValid && Email.IsValid;

        private async Task PopulateFieldsAsync()
        {
            customerInfo = await accountService.GetCustomerInfoAsync();

            // Fields are prefilled only when the first name, last name and email are all present;
            // partial info fills nothing but is still kept for saving.
            if (string.IsNullOrEmpty(customerInfo?.FirstName) || string.IsNullOrEmpty(customerInfo?.LastName) || string.IsNullOrEmpty(customerInfo?.Email))
            {
                return;
            }

            FirstName.Value = customerInfo.FirstName;
            LastName.Value = customerInfo.LastName;
            Email.Value = customerInfo.Email;
            // The stored phone number is formatted for display, and a missing number leaves the
            // field null.
            PhoneNumber.Value = customerInfo.PhoneNumber?.ToFormattedPhoneNumber();
        }

        private void SilentlyValidateInputs(params ValidatableObject<string>[] inputs)
        {
            inputs.ForEach(x => x.Validate(true));
        }
    }
}
