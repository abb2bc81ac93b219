/*
 * Builds the receipt screen for one order: it fetches the receipt, turns it into display strings
 * and two bindable lists, and lets the user favorite the order, unfavorite it or get help. The
 * cache state service drives loading: the constructor registers LoadDataAsync as its loader, and
 * InitializeAsync starts a background remote load. LoadDataAsync needs userOrderInfo, which
 * ApplyQueryAttributes sets from navigation. It then calls PopulateData, which sets the unit
 * location first, because PopulateAddress reads the address back from that service. List contents
 * are built off the UI thread and added on the main thread, while the scalar properties are set
 * directly.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Analytics;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Favorite;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Order;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Dialog;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.Validations;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Templates;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order
{
    public partial class ReceiptViewModel : BaseViewModel
    {
        /// <summary>
        /// Order context from navigation; gives the order number, guest GUID and location phone
        /// used by loading, help and status navigation.
        /// </summary>
        private UserOrderInfo userOrderInfo;
        /// <summary>
        /// Last fetched receipt; stays null until a load succeeds, and every Populate method and
        /// the favorite actions read it.
        /// </summary>
        private OrderReceipt orderReceipt;

        private readonly IOrderService orderService;
        private readonly ICacheStateService cacheStateService;
        private readonly IUnitLocationService unitLocationService;
        private readonly IFavoritesService favoritesService;

        [ObservableProperty] public string orderTotalText;
        [ObservableProperty] public string dateTime;
        [ObservableProperty] public string orderNumber;
        [ObservableProperty] public string cashier;
        [ObservableProperty] public string customerName;

        [ObservableProperty] public string pickupType;
        [ObservableProperty] public string locationNickname;
        [ObservableProperty] public string unitNumber;
        [ObservableProperty] public string unitAddress1;
        [ObservableProperty] public string unitAddress2;
        [ObservableProperty] public string locationStatus;

        [ObservableProperty] public bool isFavorite;
        [ObservableProperty] public bool isLocationOpen;
        [ObservableProperty] public string pickupTypeIcon;

        /// <summary>
        /// Bound collections stay the same instances for the view's lifetime, so the getters below
        /// return the fields and only their contents change.
        /// </summary>
        private RangeObservableCollection<ReceiptOrderItemViewModel> orderItems = new RangeObservableCollection<ReceiptOrderItemViewModel>();
        private RangeObservableCollection<TotalItemViewModel> orderLineItems = new RangeObservableCollection<TotalItemViewModel>();

        public RangeObservableCollection<ReceiptOrderItemViewModel> OrderItems => this.orderItems;
        public RangeObservableCollection<TotalItemViewModel> OrderLineItems => this.orderLineItems;

        public ReceiptViewModel(IOrderService orderService, ICacheStateService cacheStateService,
           IUnitLocationService unitLocationService, IFavoritesService favoritesService)
        {
            this.orderService = orderService;
            this.cacheStateService = cacheStateService;
            this.unitLocationService = unitLocationService;
            this.favoritesService = favoritesService;

            // The cache service calls back into this view model to load data and toggle busy
            // state, so these must be assigned before InitializeAsync starts a load.
            this.cacheStateService.InternalLoadAsync = this.LoadDataAsync;
            this.cacheStateService.SetIsBusyAsync = this.SetIsBusyAsync;

            // Exceptions are handled inside the cache service rather than passed back to callers.
            this.cacheStateService.CatchExceptions = true;
        }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            // The load runs in the background, so InitializeAsync returns before the receipt is
            // shown.
            this.cacheStateService.LoadFromRemoteInBackground();

            Navigation.CanGoBack = true;
            Navigation.CanGoBackToRoot = false;
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            // Only a "UserOrderInfo" entry is read; without it the field keeps its previous value.
            if (query.TryGetValue("UserOrderInfo", out object userOrderInfoValue))
            {
                this.userOrderInfo = (UserOrderInfo)userOrderInfoValue;
                // The dictionary is emptied after reading, so a later call with the same
                // dictionary leaves userOrderInfo unchanged.
                query.Clear();
            }
        }

        [RelayCommand]
        private async Task HeartIconAsync()
        {
            // The heart works as a toggle: the current IsFavorite chooses the dialog, and each
            // path flips IsFavorite only after its service call returns.
            if (this.IsFavorite)
            {
                await this.UnFavoriteOrder();
            }
            else
            {
                await this.SaveOrderAsFavorite();
            }
        }

        [RelayCommand]
        private async Task HelpButtonAsync()
        {
            // Cancel, or any choice outside the three options, matches no branch below and does
            // nothing.
            var primaryChoice = await this.ActionSheetService.DisplayActionSheetAsync(null, AppStrings.CancelButton, null, AppStrings.BrowseFaq, AppStrings.CallRestaurant, AppStrings.ContactUsText);

            if (primaryChoice == AppStrings.BrowseFaq)
            {
                await this.Navigation.NavigateToAsync("FaqsViewModel");
            }
            else if (primaryChoice == AppStrings.CallRestaurant)
            {
                Launcher.Call(this.userOrderInfo.Location.Phone.CleanPhone());
            }
            else if (primaryChoice == AppStrings.ContactUsText)
            {
                await this.Navigation.NavigateToAsync("CorporateContactViewModel");
            }
        }

        [RelayCommand]
        private async Task ViewOrderStatusButtonAsync()
        {
            // Marks the status page as not the navigation root before handing it the order info.
            this.userOrderInfo.IsRootView = false;
            await this.Navigation.NavigateToOrderStatusAsync(this.userOrderInfo);
        }

        /// <summary>
        /// The fromCache flag is not read; both paths always call the order service.
        /// </summary>
        public async Task LoadDataAsync(bool fromCache)
        {
            try
            {
                // A guest order is one whose GUID is present; with a null userOrderInfo the flag
                // is false.
                bool doesGuestOrderGuidExist = !String.IsNullOrEmpty(this.userOrderInfo?.GuestOrderGuid);

                // Signed-in users without a guest GUID get their own receipt by order number;
                // everyone else takes the guest path.
                if (this.IsAuthenticated && !doesGuestOrderGuidExist)
                {
                    this.orderReceipt = await this.orderService.GetOrderReceiptAsync(this.userOrderInfo.OrderNumber);
                }
                else
                {
                    // The order info is cached first, then a GUID is resolved from the order
                    // number and any known guest GUID, and that resolved GUID fetches the receipt.
                    await this.orderService.CacheUserOrderInfoAsync(this.userOrderInfo);
                    string guid = await this.orderService.GetGuestOrderGuid(this.userOrderInfo.OrderNumber, this.userOrderInfo.GuestOrderGuid);
                    this.orderReceipt = await this.orderService.GetGuestUserOrderReceiptAsync(this.userOrderInfo.OrderNumber, guid);
                }

                // Any exception above skips population and is swallowed, so the screen keeps what
                // it showed before.
                this.PopulateData(doesGuestOrderGuidExist);
            }
            catch
            {
                // DoesNotNeedExceptionOnCatchExceptions
            }
        }

        private void PopulateData(bool doesGuestOrderGuidExist)
        {
            // A null receipt leaves every property and list as it was.
            if (this.orderReceipt == null) return;

            // The location must be set before PopulateAddress, which reads NickName, address and
            // open status back from this service.
            this.unitLocationService.SetLocation(this.orderReceipt.PickupLocation);

            this.PopulateReceiptDetails(doesGuestOrderGuidExist);
            this.PopulateReceiptItems(this.orderReceipt.Recipes);
            this.PopulateOrderAmount(this.orderReceipt.OrderTotalLineItems);
            this.PopulateAddress();
        }

        private void PopulateReceiptDetails(bool doesGuestOrderGuidExist)
        {
            this.OrderTotalText = string.Format(AppStrings.ReceiptOrderTotal, this.orderReceipt.Total);
            // Renders the pickup time as month/day/four-digit year plus 12-hour time with AM/PM,
            // inserted into a localized template.
            this.DateTime = string.Format(AppStrings.ReceiptDateTime, this.orderReceipt.PickupTime.ToString("M/d/yyyy"), this.orderReceipt.PickupTime.ToString("h:mm tt"));
            this.OrderNumber = string.Format(AppStrings.OrderNumberText, this.orderReceipt.OrderNumber);
            this.Cashier = string.Format(AppStrings.CashierMode, this.orderReceipt.OriginPoint);
            // With null CustomerInfo this gives a single space rather than null.
            this.CustomerName = $"{this.orderReceipt?.CustomerInfo?.FirstName} {this.orderReceipt?.CustomerInfo?.LastName}";
            this.IsFavorite = this.orderReceipt.IsFavorite;
        }

        private void PopulateReceiptItems(List<MealRecipePrice> recipes)
        {
            // Cleared synchronously while new rows are added later on the main thread, so the list
            // is briefly empty during a reload.
            this.OrderItems.Clear();
            
            List<ReceiptOrderItemViewModel> receiptOrderItems = new List<ReceiptOrderItemViewModel>();
            List<MealRecipePrice> receiptitems = new List<MealRecipePrice>();

            foreach (var item in recipes)
            {
                // Nutritional warning rows are dropped before numbering, so they never count
                // toward the separator logic.
                if (item.ReceiptItemType != ReceiptItemType.NutritionalWarning)
                {
                    receiptitems.Add(item);
                }
            }

            var recipeCount = 1;

            foreach (MealRecipePrice mealRecipe in receiptitems)
            {
                receiptOrderItems.Add(new ReceiptOrderItemViewModel
                {
                    Text = mealRecipe.Name,
                    Price = mealRecipe.Price
                });

                // A custom meal name adds its own row prefixed with "**" and no price, directly
                // under the meal.
                if (!String.IsNullOrWhiteSpace(mealRecipe.CustomName))
                {
                    receiptOrderItems.Add(new ReceiptOrderItemViewModel
                    {
                        Text = $"**{mealRecipe.CustomName}"
                    });
                }
                // Customizations, including nested ones, follow the meal row so each meal's lines
                // stay grouped.
                this.AddCustomizationLines(1, mealRecipe.Customizations, receiptOrderItems);

                // Adds a separator after every meal except the last: with three meals, recipeCount
                // is 1 and then 2 when it differs from the count, so separators follow the first
                // and second, and none follows the third.
                if (receiptitems.Count != recipeCount)
                {
                    receiptOrderItems.Add(new ReceiptOrderItemViewModel()
                    {
                        Text = "--------------"
                    });
                }
                recipeCount++;
            }
            // The list is built on the calling thread and added in one range on the main thread,
            // because the collection is bound to the UI.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                this.orderItems.AddRange(receiptOrderItems);
            });
        }

        private void AddCustomizationLines(int indent, List<MealCustomizationPrice> customizations, List<ReceiptOrderItemViewModel> _receiptItemsList)
        {
            // A null customization list ends the recursion for that branch.
            if (customizations != null)
            {
                foreach (var customization in customizations)
                {
                    _receiptItemsList.Add(new ReceiptOrderItemViewModel
                    {
                        Text = GetIndent(indent) + $"{customization.Name}",
                        Price = customization.Price
                    });

                    // Recurses into sub-customizations with a deeper indent, so rows come out
                    // depth-first: each customization is followed by all of its descendants before
                    // its next sibling.
                    this.AddCustomizationLines(indent + 1, customization.SubCustomizations, _receiptItemsList);
                }
            }
        }

        private string GetIndent(int indent)
        {
            return "\t";
        }

        private void PopulateOrderAmount(List<OrderTotalLineItem> orderTotalLineItems)
        {
            List<TotalItemViewModel> orderTotalLineItemsList = new List<TotalItemViewModel>();
            // A null list adds nothing, but the main-thread AddRange still runs with an empty
            // list.
            orderTotalLineItems?.ForEach(item =>
            {
                orderTotalLineItemsList.Add(new TotalItemViewModel
                {
                    Amount = item.Amount,
                    Description = item.Description == "Subtotal" ? "Items Subtotal" : item.Description,
                    ItemType = item.ItemType,
                   HexColor = item.HexColor
                });
            });
            MainThread.BeginInvokeOnMainThread(() =>
            {
                this.orderLineItems.AddRange(orderTotalLineItemsList, true);
            });
        }

        private void PopulateAddress()
        {
            this.LocationNickname = this.unitLocationService.NickName;
            this.UnitNumber = this.unitLocationService.Name;
            this.UnitAddress1 = this.unitLocationService.AddressLine1;
            // Builds "City, State Zip" from the location service, which SetLocation filled from
            // the receipt's pickup location.
            this.UnitAddress2 = $"{this.unitLocationService.City}, {this.unitLocationService.State} {this.unitLocationService.ZipCode}";
            this.LocationStatus = this.unitLocationService.OpenStatus;
            this.IsLocationOpen = this.unitLocationService.IsOpen;

            // The receipt's pickup type is mapped to display text and an icon by the location
            // service.
            var pickupType = this.unitLocationService.GetPickupType(this.orderReceipt.PickupType);
            this.PickupType = pickupType.Text;
            this.PickupTypeIcon = pickupType.IconImage;
        }

        async Task SaveOrderAsFavorite()
        {
            string favoriteName = default;
            try
            {
                var data = await this.Dialog.ShowAlertAsync(new List<IDialogItem>
                {
                    new DialogTextBoxItem
                    {
                        // The label text also serves as the key for reading the entered value back
                        // from TextBoxItemValues.
                        LabelText = AppStrings.NameYourOrderText,
                        MaxLength= Constants.FavoriteNameMaxChar,
                        Validations = new List<IValidationRule<string>>
                        {
                            new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.EnterValidFavoriteName },
                            new RegexRule(new Regex("(^$)|^[a-zA-Z0-9Àÿs.‘'’\\-\\s\\u00C0-\\u017F]{0,24}$"),AppStrings.EnterValidFavoriteName),
                        }
                    },
                    new DialogButtonItem
                    {
                        Title = AppStrings.SaveToFavoriteButtonTitle
                    }
                }, AppStrings.SaveToFavoritesText, AppStrings.SaveYourOrderForText);

                // Dismissing the dialog or choosing anything but the primary button saves nothing.
                if (data?.IsPrimary != true)
                {
                    return;
                }
                // The result is null when data or the value map is null, and the check below
                // treats null as false.
                var result = data?.TextBoxItemValues?.TryGetValue(AppStrings.NameYourOrderText, out favoriteName);
                if (result ?? false)
                {
                    // The order number is sent as a string and the name is trimmed; IsFavorite
                    // flips only if this call does not throw.
                    await this.favoritesService.FavoriteMealAsync(this.orderReceipt.OrderNumber.ToString(), favoriteName.Trim());

                    // Any failure in the dialog or service is swallowed, leaving IsFavorite
                    // unchanged.
                    this.IsFavorite = !this.IsFavorite;
                }
            }
            catch
            {
                // DoesNotNeedExceptionOnCatchExceptions
            }
        }

        async Task UnFavoriteOrder()
        {
            try
            {
                var data = await this.Dialog.ShowAlertAsync(new List<IDialogItem>
                {
                    new DialogButtonItem
                    {
                        Title = AppStrings.RemoveFavoriteText,
                    }
                }, AppStrings.RemoveThisFavoriteText, AppStrings.RemovingThisOrderText);

                if (data?.IsPrimary != true)
                {
                    return;
                }
                // Unfavoriting uses the receipt's MealId, whereas favoriting uses its order
                // number.
                await this.favoritesService.UnfavoriteMealAsync(this.orderReceipt.MealId);

                // Reached only after a confirmed, successful removal; otherwise the catch leaves
                // IsFavorite as it was.
                this.IsFavorite = !this.IsFavorite;
            }
            catch
            {
                //  DoesNotNeedExceptionOnCatchExceptions
            }
        }
    }
}
