/*
 * Runs the delivery-details screen: ApplyQueryAttributes receives a LocationViewContext, and
 * InitializeAsync fills the address line, phone and instruction fields from its DeliveryAddress
 * and keeps the continue button's disabled state in step with validation. ContinueAsync checks the
 * address with the locations service and lets the user accept a standardized version when it
 * differs. It then either updates a saved address and returns, or requests a delivery quote,
 * stores the location and cart delivery info, persists favorites and recent addresses, and
 * navigates on. The favorite toggle opens dialogs that either name the address locally, to be
 * saved later during ContinueAsync, or delete it through the account service. Every step edits the
 * context's DeliveryAddress object in place, so ApplyQueryAttributes must run before
 * InitializeAsync and the commands.
 */
using System.Text.RegularExpressions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Analytics;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Dialog;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using OBDATEC.Mobile.CX.Maui.Validations;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Location;
public partial class DeliveryDetailsViewModel : BaseOrderViewModel
{
    #region Private
    private readonly ILocationsService locationsService;
    private readonly IAccountService accountService;
    private readonly IOrderService orderService;
    private readonly IUnitLocationService unitLocationService;
    /// <summary>
    /// Set only by ApplyQueryAttributes. Its DeliveryAddress is edited in place and handed to the
    /// account, location and cart services, so changes made here are visible to whoever passed the
    /// context.
    /// </summary>
    private LocationViewContext? locationViewContext;
    #endregion
    #region Properties

    /// <summary>
    /// Copied from the context's UpdateDeliveryAddressForFavorite. When true and the address Id is
    /// positive, ContinueAsync updates the saved address and goes back instead of requesting a
    /// quote; favorites are then neither offered nor saved.
    /// </summary>
    [ObservableProperty]
    private bool forUpdate;

    /// <summary>
    /// Chooses the fallback navigation when the context has no Route: two levels back instead of
    /// the categories page.
    /// </summary>
    [ObservableProperty]
    private bool updateForOrderFlow;

    [ObservableProperty]
    private string? deliverAddress;

    [ObservableProperty]
    private string? title;

    [ObservableProperty]
    private long id;

    /// <summary>
    /// Holds the editable line that is written to DeliveryAddress.Line2. It is created valid with
    /// no rules, so it never affects the button state.
    /// </summary>
    [ObservableProperty]
    private ValidatableObject<string> address;

    [ObservableProperty]
    private ValidatableObject<string> phoneNumber;

    [ObservableProperty]
    private ValidatableObject<string> additionalInstructions;

    [ObservableProperty]
    private bool isFavorite;

    [ObservableProperty]
    private bool isButtonDisabled;

    [ObservableProperty]
    private bool canMakeFavorite;

    [ObservableProperty]
    private ExpandedDeliveryAddressResponse? expandedDeliveryAddressResponse;

    [ObservableProperty]
    private DeliveryAddressScreenMode screenMode;
    #endregion

    /// <summary>
    /// The validatable fields and their rules are built here, before any binding or InitializeAsync
    /// can touch them.
    /// </summary>
    public DeliveryDetailsViewModel(ILocationsService locationsService,
        IAccountService accountService,
        IOrderService orderService,
        IUnitLocationService unitLocationService)
    {
        this.locationsService = locationsService;
        this.accountService = accountService;
        this.orderService = orderService;
        this.unitLocationService = unitLocationService;
        InitValidatableObjects();
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        PopulateDeliveryAddress();
        // The populated fields are checked silently so the button starts enabled only when both
        // phone and instructions pass their rules.
        SilentlyValidateInputs(PhoneNumber, AdditionalInstructions);
        UpdateButtonState();
    }
    #region Commands
    /// <summary>
    /// Does not run rules: it copies the typed line into Line2 and reformats the summary, so the
    /// displayed address follows each edit.
    /// </summary>
    [RelayCommand]
    private void ValidateAddressText()
    {
        locationViewContext.DeliveryAddress.Line2 = Address.Value;
        DeliverAddress = locationViewContext.DeliveryAddress.FormatDeliveryAddress();
    }

    /// <summary>
    /// Re-runs the phone rules, then recomputes the button so it reflects the latest result.
    /// </summary>
    [RelayCommand]
    private void ValidatePhoneNumberText()
    {
        PhoneNumber.Validate();
        UpdateButtonState();
    }

    [RelayCommand]
    private void ValidateAdditionalInstructionsText()
    {
        AdditionalInstructions.Validate();
        UpdateButtonState();
    }

