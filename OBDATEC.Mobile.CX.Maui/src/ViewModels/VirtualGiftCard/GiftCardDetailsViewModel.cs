/*
 * Backs a form where the user picks a gift card amount and enters recipient and sender details.
 * The constructor attaches validation rules to each text field. InitializeAsync then fills the
 * amount list, the selected amount and the fields from the shared gift shopping cart, falling back
 * to the signed-in user's name and email for the sender. Per-field commands recompute whether
 * Continue is disabled as the user types. ContinueAsync validates everything, runs the base class
 * data check, saves the entries and then navigates back or on to scheduling.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Diagnostics.CodeAnalysis;
using OBDATEC.Mobile.CX.Maui.Messages;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Message;
using OBDATEC.Mobile.CX.Maui.Validations;
using OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard
{
    public partial class GiftCardDetailsViewModel : VirtualGiftCardBaseViewModel
    {
        /// <summary>
        /// Set either from the cart's chosen image in LoadDataAsync or from the navigation context
        /// in ApplyQueryAttributes.
        /// </summary>
        [ObservableProperty]
        public string imageUrl;

        /// <summary>
        /// Picker choices built from the feature configuration's amount range; when this is null or
        /// empty, no amount can be selected.
        /// </summary>
        [ObservableProperty]
        private List<VirtualGiftCardItem<decimal>> virtualGiftCardAmounts;

        /// <summary>
        /// Must be non-null for ValidateEntries to pass, so ContinueAsync returns early until an
        /// amount is chosen.
        /// </summary>
        [ObservableProperty]
        private VirtualGiftCardItem<decimal> selectedVirtualGiftCardAmount;

        [ObservableProperty]
        private ValidatableObject<string> recipientName;

        [ObservableProperty]
        private ValidatableObject<string> recipientEmail;

        /// <summary>
        /// Besides being non-empty and a valid email, this value must match RecipientEmail through
        /// MatchPairValidationRule.
        /// </summary>
        [ObservableProperty]
        private ValidatableObject<string> recipientConfirmEmail;
        
        [ObservableProperty]
        private ValidatableObject<string> yourName;

        [ObservableProperty]
        private ValidatableObject<string> yourEmail;

        [ObservableProperty]
        private string message;

        /// <summary>
        /// Recomputed by each Validate...Text command; ContinueAsync also sets it to true while its
        /// awaits run.
        /// </summary>
        [ObservableProperty]
        private bool isContinueButtonDisabled;

        /// <summary>
        /// Set to true in the constructor and not written anywhere else in this class.
        /// </summary>
        [ObservableProperty]
        private bool isValid;

        /// <summary>
        /// Used only to announce that the amount picker should take focus.
        /// </summary>
        private readonly IMessengerProvider messengerProvider;

        public GiftCardDetailsViewModel(IMessengerProvider messengerProvider)
        {
            this.messengerProvider = messengerProvider;
            IsValid = true;
            // Must run before MockData and LoadDataAsync, which write into the ValidatableObject
            // instances it creates.
            InitValidatableObjects();
            if (AppSettings.IsDebugBuild())
            {
                MockData();
            }
        }

        #region Methods

        private void InitValidatableObjects()
        {
            RecipientName = new();
            RecipientEmail = new();
            RecipientConfirmEmail = new();
            YourName = new();
            YourEmail = new();
            
            RecipientName = new();
            RecipientEmail = new();
            RecipientConfirmEmail = new();
            YourName = new();
            YourEmail = new();

            RecipientName.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = AppStrings.EmptyFiledErrorMessage
            });

            RecipientEmail.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = AppStrings.EmptyFiledErrorMessage
            });

            RecipientEmail.Validations.Add(new EmailRule
            {
                ValidationMessage =AppStrings.InvalidEmailAddress
            });

            RecipientConfirmEmail.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = AppStrings.EmptyFiledErrorMessage
            });

            RecipientConfirmEmail.Validations.Add(new EmailRule
            {
                ValidationMessage = AppStrings.InvalidEmailAddress
            });

            // Compares against the RecipientEmail object created above, so two well-formed but
            // different addresses still fail this field.
            RecipientConfirmEmail.Validations.Add(new MatchPairValidationRule<string>(RecipientEmail)
            {
                ValidationMessage = AppStrings.RecipientEmailAndConfirmRecipientEmailErrorMessage
            });

            YourName.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = AppStrings.EmptyFiledErrorMessage
            });
           
            YourEmail.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = AppStrings.EmptyFiledErrorMessage
            });

            YourEmail.Validations.Add(new EmailRule
            {
                ValidationMessage = AppStrings.InvalidEmailAddress
            });
        }

        private void ValidateAmountCommandExecuted()
        {
        }

        private bool ValidateEntries()
        {
            // The && chain short-circuits: fields are validated in order, and Validate is not
            // called on any field after the first one that fails.
            return SelectedVirtualGiftCardAmount != null && RecipientName.Validate(false) && RecipientEmail.Validate(false) && RecipientConfirmEmail.Validate(false) && YourName.Validate(false) && YourEmail.Validate(false);
        }

        #endregion

        #region Commands 

        public override async Task InitializeAsync()
        {
            await LoadDataAsync();
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            // Only the "SendGiftCardContext" entry is read. The dictionary is then cleared, so the
            // base call receives it empty in that case and untouched otherwise.
            if (query != null && query.TryGetValue("SendGiftCardContext", out object giftCardContext))
            {
                var sendGiftCardContext = giftCardContext as SendGiftCardContext;
                ImageUrl = sendGiftCardContext.SelectedGiftCardImageUrl;
                query.Clear();
            }
            base.ApplyQueryAttributes(query);
        }

        private async Task LoadDataAsync()
        {
            var featureConfiguration = await VirtualGiftCardService.GetFeatureConfigurationAsync(true);
            ImageUrl = GiftShoppingCart.ChooseGiftCardItemViewModel?.Url;
            // With no configuration, start, end and interval are all passed as 0, which the service
            // refuses: no amounts.
            VirtualGiftCardAmounts = await VirtualGiftCardService.GetAmountsAsync(featureConfiguration?.AmountRange?.Start ?? 0, featureConfiguration?.AmountRange?.End ?? 0, featureConfiguration?.AmountRange?.Interval ?? 0);
            // Selection order is cart subtotal, then configured default, then 15, then the first
            // item. With amounts 10, 15, 20, no subtotal and a default of 20, 20 is picked;
            // without a default, 15 is picked. A subtotal of 30 leaves the selection null, because
            // this branch has no fallback.
            if (GiftShoppingCart.Subtotal.HasValue)
            {
                SelectedVirtualGiftCardAmount = VirtualGiftCardAmounts?.FirstOrDefault(x => x.Value == GiftShoppingCart.Subtotal.GetValueOrDefault());
            }
            else if (featureConfiguration?.AmountRange?.Default.HasValue == true)
            {
                SelectedVirtualGiftCardAmount = VirtualGiftCardAmounts?.FirstOrDefault(x => x.Value == featureConfiguration?.AmountRange?.Default.GetValueOrDefault());
            }
            else
            {
                SelectedVirtualGiftCardAmount = VirtualGiftCardAmounts?.FirstOrDefault(x => x.Value == 15) ?? VirtualGiftCardAmounts?.FirstOrDefault();
            }
            // Recipient fields are overwritten only when the cart holds a value, so otherwise any
            // values set in the constructor remain.
            if (!string.IsNullOrEmpty(GiftShoppingCart.RecipientName))
            {
                RecipientName.Value = GiftShoppingCart.RecipientName;
            }
            if (!string.IsNullOrEmpty(GiftShoppingCart.RecipientEmail))
            {
                RecipientEmail.Value = GiftShoppingCart.RecipientEmail;
                // The confirm field is filled with the same address, so a returning user passes
                // the match rule without retyping.
                RecipientConfirmEmail.Value = GiftShoppingCart.RecipientEmail;
            }
            Message = GiftShoppingCart.Message;
            // Whitespace-only cart values count as missing here, while the recipient checks above
            // use IsNullOrEmpty.
            YourName.Value = !string.IsNullOrWhiteSpace(GiftShoppingCart.YourName) ? GiftShoppingCart.YourName : SecurityContext.User?.FullName ;
            YourEmail.Value = !string.IsNullOrWhiteSpace(GiftShoppingCart.YourEmail) ? GiftShoppingCart.YourEmail : SecurityContext.User?.Email;
        }

        private void MockData()
        {
            RecipientName.Value = "Alex";
            RecipientEmail.Value = "alex.sample@mail.example";
            RecipientConfirmEmail.Value = "alex.sample@mail.example";
            YourName.Value = "Alex";
            YourEmail.Value = "Alex";
        }

        /// <summary>
        /// Each Validate...Text command fully validates only its own field and checks the others
        /// just for emptiness. For example, editing RecipientName while YourEmail holds a non-empty
        /// malformed address still enables Continue; ValidateEntries in ContinueAsync catches it.
        /// </summary>
        [RelayCommand]
        private void ValidateRecipientNameText()
        {
            IsContinueButtonDisabled = !RecipientName.Validate(false) || string.IsNullOrEmpty(RecipientEmail.Value) || string.IsNullOrEmpty(RecipientConfirmEmail.Value) || string.IsNullOrEmpty(YourName.Value) || string.IsNullOrEmpty(YourEmail.Value);
        }

        [RelayCommand]
        private void ValidateRecipientEmailText()
        {
            IsContinueButtonDisabled = !RecipientEmail.Validate(false) || string.IsNullOrEmpty(RecipientName.Value) || string.IsNullOrEmpty(RecipientConfirmEmail.Value) || string.IsNullOrEmpty(YourName.Value) || string.IsNullOrEmpty(YourEmail.Value);
        }

        [RelayCommand]
        private void ValidateConfirmRecipientEmailText()
        {
            IsContinueButtonDisabled = !RecipientConfirmEmail.Validate(false) || string.IsNullOrEmpty(RecipientName.Value) || string.IsNullOrEmpty(RecipientEmail.Value) || string.IsNullOrEmpty(YourName.Value) || string.IsNullOrEmpty(YourEmail.Value);
        }

        [RelayCommand]
        private void ValidateYourNameText()
        {
            IsContinueButtonDisabled = !YourName.Validate(false) || string.IsNullOrEmpty(RecipientName.Value) || string.IsNullOrEmpty(RecipientEmail.Value) || string.IsNullOrEmpty(RecipientConfirmEmail.Value) || string.IsNullOrEmpty(YourEmail.Value);
        }

        [RelayCommand]
        private void ValidateYourEmailText()
        {
            IsContinueButtonDisabled = !YourEmail.Validate(false) || string.IsNullOrEmpty(RecipientName.Value) || string.IsNullOrEmpty(RecipientEmail.Value) || string.IsNullOrEmpty(RecipientConfirmEmail.Value) || string.IsNullOrEmpty(YourName.Value);
        }

        [RelayCommand]
        private async Task ChangeImageAsync()
        {
            // Goes to SendGiftCardViewModel, where a different gift card image can be chosen.
            await Navigation.NavigateToAsync("SendGiftCardViewModel", null, true, true);
        }

        [RelayCommand]
        private async Task AmountPickerSelectionAsync()
        {
            // Only posts the message; whichever view handles VirtualGiftCardAmountPickerFocusMsg
            // opens the picker.
            messengerProvider.Send(new VirtualGiftCardAmountPickerFocusMsg());
        }

        [RelayCommand]
        private void AmountPickerSelectionCancel(VirtualGiftCardItem<decimal> amount)
        {
        }

        [RelayCommand]
        private void AmountPickerSelectionDone(VirtualGiftCardItem<decimal> amount) 
        { 
        }

        [RelayCommand]
        public async Task ContinueAsync()
        {
            // Stops before touching the button state when the amount is missing or any field fails
            // its rules.
            if(!ValidateEntries())
            {
                return;
            }
            // Disabled before the awaits so repeated taps cannot start a second submission. It is
            // re-enabled only after navigation finishes, and stays disabled when ValidateDataAsync
            // returns false.
            IsContinueButtonDisabled = true;
            // YourEmail is not passed to this check, although it is saved in the next step.
            var isValidated = await ValidateDataAsync(SelectedVirtualGiftCardAmount.Value, RecipientName.Value, RecipientEmail.Value, Message, YourName.Value);
            if (!isValidated)
            {
                return; 
            }
            SaveOrUpdateVirtualGiftCardData(RecipientName.Value, RecipientEmail.Value, Message, YourName.Value, YourEmail.Value);
            // The base class decides whether to pop back to the previous screen or move forward to
            // scheduling.
            if (IsUpdateScreenAndChangeState())
            {
                await Navigation.PopAsync(null, true);
            }
            else
            {
                await Navigation.NavigateToAsync("GiftCardScheduleViewModel", null, true, true);
            }
            IsContinueButtonDisabled = false;
        }

        #endregion
    }
}
