/*
 * Backs a profile-editing screen. It loads the signed-in user's profile through the cache state
 * service, first from cache and then refreshed remotely in the background, and fills the
 * validatable fields with it. Each field is re-checked when the view fires its validate command,
 * and the confirm button stays disabled while any field or the birth date is invalid. On save,
 * trimmed values are compared against SecurityContext.User, only changed properties go to the
 * account service, the profile is re-fetched without cache, and the page is popped on the main
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Message;
using OBDATEC.Mobile.CX.Maui.Validations;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More
{
	public partial class EditProfileViewModel : BaseViewModel
	{
		private readonly ICacheStateService cacheStateService;
		private readonly IAccountService accountService;
		private readonly IMessengerProvider messengerProvider;

		[ObservableProperty]
		private ValidatableObject<string> firstName;

		[ObservableProperty]
		private ValidatableObject<string> lastName;

		[ObservableProperty]
		private DateTime? dateOfBirth;

		[ObservableProperty]
		private ValidatableObject<string> zipCode;

		[ObservableProperty]
		private ValidatableObject<string> email;

		[ObservableProperty]
		private ValidatableObject<string> phoneNumber;

		[ObservableProperty]
		private bool isConfirmButtonDisabled;

		[ObservableProperty]
		private bool didUserClearDate;

		[ObservableProperty]
		private DateTime cutOffBirthDate = DateTime.Now;

		[ObservableProperty]
		private bool isBirthDayValid;

		[ObservableProperty]
		private string invalidBirthDateErrorMessage;

		[ObservableProperty]
		private bool isFirstNameReadonly;

		[ObservableProperty]
		private bool isLastNameReadonly;

		public EditProfileViewModel(ICacheStateService cacheStateService, IAccountService accountService, IMessengerProvider messengerProvider)
		{
			this.cacheStateService = cacheStateService;
			this.accountService = accountService;
			this.messengerProvider = messengerProvider;
			// The cache state service calls back into LoadDataAsync with fromCache true or false
			// and toggles busy state through SetIsBusyAsync. Both must be set before
			// InitializeAsync starts any load.
			this.cacheStateService.InternalLoadAsync = LoadDataAsync;
			this.cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
			this.cacheStateService.CatchExceptions = true;
			// Fields are created here so bindings and validate commands never meet null objects.
			InitValidatableObjects();
		}

		private void InitValidatableObjects()
		{
			FirstName = new ValidatableObject<string>();
			LastName = new ValidatableObject<string>();
			ZipCode = new ValidatableObject<string>();
			Email = new ValidatableObject<string>();
			PhoneNumber = new ValidatableObject<string>();

			FirstName.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.EnterFirstNameText });
			FirstName.Validations.Add(new NameRule<string> { ValidationMessage = AppStrings.FirstNameMustContainLettersOnly });
			LastName.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.EnterLastNameText });
			LastName.Validations.Add(new NameRule<string> { ValidationMessage = AppStrings.LastNameMustContainLettersOnly });
			// Unlike the names and email, ZipCode and PhoneNumber get no IsNotNullOrEmptyRule.
			ZipCode.Validations.Add(new ZipCodeRule { ValidationMessage = AppStrings.ZipCodeValidationMessage });
			Email.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.PleaseEnterYourEmailAddress });
			Email.Validations.Add(new EmailRule { ValidationMessage = AppStrings.InvalidEmailAddress });
			PhoneNumber.Validations.Add(new PhoneRule { ValidationMessage = AppStrings.PhoneNumberValidationMessage });

			// The birth date is not a ValidatableObject, so its validity lives in this flag. It
			// starts true so that an empty date does not block confirm.
			IsBirthDayValid = true;
		}

		public override async Task InitializeAsync()
		{
			await base.InitializeAsync();
			IsConfirmButtonDisabled = true;
			// The cache load is awaited but the remote load is not. A later background load can
			// repopulate the fields after the button state below has been computed.
			await cacheStateService.LoadFromCacheAsync();
			cacheStateService.LoadFromRemoteInBackground();
			UpdateConfirmButtonState();
		}

		private async Task LoadDataAsync(bool fromCache)
		{
			try
			{
				var user = await accountService.GetProfileAsync(fromCache);
				// The read-only flags change only when the profile lists editable property names.
				// Otherwise they keep their current values, which default to false.
				if (user?.EditablePropertyNames?.Any() == true)
				{
					FirstNameAndLastNameEditable(user.EditablePropertyNames.ToList());
				}
				PopulateUserDetails(user);
			}
			catch (Exception ex)
			{
				await ExceptionHandler.HandleExceptionAsync(ex, "EditProfileViewModel");
			}
		}

		private void FirstNameAndLastNameEditable(List<string> editableProperties)
		{
			// The match ignores case, so "FIRSTNAME" or "firstName" both make the field editable.
			// A name absent from the list makes it read-only.
			IsFirstNameReadonly = !editableProperties.Contains("Firstname", StringComparer.InvariantCultureIgnoreCase);
			IsLastNameReadonly = !editableProperties.Contains("Lastname", StringComparer.InvariantCultureIgnoreCase);
		}

		private void PopulateUserDetails(User user)
		{
			if (user == null)
				return;

			FirstName.Value = user.FirstName;
			LastName.Value = user.LastName;
			DateOfBirth = user.DateOfBirth;
			ZipCode.Value = user.ZipCode;
			Email.Value = user.Email;
			PhoneNumber.Value = user.PhoneNumber;
			if (!string.IsNullOrEmpty(user.PhoneNumber))
			{
				// Digits are shown as 3-3-rest, e.g. "5551234567" becomes "555-123-4567".
				PhoneNumber.Value = string.Format("{0}-{1}-{2}", user.PhoneNumber.Substring(0, 3), user.PhoneNumber.Substring(3, 3), user.PhoneNumber.Substring(6));
			}

			// A profile without a birth date starts in the cleared state.
			DidUserClearDate = !DateOfBirth.HasValue;
		}

		/// <summary>
		/// Each validate command re-runs one field's rules, then recomputes the confirm button from
		/// all fields.
		/// </summary>
		[RelayCommand]
		private void ValidateFirstNameText()
		{
			FirstName.Validate(false);
			UpdateConfirmButtonState();
		}

		[RelayCommand]
		private void ValidateLastNameText()
		{
			LastName.Validate(false);
			UpdateConfirmButtonState();
		}

		[RelayCommand]
		private void ValidateZipCodeText()
		{
			ZipCode.Validate(false);
			UpdateConfirmButtonState();
		}

		[RelayCommand]
		private void ValidateEmailText()
		{
			Email.Validate(false);
			UpdateConfirmButtonState();
		}

		[RelayCommand]
		private void ValidatePhoneNumberText()
		{
			PhoneNumber.Validate(false);
			UpdateConfirmButtonState();
		}

		[RelayCommand]
		private void ValidateBirthDate()
		{
			// A missing date counts as valid. A date that GetAge turns into 12 fails, while 13
			// passes.
			if (DateOfBirth.HasValue && DateTimeExtensions.GetAge(DateOfBirth.Value) < 13)
			{
				IsBirthDayValid = false;
				InvalidBirthDateErrorMessage = "You must be 13 years old or older.";
			}
			else
			{
				IsBirthDayValid = true;
				InvalidBirthDateErrorMessage = null;
			}
			UpdateConfirmButtonState();
		}

		private void UpdateConfirmButtonState()
		{
			// Any single invalid input disables confirm.
			IsConfirmButtonDisabled = !FirstName.IsValid || !LastName.IsValid || !ZipCode.IsValid || !Email.IsValid || !PhoneNumber.IsValid || !IsBirthDayValid;
		}

		[RelayCommand]
		private void DateOfBirthCalendarCancelTapped()
		{
			// Cancelling the calendar marks the date cleared only when none was chosen, so an
			// existing date stays shown.
			if (!DateOfBirth.HasValue)
			{
				DidUserClearDate = true;
			}
		}

		[RelayCommand]
		private void ClearDateOfBirthButtonTapped()
		{
			DidUserClearDate = true;
			DateOfBirth = null;
			// With no date there is no age to check, so validity resets.
			IsBirthDayValid = true;
			UpdateConfirmButtonState();
		}

		[RelayCommand]
		private void ClearedDatePickerTapped()
		{
			// Leaves the cleared state and asks the view, through the messenger, to focus the date
			// picker.
			DidUserClearDate = false;
			messengerProvider.Send(new FocusPickerMessage());
		}

		[RelayCommand]
		private async Task SaveUserAsync()
		{
			await SetIsBusyAsync(true);
			try
			{
				var properties = GetPropertiesToUpdate();
				// When nothing changed, no update is sent, but the page still pops.
				if (properties != null && properties.Any())
				{
					await accountService.UpdateProfileAsync(properties);
					// Re-fetches without cache after the update. ConfigureAwait(false) lets the
					// rest run off the UI thread, which is why navigation goes through MainThread.
					await accountService.GetProfileAsync(false).ConfigureAwait(false);
				}
				await SetIsBusyAsync(false);
				MainThread.BeginInvokeOnMainThread(async () =>
				{
					await Navigation.PopAsync(null, true);
				});
			}
			catch (Exception ex)
			{
				// On failure, busy is cleared too and the page stays open.
				await SetIsBusyAsync(false);
				await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
			}
		}

		private List<Property> GetPropertiesToUpdate()
		{
			var properties = new List<Property>();

			// Names are compared case-sensitively after trimming, so "anna " against "Anna" counts
			// as a change. ZipCode and Email ignore case.
			if (!FirstName.Value.Trim().Equals(SecurityContext.User.FirstName, StringComparison.Ordinal))
			{
				properties.Add(new Property { Name = "FirstName", Value = FirstName.Value.Trim() });
			}

			if (!LastName.Value.Trim().Equals(SecurityContext.User.LastName, StringComparison.Ordinal))
			{
				properties.Add(new Property { Name = "LastName", Value = LastName.Value.Trim() });
			}

			if (!IsBirthdaySame())
			{
				properties.Add(new Property
				{
					Name = "DateOfBirth",
					Value = DateOfBirth.HasValue ? DateOfBirth.Value.ToString("MMMM d, yyyy") : null
				});
			}

			// A null zip makes the comparison null rather than false, so no ZipCode property is
			// added.
			if (ZipCode.Value?.Trim().Equals(SecurityContext.User.ZipCode, StringComparison.OrdinalIgnoreCase) == false)
			{
				properties.Add(new Property { Name = "ZipCode", Value = ZipCode.Value.Trim() });
			}

			if (!Email.Value.Trim().Equals(SecurityContext.User.Email, StringComparison.OrdinalIgnoreCase))
			{
				properties.Add(new Property { Name = "Email", Value = Email.Value.Trim() });
			}

			// Dashes are stripped so "555-123-4567" compares as "5551234567" against the stored
			// number. A null field and a null stored number count as equal.
			var phone = PhoneNumber.Value?.Trim().Replace("-", "");
			if (phone != SecurityContext.User.PhoneNumber)
			{
				properties.Add(new Property { Name = "PhoneNumber", Value = phone });
			}

			return properties;
		}

		private bool IsBirthdaySame()
		{
			// Only the date part is compared. If either side is missing this returns false, so two
			// missing dates count as changed and DateOfBirth is sent as null.
			if (SecurityContext.User.DateOfBirth.HasValue && DateOfBirth.HasValue)
			{
				return SecurityContext.User.DateOfBirth.Value.Date == DateOfBirth.Value.Date;
			}
			return false;
		}
	}
}
