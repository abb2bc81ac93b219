/*
 * Drives a form for claiming a past visit at a location from an order number, order total and
 * order date. Navigation passes the location through ApplyQueryAttributes, and InitializeAsync
 * then reads it to set the location id, address, date range and an optional location-specific
 * order-number rule, so the location must be set before initialization. The validate commands
 * re-check one field and recompute the confirm-button flag, which SubmitDetailsAsync checks before
 * it parses the total and sends the claim. A successful claim, or a duplicate-claim error, stores
 * a timestamp through the application service and shows a popup.
 */
#pragma warning disable

using System.Globalization;
using System.Text.RegularExpressions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.AddVisit;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Validations;
using OBDATEC.Mobile.CX.Maui.Services.Application;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.AddVisit;

public partial class AddVisitViewModel : BaseViewModel
{
    private readonly IOrderService orderService;
    private readonly IApplicationService applicationService;

    [ObservableProperty]
    private string pageTitle;

    [ObservableProperty]
    private int locationId;

    [ObservableProperty]
    private string locationAddress;

    [ObservableProperty]
    private bool isSubmitButtonDisabled;

    /// <summary>
    /// Set once when the view model is created and not changed afterwards by this class.
    /// </summary>
    [ObservableProperty]
    private DateTime maximumDate = DateTime.Now;

    [ObservableProperty]
    private OBDATEC.Mobile.CX.Dtos.Location location;

    [ObservableProperty]
    private ValidatableObject<string> orderNumberText;

    [ObservableProperty]
    private ValidatableObject<string> orderTotalText;

    [ObservableProperty]
    private bool isConfirmButtonDisabled;

    [ObservableProperty]
    private DateTime orderDateSelected;

    [ObservableProperty]
    private DateTime minimumDate;

    public AddVisitViewModel(IOrderService orderService, IApplicationService applicationService)
    {
        this.orderService = orderService;
        this.applicationService = applicationService;
        PageTitle = AppStrings.RewardsAddPastVisitText;
        OrderNumberText = new ValidatableObject<string>();
        OrderTotalText = new ValidatableObject<string>();
        // Assigns the backing field directly, so no change notification is raised here;
        // InitializeAsync sets it again through the property.
        orderDateSelected = DateTime.Now;
        // Only the rules that do not depend on the location are registered here; the order-number
        // format rule is added in InitializeAsync.
        AddValidations();
    }

    [RelayCommand]
    private void ValidateOrderNumber()
    {
        OrderNumberText.Validate(false);
        UpdateConfirmButtonState();
    }

    [RelayCommand]
    private void ValidateOrderTotal()
    {
        // A bare "0" is rewritten as "0.00" before the rules run, so the field shows two decimal
        // places.
        if (!string.IsNullOrWhiteSpace(OrderTotalText.Value) && OrderTotalText.Value.Equals("0"))
        {
            OrderTotalText.Value = "0.00";
        }
        OrderTotalText.Validate(false);
        UpdateConfirmButtonState();
    }

    [RelayCommand]
    private async Task WhereAreLabelTapAsync()
    {
        await Navigation.NavigateToAsync(nameof(AddVisitTutorialViewModel));
    }

