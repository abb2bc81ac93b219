/*
 * Collects a customer's first name, last name, phone number and email, validates them, and saves
 * them back to the account service. ApplyQueryAttributes receives the CustomerInfo to edit, and
 * InitializeAsync asks the cache state service to load. The constructor registers LoadDataAsync
 * with that service as its load callback, and LoadDataAsync copies the customer's values into the
 * fields. Each per-field command validates one field and recomputes the button state.
 * ContinueAsync writes the edited values into the same CustomerInfo instance, saves it and pops
 * the page.
 */
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Validations;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order;

public partial class ContactInfoViewModel : BaseViewModel
{
	readonly IAccountService accountService;
	readonly ICacheStateService cacheStateService;

	CustomerInfo customerInfo;

	[ObservableProperty]
	bool forUpdate;

	[ObservableProperty]
	ValidatableObject<string> firstName;

    [ObservableProperty]
    ValidatableObject<string> lastName;

    [ObservableProperty]
    ValidatableObject<string> phoneNumber;

    [ObservableProperty]
    ValidatableObject<string> email;

    [ObservableProperty]
    bool isButtonDisabled;

    [ObservableProperty]
    bool isEmailDisabled;

    [ObservableProperty]
    string emailLabel;


    public ContactInfoViewModel(
		IAccountService accountService,
		ICacheStateService cacheStateService)
	{
		this.accountService = accountService;
		this.cacheStateService = cacheStateService;

		// LoadDataAsync and SetIsBusyAsync are handed to the cache state service as callbacks, so
		// its loading drives this view model's fields and busy state.
		this.cacheStateService.InternalLoadAsync = LoadDataAsync;
		this.cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
		this.cacheStateService.CatchExceptions = true;
		// The four ValidatableObject instances and their rules must exist before any load or
		// validation command touches them.
		InitValidatableObjects();
	}

    public override async Task InitializeAsync()
	{
		await base.InitializeAsync();
        await cacheStateService.LoadFromCacheAsync();
        cacheStateService.Reset();
		// The button starts enabled and is not recomputed by the silent validation below, so it
		// changes only once a field command runs.
		IsButtonDisabled = false;

        SilentlyValidateInputs(FirstName, LastName, PhoneNumber, Email);
    }

	public override void ApplyQueryAttributes(IDictionary<string, object> query)
	{
		if (query is not null && query.TryGetValue(nameof(CustomerInfo), out object customerInfoObject))
		{
			// The as cast yields null if the value is not a CustomerInfo, and ForUpdate is set
			// either way.
			customerInfo = customerInfoObject as CustomerInfo;
			ForUpdate = true;
            query.Clear();
        }
	}

    [RelayCommand]
    void ValidateFirstNameText()
    {
        FirstName.Validate(false);
        UpdateButtonState();
    }

    [RelayCommand]
    void ValidateLastNameText()
    {
        LastName.Validate(false);
        UpdateButtonState();
    }

    [RelayCommand]
    void ValidatePhoneNumberText()
    {
        PhoneNumber.Validate(false);
        UpdateButtonState();
    }

    [RelayCommand]
    void ValidateEmailText()
    {
        Email.Validate(false);
        UpdateButtonState();
    }

	Task LoadDataAsync(bool fromCache)
	{
		// With no customer or no email, nothing is prefilled and EmailLabel is left unset.
		if (string.IsNullOrEmpty(customerInfo?.Email))
			return Task.CompletedTask;

        FirstName.Value = customerInfo.FirstName;
        LastName.Value = customerInfo.LastName;
        PhoneNumber.Value = customerInfo.PhoneNumber?.ToFormattedPhoneNumber();
        Email.Value = customerInfo.Email;
		// Authenticated users get a locked email labelled "Email"; otherwise a new entry gets
		// "Email (for receipt)*" and an update gets "Email*".
		IsEmailDisabled = IsAuthenticated;
        if (IsEmailDisabled)
            EmailLabel = "Email";
        else
			EmailLabel = ForUpdate == false? "Email (for receipt)*" : "Email*";

        return Task.CompletedTask;
    }
	
	void InitValidatableObjects()
	{
        FirstName = new ValidatableObject<string>();
        LastName = new ValidatableObject<string>();
        PhoneNumber = new ValidatableObject<string>();
        Email = new ValidatableObject<string>();

        // Each field's empty check is added before its format rule; the phone field has only
        // PhoneRule.
        FirstName.Validations.Add(new IsNotNullOrEmptyRule<string>() { ValidationMessage = AppStrings.EnterFirstNameText });
        FirstName.Validations.Add(new NameRule<string>() { ValidationMessage = AppStrings.FirstNameMustContainLettersOnly });
        LastName.Validations.Add(new IsNotNullOrEmptyRule<string>() { ValidationMessage = AppStrings.EnterLastNameText });
        LastName.Validations.Add(new NameRule<string>() { ValidationMessage = AppStrings.LastNameMustContainLettersOnly });
        PhoneNumber.Validations.Add(new PhoneRule() { ValidationMessage = AppStrings.PhoneNumberValidationMessage });
        Email.Validations.Add(new IsNotNullOrEmptyRule<string>() { ValidationMessage = AppStrings.PleaseEnterYourEmailAddress });
        Email.Validations.Add(new EmailRule() { ValidationMessage = AppStrings.InvalidEmailAddress });
    }

	void UpdateButtonState()
    {
		// Any single invalid field disables the button, for example a bad email with valid names
		// and phone.
		IsButtonDisabled = !FirstName.IsValid || !LastName.IsValid || !PhoneNumber.IsValid || !Email.IsValid;
    }

    void SilentlyValidateInputs(params ValidatableObject<string>[] inputs)
    {
		inputs.ForEach(x => x.Validate(true));
	}

    [RelayCommand]
	async Task ContinueAsync()
    {
		customerInfo.FirstName = FirstName.Value;
		customerInfo.LastName = LastName.Value;
		customerInfo.Email = Email.Value;
		// An empty phone entry leaves the stored number unchanged; otherwise the formatted display
		// value is converted back to ten digits.
		if (!string.IsNullOrEmpty(PhoneNumber.Value))
		{
			customerInfo.PhoneNumber = PhoneNumber.Value.ToTenDigitNumber();
		}
		// The page is popped only after the save has completed.
		await accountService.SaveCustomerInfoAsync(customerInfo);
		await Navigation.PopAsync();
	}
}