    /// <summary>
    /// Toggles by current state: a favorite gets the remove dialog, anything else gets the naming
    /// dialog.
    /// </summary>
    [RelayCommand]
    private async Task FavoriteThisAddressAsync()
    {
        if (IsFavorite)
        {
            await DeleteFavoriteDeliveryAddressAsync();
        }
        else
        {
            await SaveAddressToFavoritesAsync();
        }
    }

    [RelayCommand]
    private async Task ContinueAsync()
    {
        await SetIsBusyAsync(true);

        try
        {
            var validateAddressResponse = await GetValidateAddressResponseAsync();

            var isSameAddress = ValidateIsSameAddress(validateAddressResponse);

            var confirmedSameAddress = true;
            if (!isSameAddress)
            {
                // Busy is cleared so the confirmation dialog can be answered; if the user accepts,
                // the flow continues without turning busy back on.
                await SetIsBusyAsync(false);
                confirmedSameAddress = await CheckSameAddressConfirmationAsync(validateAddressResponse);
            }

            // Choosing to change the address leaves the screen as it is so the user can edit it.
            if (!confirmedSameAddress)
            {
                return;
            }


            // Success is logged once the address is accepted, before the quote; a later failure
            // also logs an InvalidAddress or DeliveryNotAvailable event in the outer catch.
            FirebaseAnalytics.AddDeliveryAddress(AnalyticsValue.AddAddressSuccessful);

            locationViewContext.DeliveryAddress.Line2 = Address.Value;
            // The field holds the display format; ToTenDigitNumber converts it for storage, the
            // reverse of ToFormattedPhoneNumber in PopulateDeliveryAddress.
            locationViewContext.DeliveryAddress.PhoneNumber = PhoneNumber.Value.ToTenDigitNumber();
            locationViewContext.DeliveryAddress.Instructions = AdditionalInstructions.Value;

            // Editing an already saved address skips the quote and cart steps entirely and also
            // refreshes the matching recent-address entry.
            if (ForUpdate && locationViewContext.DeliveryAddress.Id > 0)
            {
                try
                {
                    await accountService.UpdateDeliveryAddressAsync(locationViewContext.DeliveryAddress);
                    await accountService.UpdateRecentDeliveryAddressFavoriteAsync(locationViewContext.DeliveryAddress, false);
                    await SetIsBusyAsync(false);
                }
                catch (Exception ex)
                {
                    await SetIsBusyAsync(false);
                    await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
                    return;
                }

                locationViewContext.InitialSelectedTab = OrderFlowType.Delivery;
                // Goes one page back with the same context, asking it to open on the Delivery tab.
                await Navigation.NavigateToAsync("../", locationViewContext, true);
                return;
            }

            var request = await GetDeliveryQuoteRequestAsync(locationViewContext.DeliveryAddress);

            // Validate delivery given the address
            var deliveryQuoteResp = await orderService.GetDeliveryQuoteAsync(request);

            // An IsAvailable of false becomes NoNearbyLocationsHaveDelivery, which the outer catch
            // records as DeliveryNotAvailable before handing it to the exception handler.
            if (deliveryQuoteResp?.IsAvailable == false)
            {
                throw new AppException(ErrorCode.NoNearbyLocationsHaveDelivery);
            }

            // The location must be set first: the pickup type lookup below reads
            // MobileOrderingPickupTypes from this same service.
            unitLocationService.SetLocation(deliveryQuoteResp.Location);
            await SaveInCartAsync(request, deliveryQuoteResp);
            await SaveAndUpdateFavoritesAsync();

            await SetIsBusyAsync(false);

            // Takes the first pickup type marked IsDelivery, or null when none is; both values are
            // passed to whichever page comes next.
            var pickupType = unitLocationService.MobileOrderingPickupTypes?.FirstOrDefault(x => x.IsDelivery);
            var param = new Dictionary<string, object>
            {
                { "UnitLocationService", unitLocationService },
                { "PickupTypeViewModel", pickupType },
            };

            // Runs after favorites are saved, so a newly created favorite is recorded here with
            // the Id that SaveDeliveryAddressAsync assigned.
            await accountService.SaveUpdateRecentDeliveryAddressAsync(locationViewContext.DeliveryAddress);

            // The caller's callback receives the updated location service before any navigation
            // happens.
            if (locationViewContext.CallbackAsync != null)
            {
                await locationViewContext.CallbackAsync?.Invoke(unitLocationService);
            }

            // Route with a named, non-null route context takes precedence: for example, Route "X"
            // with RouteContextName "Y" adds parameter "Y" and navigates to "X", while the same
            // Route without a context navigates to "../X". MyOrderViewModel has its own navigation
            // helper.
            if (!string.IsNullOrWhiteSpace(locationViewContext?.Route))
            {
                if (!string.IsNullOrEmpty(locationViewContext?.RouteContextName) && locationViewContext?.RouteContext != null)
                {
                    param.Add(locationViewContext.RouteContextName, locationViewContext.RouteContext);

                    if (locationViewContext.Route == nameof(MyOrderViewModel))
                    {
                        await Navigation.NavigateToMyOrderViewAsync(param);
                        return;
                    }

                    await Navigation.NavigateToAsync(locationViewContext.Route, param, true, true);
                    return;
                }
            }

            if (!string.IsNullOrEmpty(locationViewContext?.Route))
            {
                await Navigation.NavigateToAsync("../" + locationViewContext.Route, param, true, true);
                return;
            }

            // default to CategoriesViewModel
            if (!UpdateForOrderFlow)
            {
                await Navigation.NavigateToAsync(nameof(CategoriesViewModel), param, true, true);
            }
            else
            {
                await Navigation.NavigateFromLocationViewAsync("../../", param);
            }
        }
        catch (Exception ex)
        {
            // Incomplete or unknown addresses are logged as InvalidAddress; every other failure,
            // including the no-delivery case, is logged as DeliveryNotAvailable.
            if (ex is AppException logException && (logException.ErrorCode.Equals(ErrorCode.IncompleteAddress)
                                                   || logException.ErrorCode.Equals(ErrorCode.NotFoundAddress)))
            {
                FirebaseAnalytics.AddDeliveryAddress(AnalyticsValue.InvalidAddress);
            }
            else
            {
                FirebaseAnalytics.AddDeliveryAddress(AnalyticsValue.DeliveryNotAvailable);
            }

            await SetIsBusyAsync(false);
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
        }
    }