    [RelayCommand]
    private async Task SubmitDetailsAsync()
    {
        try
        {
            // Submitting does nothing while either field is blank or fails a rule, as computed by
            // UpdateConfirmButtonState.
            if (IsConfirmButtonDisabled)
            {
                return;
            }
            await SetIsBusyAsync(true);

            // The claim is sent only when the total parses under the invariant culture. Otherwise
            // nothing is submitted.
            if (decimal.TryParse(OrderTotalText.Value, NumberStyles.Currency, CultureInfo.InvariantCulture, out decimal textOrderTotal))
            {
                VisitClaimRequest visit = new()
                {
                    LocationId = LocationId,
                    OrderDate = OrderDateSelected,
                    OrderNumber = OrderNumberText.Value,
                    OrderTotal = textOrderTotal,
                    LoyaltyMode = LoyaltyMode.AppModen,
                };

                long claimOrderVisitId = await orderService.ClaimOrderVisitAsync(visit);
                await SetIsBusyAsync(false);
                // A returned id of zero or less clears the busy state but skips the cache update
                // and the success popup.
                if (claimOrderVisitId > 0)
                {
                    await UpdateClaimVisitCache();
                    await Navigation.ShowModalPopupAsync<AddedVisitViewModel, string, object>(null);
                }
            }
            else
            {
                await SetIsBusyAsync(false);
            }
        }
        catch (Exception ex)
        {
            await SetIsBusyAsync(false);

            AppException? appException = ex as AppException;
            var errorCode = appException?.ErrorCode;
            // These two error codes are handled like a finished claim: the timestamp is cached and
            // the already-added popup is shown. Any other exception goes to the shared handler
            // under the "AddAVisit" context.
            if (errorCode is ErrorCode.VisitClaimedAlreadyForSameDate or ErrorCode.TooManyVisitsClaimed)
            {
                await UpdateClaimVisitCache();
                await Navigation.ShowModalPopupAsync<AlreadyAddedVisitViewModel, string, object>(null);
                return;
            }

            await ExceptionHandler.HandleExceptionAsync(ex, "AddAVisit");
        }
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query is not null && query.TryGetValue("UnitLocationService", out var locationServiceValue))
        {
            // The query value is cast to UnitLocationService, and only its Location is kept.
            Location = ((UnitLocationService)locationServiceValue).Location;
        }
        // The base implementation receives the cleared dictionary, or null if none was passed.
        query?.Clear();
        base.ApplyQueryAttributes(query);
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        // Only order dates from the last 30 days, up to today, can be picked.
        MinimumDate = DateTime.Now.AddDays(-30);
        OrderDateSelected = DateTime.Now;
        LocationId = Location.Id;
        LocationAddress = Location.GetLocationAddress();

        if (!string.IsNullOrEmpty(Location.OrderNumberFormat))
        {
            // IgnoreCase lets letters in the order number match in either case, and
            // ExplicitCapture stops unnamed groups from capturing.
            OrderNumberText.Validations.Add(new OrderNumberRule
            {
                Regex = new Regex(Location.OrderNumberFormat, RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture)
            });
        }
        // Starts disabled; it is re-enabled only when a validate command finds both fields filled
        // and valid.
        IsConfirmButtonDisabled = true;
    }

    private void AddValidations()
    {
        OrderNumberText.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = AppStrings.EmptyFiledErrorMessage
        });

        OrderTotalText.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = AppStrings.EmptyFiledErrorMessage
        });
        // Accepts one to four whole digits with an optional one or two decimals. For example,
        // "12.5" and "9999.99" pass, while "12345" and "1.234" fail.
        OrderTotalText.Validations.Add(new RegexRule(
            new Regex(@"^\d{1,4}(\.\d{1,2})?$"),
            AppStrings.EnterValidOrderTotal));
    }

    private async Task UpdateClaimVisitCache()
    {
        // Takes the current time converted to the America/Chicago time zone and caches it under a
        // fixed key.
        DateTime cachedDateTime = DateTimeExtensions.GetTimeZoneDateTime("America/Chicago");
        await applicationService.CacheDateTimeAsync("claimvisitutcdatetimekey", cachedDateTime);
    }

    private void UpdateConfirmButtonState()
    {
        // Checks for blank fields as well as IsValid, so an empty field keeps the button disabled.
        IsConfirmButtonDisabled = string.IsNullOrWhiteSpace(OrderNumberText.Value)
            || string.IsNullOrWhiteSpace(OrderTotalText.Value)
            || !OrderNumberText.IsValid
            || !OrderTotalText.IsValid;
    }
}
