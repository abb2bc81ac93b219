/*
 * Collects whether and how the user wants to be contacted about a customer care topic (by email,
 * by phone or not at all), validates the name and contact fields, and writes the result back into
 * the shared CustomerCare object it is built with. The constructor fixes the topic and creates the
 * validatable fields. InitializeAsync then fills topic texts, contact options and profile
 * defaults, and runs either the update or the new flow; both restore any earlier choice through
 * RefreshData. Every selection or field validation recomputes IsButtonDisabled. ContinueAsync
 * checks it again, copies the values into CustomerCare and either pops back (update) or moves on
 * to feedback submission.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Permission;
using OBDATEC.Mobile.CX.Maui.Validations;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using Page = Microsoft.Maui.Controls.Page;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare
{
    using Location = OBDATEC.Mobile.CX.Dtos.Location;

    public partial class ShareContactInformationViewModel : BaseViewModel
    {
        private readonly IPermissionProvider permissionsProvider;

        #region Observeble properties

        [ObservableProperty]
        private string titleText;

        [ObservableProperty]
        private bool isForUpdate;

        [ObservableProperty]
        private bool hideControlsForUpdate;

        [ObservableProperty]
        private string yourTopicText;

        [ObservableProperty]
        private string yourTopicExperienceHeaderText;

        [ObservableProperty]
        private bool isProblemTopic;

        [ObservableProperty]
        private Location location;

        [ObservableProperty]
        private bool isLocationExist;

        [ObservableProperty]
        private bool isVisitedVisibled;

        /// <summary>
        /// Multi-line status text built by HandleLocationView: the order channel first, then, for
        /// problem topics with a location, the visit date and the time and pickup titles.
        /// </summary>
        [ObservableProperty]
        public string lastVisited;

        [ObservableProperty]
        private bool isContactFormVisible;

        [ObservableProperty]
        private bool isPhoneVisible;

        [ObservableProperty]
        private bool isEmailVisible;

        [ObservableProperty]
        private string locationAddress;

        [ObservableProperty]
        private string experienceText;

        [ObservableProperty]
        private List<SelectItem> contactOptions;

        [ObservableProperty]
        private SelectItem selectedContactOption;

        [ObservableProperty]
        private ValidatableObject<string> firstName;

        [ObservableProperty]
        private ValidatableObject<string> lastName;

        [ObservableProperty]
        private ValidatableObject<string> email;

        [ObservableProperty]
        private ValidatableObject<string> phoneNumber;

        [ObservableProperty]
        private string yourTopicExperienceDescriptionText;

        [ObservableProperty]
        private bool showYourTopicExperienceDescriptionText;

        [ObservableProperty]
        private bool isImageAttached;

        [ObservableProperty]
        private bool noImageAttached;

        [ObservableProperty]
        private bool isAttachedImageVisible;

        [ObservableProperty]
        public ImageSource imageSource;

        [ObservableProperty]
        private string buttonText;

        /// <summary>
        /// Inverse of GetIsButtonEnabledFlag. It is recomputed after every selection or validation,
        /// and again at the start of ContinueAsync before anything is written.
        /// </summary>
        [ObservableProperty]
        private bool isButtonDisabled;

        #endregion

        /// <summary>
        /// Read once in the constructor and readonly, so the topic texts built by PopulateData
        /// cannot change for this instance.
        /// </summary>
        private readonly TopicType selectedTopic;
        private ImageSource ImageFile;
        private ImageInfo ImageInfo;
        private readonly CustomerCare customerCare;

        public ShareContactInformationRequest Request { get; set; }

        public ShareContactInformationViewModel(CustomerCare customerCare, IPermissionProvider permissionsProvider)
        {
            this.customerCare = customerCare;
            this.permissionsProvider = permissionsProvider;
            // Precondition: customerCare and its SelectedTopic must be set and hold a TopicType. A
            // null value from the null-conditional chain cannot be unboxed to TopicType and
            // throws.
            selectedTopic = (TopicType)this.customerCare?.SelectedTopic?.Value;
            // Must run before InitializeAsync, because SetDefaultContactInformation and
            // RefreshUserEntryInput read and assign the Value of these objects.
            InitValidatableObjects();
        }

        public override async Task InitializeAsync()
        {
            IsProblemTopic = customerCare.IsProblemTopic;
            IsForUpdate = customerCare.IsForUpdate;
            HideControlsForUpdate = !IsForUpdate;
            // Must precede UpdateFlow and StartNewFlow, because RefreshData iterates
            // ContactOptions, which PopulateContactOption creates here.
            PopulateData();

            if (IsForUpdate)
            {
                UpdateFlow();
            }
            else
            {
                StartNewFlow();
            }

            // In a new flow with no stored choice, SelectedContactOption is still null, so the
            // button starts disabled.
            UpdateConfirmButtonState();
        }

        #region Commands

        [RelayCommand]
        private async Task ChooseContactTypeAsync(SelectItem selectItem)
        {
            if (selectItem == null)
            {
                return;
            }

            if (selectItem?.Value is ContactBy contactBy)
            {
                // IsPhoneVisible is not set here; ShowHideControls sets both flags below. Choosing
                // No hides the form and leaves the flags as they were.
                IsContactFormVisible = contactBy == ContactBy.Email || contactBy == ContactBy.Phone;

                if (IsContactFormVisible)
                {
                    IsEmailVisible = contactBy == ContactBy.Email;
                    // With no valid session, the email is prefilled even when Phone is chosen: the
                    // stored flow email in update mode, otherwise the account email. If both are
                    // blank, Email keeps its current value.
                    if (!SecurityContext.IsSessionValid)
                    {
                        if (IsForUpdate && !string.IsNullOrWhiteSpace(customerCare.Email))
                        {
                            Email.Value = customerCare.Email;
                        }
                        else if (!string.IsNullOrWhiteSpace(customerCare.AccountEmail))
                        {
                            Email.Value = customerCare.AccountEmail;
                        }
                    }
                }
            }

            // Order matters: UpdateRadioButtonsState sets SelectedContactOption, which
            // ShowHideControls and UpdateConfirmButtonState then read.
            UpdateRadioButtonsState(selectItem);
            ShowHideControls();
            UpdateConfirmButtonState();
        }

        [RelayCommand]
        private async Task ContinueAsync()
        {
            try
            {
                // Re-evaluated here so the command never acts on a stale enabled state. A disabled
                // result returns without touching customerCare.
                UpdateConfirmButtonState();
                if (IsButtonDisabled)
                {
                    return;
                }

                customerCare.SelectedContactBy = SelectedContactOption;
                // Safe to cast because an enabled button implies a non-null option holding a
                // ContactBy.
                ContactBy selectedContactType = (ContactBy)SelectedContactOption.Value;

                if (selectedContactType == ContactBy.No)
                {
                    customerCare.Firstname = string.Empty;
                    customerCare.Lastname = string.Empty;
                    customerCare.Email = string.Empty;
                    customerCare.Phone = string.Empty;
                }
                else
                {
                    customerCare.Firstname = FirstName.Value;
                    customerCare.Lastname = LastName.Value;
                    // Email choice stores the typed email. Phone choice stores the account email
                    // when there is no valid session, and an empty string when the session is
                    // valid.
                    customerCare.Email = selectedContactType == ContactBy.Email ? Email.Value : !SecurityContext.IsSessionValid ? customerCare.AccountEmail : string.Empty;
                    customerCare.Phone = selectedContactType == ContactBy.Phone ? PhoneNumber.Value : string.Empty;
                }

                // Update mode returns to the previous page. A new flow forwards the current
                // Location in a CustomerCareContext to the feedback step.
                if (IsForUpdate)
                {
                    await Navigation.PopAsync(null, true);
                }
                else
                {
                    await Navigation.NavigateToAsync("SubmitFeedbackViewModel", new CustomerCareContext { Location = Location }, true);
                }
            }
            catch (Exception e)
            {
                await ExceptionHandler.HandleExceptionAsync(e, nameof(ShareContactInformationViewModel));
            }
        }

        [RelayCommand]
        private void ValidateFirstNameText()
        {
            // Each validate command re-runs that field's rules and then refreshes the button,
            // since IsValid feeds GetIsButtonEnabledFlag.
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

        #endregion

        #region Helper methods

        /// <summary>
        /// Problem and Suggestion use the topic name as the header and a separate sentence such as
        /// "Please tell us about your suggestion in detail." as the description. Praise moves that
        /// sentence into the header and hides the description. Other topic values leave both texts
        /// unchanged.
        /// </summary>
        private void PopulateData()
        {
            YourTopicText = selectedTopic.ToString();

            switch (selectedTopic)
            {
                case TopicType.Problem:
                case TopicType.Suggestion:
                    {
                        YourTopicExperienceHeaderText = $"{selectedTopic}";
                        YourTopicExperienceDescriptionText = $"Please tell us about your {selectedTopic.ToString().ToLowerInvariant()} in detail.";
                        ShowYourTopicExperienceDescriptionText = true;
                    }

                    break;

                case TopicType.Praise:
                    {
                        YourTopicExperienceHeaderText = $"Please tell us about your {selectedTopic.ToString().ToLowerInvariant()} in detail.";
                        YourTopicExperienceDescriptionText = string.Empty;
                        ShowYourTopicExperienceDescriptionText = false;
                    }

                    break;
            }

            // Rebuilding the option list clears all IsSelected flags. Profile defaults are then
            // applied only to blank fields.
            PopulateContactOption();
            SetDefaultContactInformation();
        }

        private void StartNewFlow()
        {
            TitleText = AppStrings.ContactUsTitle;
            ButtonText = AppStrings.ContinueButtonText;
            IsProblemTopic = customerCare.IsProblemTopic;
            RefreshData();
        }

        private void UpdateFlow()
        {
            TitleText = AppStrings.UpdateContactInformationTitle;
            ButtonText = AppStrings.UpdateText;
            RefreshData();
        }

        /// <summary>
        /// Takes Location from a CustomerCareContext passed under its type name. Clearing the
        /// dictionary means the base implementation receives no entries for this navigation.
        /// </summary>
        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            if (query != null && query.TryGetValue(nameof(CustomerCareContext), out var data))
            {
                var feedback = data as CustomerCareContext;
                Location = feedback.Location;
                query.Clear();
            }

            base.ApplyQueryAttributes(query);
        }

        /// <summary>
        /// Each field gets a non-empty rule followed by a format rule. Validation messages come
        /// from the app's string resources.
        /// </summary>
        private void InitValidatableObjects()
        {
            FirstName = new ValidatableObject<string>();
            LastName = new ValidatableObject<string>();
            Email = new ValidatableObject<string>();
            PhoneNumber = new ValidatableObject<string>();

            FirstName.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.EmptyFiledErrorMessage });
            FirstName.Validations.Add(new NameRule<string> { ValidationMessage = AppStrings.FirstNameMustContainLettersOnly });
            LastName.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.EmptyFiledErrorMessage });
            LastName.Validations.Add(new NameRule<string> { ValidationMessage = AppStrings.LastNameMustContainLettersOnly });
            Email.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.EmptyFiledErrorMessage });
            Email.Validations.Add(new EmailRule { ValidationMessage = AppStrings.InvalidEmailAddress });
            PhoneNumber.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.EmptyFiledErrorMessage });
            PhoneNumber.Validations.Add(new PhoneRule { ValidationMessage = AppStrings.PhoneNumberValidationMessage });
        }

        /// <summary>
        /// Runs only for an authenticated user and fills only blank fields, so values already
        /// entered are kept. A missing user leaves the fields null.
        /// </summary>
        private void SetDefaultContactInformation()
        {
            if (!IsAuthenticated)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(FirstName.Value))
            {
                FirstName.Value = SecurityContext.User?.FirstName;
            }

            if (string.IsNullOrWhiteSpace(LastName.Value))
            {
                LastName.Value = SecurityContext.User?.LastName;
            }

            if (string.IsNullOrWhiteSpace(Email.Value))
            {
                Email.Value = SecurityContext.User?.Email;
            }

            if (string.IsNullOrWhiteSpace(PhoneNumber.Value))
            {
                PhoneNumber.Value = SecurityContext.User?.PhoneNumber;
            }
        }

        private void UpdateConfirmButtonState()
        {
            IsButtonDisabled = !GetIsButtonEnabledFlag();
        }

        /// <summary>
        /// Email or Phone need a non-blank, valid value for that channel plus valid first and last
        /// names. No is enabled whatever the fields hold, and any other ContactBy value is
        /// disabled. For example, Phone with valid names but an empty phone number returns false.
        /// </summary>
        private bool GetIsButtonEnabledFlag()
        {
            if (SelectedContactOption == null)
            {
                return false;
            }

            var selectedValue = (ContactBy)SelectedContactOption.Value;
            // A field counts only if its value is non-blank and IsValid is true; IsValid alone is
            // not used.
            var firstNameFlag = !string.IsNullOrWhiteSpace(FirstName.Value) && FirstName.IsValid;
            var lastNameFlag = !string.IsNullOrWhiteSpace(LastName.Value) && LastName.IsValid;

            if (selectedValue == ContactBy.Email)
            {
                return !string.IsNullOrWhiteSpace(Email.Value) && Email.IsValid && firstNameFlag && lastNameFlag;
            }
            else if (selectedValue == ContactBy.Phone)
            {
                return !string.IsNullOrWhiteSpace(PhoneNumber.Value) && PhoneNumber.IsValid && firstNameFlag && lastNameFlag;
            }
            else if (selectedValue == ContactBy.No)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Keeps a single option selected: it clears the first option currently marked, then marks
        /// the tapped item and makes it the current selection.
        /// </summary>
        private void UpdateRadioButtonsState(SelectItem selectItem)
        {
            var previousSelectedItem = ContactOptions?.FirstOrDefault(x => x.IsSelected);
            if (previousSelectedItem != null)
            {
                previousSelectedItem.IsSelected = false;
            }

            selectItem.IsSelected = true;
            SelectedContactOption = selectItem;
        }

        /// <summary>
        /// No matches neither case, so both visibility flags keep their previous values while
        /// IsContactFormVisible hides the form.
        /// </summary>
        private void ShowHideControls()
        {
            if (SelectedContactOption == null)
            {
                return;
            }

            var contactBy = (ContactBy)SelectedContactOption.Value;

            switch (contactBy)
            {
                case ContactBy.Email:
                    {
                        IsEmailVisible = true;
                        IsPhoneVisible = false;
                    }

                    break;
                case ContactBy.Phone:
                    {
                        IsPhoneVisible = true;
                        IsEmailVisible = false;
                    }

                    break;
            }
        }

        /// <summary>
        /// Index follows the display order, 0 to 2: email, phone, no contact.
        /// </summary>
        private void PopulateContactOption()
        {
            ContactOptions = new List<SelectItem>()
            {
                new SelectItem()
                {
                    Value = ContactBy.Email,
                    Title = AppStrings.YesByEmail,
                    Index = 0
                },
                new SelectItem()
                {
                    Value = ContactBy.Phone,
                    Title = AppStrings.YesByPhone,
                    Index = 1
                },
                new SelectItem()
                {
                    Value = ContactBy.No,
                    Title = AppStrings.NoButton,
                    Index = 2
                },
            };
        }

        #endregion

        #region UI helper

        /// <summary>
        /// Formats the visit date as full month name, two-digit day and four-digit year. It reads
        /// VisitedDate.Value, so it is only evaluated on the problem-topic path with a location.
        /// </summary>
        private string GetVisitedDate => customerCare.VisitedDate.Value.ToString("MMMM dd, yyyy");

        /// <summary>
        /// Restores an earlier contact choice, for example when returning in update mode. It marks
        /// the matching entry in the fresh option list, shows the right field, and reloads the
        /// stored entries.
        /// </summary>
        private void RefreshData()
        {
            HandleLocationView();
            HandleExperienceView();

            if (customerCare.SelectedContactBy != null)
            {
                var contactByFlag = (ContactBy)customerCare.SelectedContactBy.Value;

                foreach (var contact in ContactOptions)
                {
                    if ((ContactBy)contact.Value == contactByFlag)
                    {
                        contact.IsSelected = true;
                    }
                }

                SelectedContactOption = customerCare.SelectedContactBy;
                IsContactFormVisible = contactByFlag == ContactBy.Email || contactByFlag == ContactBy.Phone;

                if (IsContactFormVisible)
                {
                    IsEmailVisible = contactByFlag == ContactBy.Email;
                    IsPhoneVisible = contactByFlag == ContactBy.Phone;
                    // Overwrites the name fields with the stored values, even when they are empty,
                    // replacing any profile defaults set earlier.
                    RefreshUserEntryInput();
                }
            }

            ShowHideControls();
        }

        private void HandleLocationView()
        {
            // Location arrives through ApplyQueryAttributes. If no location has been passed, the
            // view shows "none selected" even when the flow has a location flag set.
            IsLocationExist = customerCare.IsLocationSelected && Location != null;
            IsVisitedVisibled = IsProblemTopic;
            string status = string.Empty;

            if (customerCare.WasOnlineOrder.GetValueOrDefault())
            {
                status += AppStrings.OrderedOnline;
            }
            else
            {
                status += AppStrings.Visited;
            }

            if (IsLocationExist)
            {
                LocationAddress = $"{Location.LocationName}\n{Location.GetFormatedLocationAddress()}";

                // The status is joined with newlines, e.g. channel, date, time title, pickup
                // title. Blank time or pickup titles are skipped.
                if (IsVisitedVisibled)
                {
                    status += string.IsNullOrEmpty(status) ? $"{GetVisitedDate}" : $"\n{GetVisitedDate}";

                    if (!string.IsNullOrEmpty(customerCare.SelectedTimeValue?.Title))
                    {
                        status += $"\n{customerCare.SelectedTimeValue.Title}";
                    }

                    if (!string.IsNullOrEmpty(customerCare.SelectedPickupValue?.Title))
                    {
                        status += $"\n{customerCare.SelectedPickupValue.Title}";
                    }
                }
            }
            else
            {
                // Without a location, no visit date or time is added. Only the pickup title can
                // follow the channel text.
                LocationAddress = AppStrings.NoneSelected;
                // As in the branch above, the pickup value is optional and is appended only when
                // it has a title.
                if (IsVisitedVisibled && !string.IsNullOrEmpty(customerCare.SelectedPickupValue?.Title))
                {
                    status += string.IsNullOrEmpty(status) ? $"{customerCare.SelectedPickupValue.Title}" : $"\n{customerCare.SelectedPickupValue.Title}";
                }
            }

            LastVisited = status;
        }

        private void HandleExperienceView()
        {
            // The experience text and the image preview are copied straight from customerCare.
            // When IsImageAttached is true, ImageInfo must be set, because its Path is read.
            ExperienceText = customerCare.Experience;
            IsAttachedImageVisible = customerCare.IsImageAttached;

            if (IsAttachedImageVisible)
            {
                ImageSource = ImageSource.FromFile(customerCare.ImageInfo.Path);
            }
        }

        /// <summary>
        /// The field not being edited is reset to the profile value. For example, with Email chosen
        /// the phone comes from the signed-in user, or becomes null if there is none.
        /// </summary>
        private void RefreshUserEntryInput()
        {
            FirstName.Value = customerCare.Firstname;
            LastName.Value = customerCare.Lastname;

            if (IsEmailVisible)
            {
                Email.Value = customerCare.Email;
                PhoneNumber.Value = SecurityContext.User?.PhoneNumber;
            }
            else if (IsPhoneVisible)
            {
                PhoneNumber.Value = customerCare.Phone;
                Email.Value = SecurityContext.User?.Email;
            }
        }

        #endregion
    }
}