    #endregion

    /// <summary>
    /// Reads the context and its two mode flags when the key is present; the query dictionary is
    /// cleared either way.
    /// </summary>
    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query.TryGetValue("LocationViewContext", out object locationInfo))
        {
            locationViewContext = locationInfo as LocationViewContext;
            ForUpdate = locationViewContext.UpdateDeliveryAddressForFavorite;
            UpdateForOrderFlow = locationViewContext.UpdateForOrderFlow;
        }

        query.Clear();
    }

    /// <summary>
    /// Without an address every field keeps its default. A positive Id means the address is saved:
    /// Id 42 shows as favorite, Id 0 does not. Favorites can be offered only to signed-in users
    /// outside update mode.
    /// </summary>
    private void PopulateDeliveryAddress()
    {
        if (locationViewContext?.DeliveryAddress == null)
        {
            return;
        }

        var address = locationViewContext?.DeliveryAddress;
        DeliverAddress = address.FormatDeliveryAddress();
        Address.Value = address.Line2;
        PhoneNumber.Value = address.PhoneNumber?.ToFormattedPhoneNumber();
        AdditionalInstructions.Value = address.Instructions;
        CanMakeFavorite = IsAuthenticated && !ForUpdate;
        IsFavorite = address.Id > 0;
        UpdateButtonState();
    }

    /// <summary>
    /// Phone and instructions must both be valid and non-empty. For example, a valid phone with
    /// empty instructions keeps the button disabled; the address line never counts.
    /// </summary>
    private void UpdateButtonState()
    {
        IsButtonDisabled = !PhoneNumber.IsValid || string.IsNullOrEmpty(PhoneNumber.Value) ||
                           !AdditionalInstructions.IsValid || string.IsNullOrEmpty(AdditionalInstructions.Value);
    }

    /// <summary>
    /// Only the secondary Change Address button returns false. Any other result, including a null
    /// one, accepts the standardized address and copies its line, city, state and zip fields into
    /// the shared DeliveryAddress. Phone and instructions are left untouched.
    /// </summary>
    private async Task<bool> CheckSameAddressConfirmationAsync(ValidateAddressResponse response)
    {
        var button = await Dialog.ShowAlertAsync(new List<IDialogItem>
                {
                    new DialogButtonItem()
                    {
                        Title = AppStrings.UseAddress
                    },

                    new DialogButtonItem()
                    {
                        Title = AppStrings.ChangeAddressText,
                        ButtonStyle = ButtonStyle.Secondary
                    }
                },
            AppStrings.ConfirmAddressPopupTitle,
            response.StandardizedAddress.FormattedAddress(),
            false, true);

        if (button?.ButtonStyle == ButtonStyle.Secondary)
        {
            return false;
        }

        var expandedAddress = locationViewContext.DeliveryAddress;

        // Explicit mapping
        var standardAddress = response.StandardizedAddress;
        expandedAddress.Line1 = standardAddress.Line1;
        expandedAddress.Line2 = standardAddress.Line2;
        expandedAddress.City = standardAddress.City;
        expandedAddress.State = standardAddress.State;
        expandedAddress.ZipCode = standardAddress.ZipCode;

        DeliverAddress = expandedAddress.FormatDeliveryAddress();
        Address.Value = expandedAddress.Line2;

        return true;
    }

    /// <summary>
    /// Only sets Title and IsFavorite locally; SaveAndUpdateFavoritesAsync writes the favorite to
    /// the account during ContinueAsync. The regex accepts letters, digits, accented Latin
    /// characters, periods, apostrophes, hyphens and whitespace, up to 24 characters.
    /// </summary>
    private async Task SaveAddressToFavoritesAsync()
    {
        var dialogTextBoxItem = new DialogTextBoxItem
        {
            LabelText = AppStrings.LocationNameText,
            MaxLength = Constants.FavoriteNameMaxChar,
            Validations = new List<IValidationRule<string>>
            {
                new IsNotNullOrEmptyRule<string>()
                {
                    ValidationMessage = AppStrings.EnterValidFavoriteName
                },
                new RegexRule(new Regex("(^$)|^[a-zA-Z0-9Àÿs.‘'’\\-\\s\\u00C0-\\u017F]{0,24}$"),
                    AppStrings.EnterValidFavoriteName)
            },
        };

        var button = new DialogButtonItem
        {
            Title = AppStrings.SaveFavoriteLocationText
        };

        var result = await Dialog.ShowAlertAsync(new List<IDialogItem>
            {
                dialogTextBoxItem,
                button
            },
            AppStrings.SaveToFavoritesText,
            AppStrings.FavoriteLocationOrderText,
            true, true);

        // A dismissed dialog or a non-primary button leaves the favorite state unchanged.
        if (result?.IsPrimary != true)
        {
            return;
        }

        // The entered name is looked up by the text box's label text, which serves as its key in
        // TextBoxItemValues.
        if (result?.TextBoxItemValues?.TryGetValue(AppStrings.LocationNameText, out var favoriteName) == true)
        {
            locationViewContext.DeliveryAddress.Title = favoriteName;
            IsFavorite = true;
        }
    }

    private async Task DeleteFavoriteDeliveryAddressAsync()
    {
        var buttonItem = new DialogButtonItem
        {
            Title = AppStrings.RemoveFavoriteText
        };

        var result = await Dialog.ShowAlertAsync(new List<IDialogItem>
            {
                buttonItem
            },
            AppStrings.RemoveThisFavoriteText,
            AppStrings.RemoveFavoriteLocationConfirmationMsg, true, true);

        if (result?.IsPrimary != true)
        {
            return;
        }

        // An Id of zero or less means the favorite was never saved, so clearing the flag and title
        // is enough.
        if (locationViewContext.DeliveryAddress.Id <= 0)
        {
            IsFavorite = false;
            locationViewContext.DeliveryAddress.Title = null;
            return;
        }

        try
        {
            await SetIsBusyAsync(true);
            await accountService.DeleteDeliveryAddressAsync(locationViewContext.DeliveryAddress.Id);

            // Resetting the Id makes later saves treat the address as new rather than updating the
            // deleted record.
            locationViewContext.DeliveryAddress.Id = 0;
            IsFavorite = false;

            await SetIsBusyAsync(false);
        }
        catch (Exception ex)
        {
            await SetIsBusyAsync(false);
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
        }
    }

    /// <summary>
    /// A missing response or missing input address counts as the same address, so no confirmation
    /// dialog is shown and the entered address is used as is.
    /// </summary>
    private bool ValidateIsSameAddress(ValidateAddressResponse validateAddressResponse)
    {
        if (validateAddressResponse == null)
        {
            return true;
        }

        return validateAddressResponse?.InputAddress
            ?.IsSameAddress(validateAddressResponse.StandardizedAddress) ?? true;
    }

    /// <summary>
    /// Line2 is synced first so validation uses the latest text even if ValidateAddressText never
    /// ran.
    /// </summary>
    private async Task<ValidateAddressResponse> GetValidateAddressResponseAsync()
    {
        locationViewContext.DeliveryAddress.Line2 = Address.Value;
        return await locationsService.GetValidateAddressAsync(new ValidateAddressRequest
        {
            Address = locationViewContext.DeliveryAddress
        });
    }

    /// <summary>
    /// Phone rules run in order: presence first, then format.
    /// </summary>
    private void InitValidatableObjects()
    {
        Address = new ValidatableObject<string> { IsValid = true };

        PhoneNumber = new ValidatableObject<string>();
        AdditionalInstructions = new ValidatableObject<string>();

        PhoneNumber.Validations.Add(
            new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.PhoneNumberValidationMessage });
        PhoneNumber.Validations.Add(new PhoneRule { ValidationMessage = AppStrings.InvalidPhoneNumber });
        AdditionalInstructions.Validations.Add(
            new IsNotNullOrEmptyRule<string>
                { ValidationMessage = AppStrings.DeliveryInstructionsValidationMsg });
    }

    /// <summary>
    /// Forwards the quote request, the quote response and the shared DeliveryAddress to the
    /// shopping cart.
    /// </summary>
    private async Task SaveInCartAsync(DeliveryQuoteRequest deliveryQuoteRequest, DeliveryQuoteResponse deliveryQuoteResponse)
    {
        await ShoppingCart.SaveOrderDeliveryInfoAsync(deliveryQuoteResponse, deliveryQuoteRequest, locationViewContext.DeliveryAddress, deliveryQuoteResponse);
    }

    /// <summary>
    /// Passes true to each Validate call.
    /// </summary>
    private void SilentlyValidateInputs(params ValidatableObject<string>[] inputs)
    {
        inputs.ForEach(x => x.Validate(true));
    }

    /// <summary>
    /// Saves only a favorite that is marked, not in update mode, owned by a signed-in user and
    /// titled. A new address gets a server-assigned Id stored back on the shared address; a saved
    /// one is updated and its recent entry refreshed.
    /// </summary>
    private async Task SaveAndUpdateFavoritesAsync()
    {
        if (!IsFavorite)
        {
            return;
        }

        if (ForUpdate)
        {
            return;
        }

        if (!IsAuthenticated)
        {
            return;
        }

        if (string.IsNullOrWhiteSpace(locationViewContext.DeliveryAddress?.Title))
        {
            return;
        }

        if (locationViewContext.DeliveryAddress.Id <= 0)
        {
            locationViewContext.DeliveryAddress.Id = await accountService.SaveDeliveryAddressAsync(locationViewContext.DeliveryAddress);
        }
        else
        {
            await accountService.UpdateDeliveryAddressAsync(locationViewContext.DeliveryAddress);
            await UpdateRecentDeliveryAddressAsync();
        }
    }

    /// <summary>
    /// Finds the recent entry by Id. Instructions are compared ignoring case and the phone exactly;
    /// only a real difference triggers the update. For example, "Ring bell" and "ring bell" with
    /// the same phone cause no call.
    /// </summary>
    private async Task UpdateRecentDeliveryAddressAsync()
    {
        var recentAddress = (await accountService.GetRecentDeliveryAddressesAsync())
            .FirstOrDefault(x => x.Id == locationViewContext.DeliveryAddress.Id);

        if (recentAddress != null)
        {
            bool detailsUnchanged = recentAddress.Instructions.ToLower() == locationViewContext.DeliveryAddress.Instructions.ToLower() &&
                recentAddress.PhoneNumber == locationViewContext.DeliveryAddress.PhoneNumber;

            if (!detailsUnchanged)
            {
                await accountService.UpdateRecentDeliveryAddressFavoriteAsync(recentAddress, false);
            }
        }
    }

    /// <summary>
    /// Same lookup and comparison as UpdateRecentDeliveryAddressAsync: a recent entry whose phone
    /// differs, or whose instructions differ other than in letter case, is updated with false.
    /// </summary>
    private async Task UpdateRecentDeliveryAddress2Async()
    {
        var recentAddress = (await accountService.GetRecentDeliveryAddressesAsync())
            .FirstOrDefault(x => x.Id == locationViewContext.DeliveryAddress.Id);

        if (recentAddress != null)
        {
            bool detailsUnchanged = recentAddress.Instructions.ToLower() == locationViewContext.DeliveryAddress.Instructions.ToLower() &&
                recentAddress.PhoneNumber == locationViewContext.DeliveryAddress.PhoneNumber;

            if (!detailsUnchanged)
            {
                await accountService.UpdateRecentDeliveryAddressFavoriteAsync(recentAddress, false);
            }
        }
    }
}
