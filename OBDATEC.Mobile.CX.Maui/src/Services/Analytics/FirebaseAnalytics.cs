/*
 * Translates app actions such as sign-in, location and order-method choices, cart changes,
 * checkout, purchases, screen views and gift-card steps into named analytics events, and passes
 * them to a native Firebase service. Most public methods build a dictionary keyed by
 * AnalyticsProperty, add the current user id through AddCommonProperties, and hand it to LogEvent,
 * which turns the keys into strings, drops null values and sends the event only while the Firebase
 * setting is on. Cart-related methods share the Items dictionary, keyed by recipe ClientId, which
 * AddItems fills, UpdateItemQuantity and the cart events read and change, and Purchase or
 * ClearItems empties. User id and sign-in state are pushed to Firebase as user properties after
 * sign-in and sign-up flows and reset on sign-out. Every exception raised by the native service is
 * swallowed, so analytics failures never reach the calling UI code.
 */
using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Security;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;

namespace OBDATEC.Mobile.CX.Maui.Services.Analytics;

public class FirebaseAnalytics : IFirebaseAnalytics
{
    /// <summary>
    /// Stripped, together with the typographic apostrophe, from recipe names before they are sent
    /// as item names or categories.
    /// </summary>
    private const string UniCharacter = "®";

    private readonly IFirebaseAnalyticsNativeService firebaseAnalytics;
    private readonly IAppSettings appSettings;

    private readonly ISecurityContextProvider securityContext;

    /// <summary>
    /// Reads the app setting each time it is used, so a change to the configuration takes effect on
    /// the next call and no cached flag needs refreshing.
    /// </summary>
    private bool isFirebaseEnabled => appSettings.AnalyticsConfig.Firebase;

    /// <summary>
    /// Maps the session state to the AnalyticsValue No or Yes value; used as the LoginStatus
    /// property on navigation, home button and home card events.
    /// </summary>
    private string loginStatus
    {
        get
        {
            if (!securityContext.IsSessionValid)
            {
                return AnalyticsValue.No.Value;
            }
            else
            {
                return AnalyticsValue.Yes.Value;
            }
        }
    }

    /// <summary>
    /// Cart tags per recipe ClientId, shared by AddItems, GetFormattedItems, UpdateItemQuantity,
    /// ViewCart and Purchase; it stays null until AddItems first receives a non-empty list or a
    /// caller sets it.
    /// </summary>
    public Dictionary<string, AnalyticsTag> Items { get; set; }

    public FirebaseAnalytics(
        IFirebaseAnalyticsNativeService firebaseAnalyticsNativeService,
        IAppSettings appSettings,
        ISecurityContextProvider securityContextProvider)
    {
        this.firebaseAnalytics = firebaseAnalyticsNativeService;
        this.appSettings = appSettings;
        this.securityContext = securityContextProvider;
    }

    /// <summary>
    /// Pushes the current user id and session state to Firebase user properties; the session flag
    /// is sent as bool.ToString(), i.e. "True" or "False". Nothing is sent while Firebase is
    /// disabled.
    /// </summary>
    public void AppStartup()
    {
        if (isFirebaseEnabled)
        {
            var userIsValid = securityContext.IsSessionValid.ToString();
            var userId = securityContext.User?.Id;
            SetFirebaseUserProperties(userId, userIsValid);
        }

        return;
    }

    /// <summary>
    /// Method and modal are only added when non-empty, so the event carries just the properties the
    /// caller supplied.
    /// </summary>
    public void SignIn(string screenName, string clickText, string method, string modal = null)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName, screenName },
            { AnalyticsProperty.ClickText, clickText }
        };

        if (!string.IsNullOrEmpty(method))
        {
            properties.Add(AnalyticsProperty.Method, method);
        }

        if (!string.IsNullOrEmpty(modal))
        {
            properties.Add(AnalyticsProperty.Modal, modal);
        }

        // Sets the user properties before logging, so the sign-in event goes out with the newly
        // signed-in user id already set.
        AppStartup();

        LogEvent(AnalyticsEvent.SignIn, properties);
    }

    /// <summary>
    /// Logs the sign-out event first and only then resets the user properties, so the event is sent
    /// while the signed-in user id is still set.
    /// </summary>
    public void SignOut()
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName, AnalyticsScreen.SignOut.ToString() },
            { AnalyticsProperty.ClickText, AppStrings.SignOutButton }
        };

        LogEvent(AnalyticsEvent.SignOut, properties);

        // An empty id makes SetFirebaseUserProperties send the literal "null" as the Firebase user
        // id and "False" as the known-user and loyalty flags.
        if (isFirebaseEnabled)
        {
            //Sign out user
            SetFirebaseUserProperties(string.Empty, bool.FalseString);
        }
    }

    /// <summary>
    /// Reads securityContext.User, so it expects a user to be present; the extra EmailSignup event,
    /// which has no properties, is logged only when that user has email subscription switched on.
    /// </summary>
    public void SignUp()
    {
        SignUpSignInEvent(AnalyticsEvent.SignUp);
        
        if (securityContext.User.IsEmailSubscriptionOn)
        {
            LogEvent(AnalyticsEvent.EmailSignup);
        }
    }

    public void SignUpInitiated(string screenName)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName, screenName },
        };

        LogEvent(AnalyticsEvent.SignUpInitiated, properties);
    }

    /// <summary>
    /// Same properties as SignIn, but here the event is logged before AppStartup refreshes the user
    /// properties.
    /// </summary>
    public void NewDeviceAuthentication(string screenName, string clickText, string method, string modal = null)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName, screenName },
            { AnalyticsProperty.ClickText, clickText }
        };

        if (!string.IsNullOrEmpty(method))
        {
            properties.Add(AnalyticsProperty.Method, method);
        }

        if (!string.IsNullOrEmpty(modal))
        {
            properties.Add(AnalyticsProperty.Modal, modal);
        }

        LogEvent(AnalyticsEvent.NewDeviceAuthentication, properties);

        AppStartup();
    }

    /// <summary>
    /// Reported under the DeviceLocked event; the model argument is sent as the Modal property.
    /// </summary>
    public void MFAErrors(string screenName, string model)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName, screenName },
            { AnalyticsProperty.Modal, model },
        };

        LogEvent(AnalyticsEvent.DeviceLocked, properties);
    }

    /// <summary>
    /// The optional model is sent as Modal only when non-empty; screen name, click text and error
    /// type are always added, and LogEvent drops any of them that is null.
    /// </summary>
    public void Error(string screenName, string clickText, string errorType, string model = null)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName, screenName },
            { AnalyticsProperty.ClickText, clickText },
            { AnalyticsProperty.ErrorType, errorType }
        };

        if (!string.IsNullOrEmpty(model))
        {
            properties.Add(AnalyticsProperty.Modal, model);
        }

        LogEvent(AnalyticsEvent.Error, properties);
    }

    /// <summary>
    /// Builds the Method property from the user's main account type: a value equal to "local" in
    /// any casing becomes "Email", any other value is passed as is, e.g. "LOCAL" gives "Email" and
    /// "Google" stays "Google"; a null type gives a null value that LogEvent drops. The passed
    /// dictionary must not already hold Method, since Add throws on a duplicate key.
    /// </summary>
    private void SignUpSignInEvent(
        AnalyticsEvent analyticsEvent,
        Dictionary<AnalyticsProperty, object> properties = null)
    {
        var provider = securityContext.User.MainAccountType;
        
        properties = properties ?? new Dictionary<AnalyticsProperty, object>();
        properties.Add(AnalyticsProperty.Method, provider?.ToLower()?.Equals("local") == true ? "Email" : provider);

        LogEvent(analyticsEvent, properties);
        // User properties are refreshed after the event, so the new account's id applies to events
        // that follow.
        AppStartup();
    }

    /// <summary>
    /// The isSignedIn string is sent both as the known-user flag and as the loyalty-member flag.
    /// Callers check isFirebaseEnabled; this method does not.
    /// </summary>
    private void SetFirebaseUserProperties(string userId, string isSignedIn)
    {
        try
        {
            // Firebase gets the text "null" when there is no id, while the CustomUserId property
            // receives the id unchanged, which may be empty or null.
            firebaseAnalytics.SetUserId(string.IsNullOrEmpty(userId) ? "null" : userId);
            firebaseAnalytics.SetUserProperty(AnalyticsProperty.CustomUserId.ToString(), userId);
            firebaseAnalytics.SetUserProperty(AnalyticsProperty.IsKnownUser.ToString(), isSignedIn);
            firebaseAnalytics.SetUserProperty(AnalyticsProperty.IsLoyaltyMember.ToString(), isSignedIn);
        }
        catch (Exception ex)
        {
            //We don't care about the error
        }
    }

    /// <summary>
    /// Location overload for picked options; the other overload carries search query and distance
    /// instead of option. Both log LocationCTA.
    /// </summary>
    public void Location(string screenName, string action, string option, string name, string locationId)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName, screenName },
            { AnalyticsProperty.Action, action },
            { AnalyticsProperty.Option, option },
            { AnalyticsProperty.LocationName, name },
            { AnalyticsProperty.LocationId, locationId },                    
        };

        AddCommonProperties(properties);
        LogEvent(AnalyticsEvent.LocationCTA, properties);
    }

    public void Location(string screenName, string action, string searchQuery, string distance, string name, string locationId)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName, screenName },
            { AnalyticsProperty.Action, action },
            { AnalyticsProperty.SearchQuery, searchQuery },
            { AnalyticsProperty.LocationDistance, distance },
            { AnalyticsProperty.LocationName, name },
            { AnalyticsProperty.LocationId, locationId },
        };

        AddCommonProperties(properties);
        LogEvent(AnalyticsEvent.LocationCTA, properties);
    }

    /// <summary>
    /// Uses ScreenName2 with a fixed screen title instead of a caller-supplied ScreenName.
    /// </summary>
    public void ConfirmPickupLocation(string unitNumber)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName2, "Confirm Your Location" },
            { AnalyticsProperty.LocationId, unitNumber },
            { AnalyticsProperty.OrderMethod, "Pickup”" },
        };

        AddCommonProperties(properties);
        LogEvent(AnalyticsEvent.ConfirmPickupLocation, properties);
    }

    /// <summary>
    /// The status is sent by its Value text, not by the AnalyticsValue object itself.
    /// </summary>
    public void AddDeliveryAddress(AnalyticsValue deliveryAddressStatus)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName2, "Add your Delivery Address" },
            { AnalyticsProperty.OrderMethod, "Delivery" },
            { AnalyticsProperty.DeliveryAddressStatus, deliveryAddressStatus.Value },
        };

        AddCommonProperties(properties);
        LogEvent(AnalyticsEvent.AddDeliveryAddress, properties);
    }

    /// <summary>
    /// Registers each recipe under its ClientId only once, keeping the tag of the first
    /// registration. Example: with Items holding A, a list [A, B] adds only B and returns true; [A]
    /// alone returns false. A null or empty list returns false and leaves Items untouched, possibly
    /// still null.
    /// </summary>
    public bool AddItems(IReadOnlyList<RecipeViewModel> recipeViewModels)
    {
        var isAnyNewItemAdded = false;

        if (recipeViewModels?.Any() != true)
        {
            return isAnyNewItemAdded;
        }

        Items = Items ?? new Dictionary<string, AnalyticsTag>();

        foreach (var recipeViewModel in recipeViewModels)
        {
            var clientId = recipeViewModel.ClientId;
            if (!Items.ContainsKey(clientId))
            {
                var tag = GetAnalyticsTag(recipeViewModel);
                Items.Add(clientId, tag);
                isAnyNewItemAdded = true;
            }
        }

        return isAnyNewItemAdded;
    }

    /// <summary>
    /// Sends the tag directly to the native service rather than through LogEventWithItems. The
    /// top-level ItemName carries the recipe's category name, while the single item inside Items
    /// carries the full tag.
    /// </summary>
    public void ViewItem(RecipeViewModel recipeViewModel)
    {
        var items = new List<Dictionary<object, object>>();

        var tag = GetAnalyticsTag(recipeViewModel);
        items.Add(tag.Tags);

        var properties = new Dictionary<object, object>
        {
            { AnalyticsProperty.ItemName.ToString(), recipeViewModel.RecipeInfo.CategoryName },
            { AnalyticsProperty.Items.ToString(), items },
        };

        try
        {
            firebaseAnalytics.LogEventWithItems(AnalyticsEvent.ViewItem.ToString(), properties);
        }
        catch
        {
            //We don't care about the error
        }
    }

    /// <summary>
    /// Price is sent as ValueParam together with a fixed USD currency.
    /// </summary>
    public void AddPaymentInfo(string coupon, string paymentType, double price)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.Coupon, coupon },
            { AnalyticsProperty.Currency, "USD" },
            { AnalyticsProperty.PaymentType, paymentType },      
            { AnalyticsProperty.ValueParam, price },
        };

        AddCommonProperties(properties);
        LogEvent(AnalyticsEvent.AddPaymentInfo, properties);
    }
    
    public void AddPaymentMethod(string screenName, string clickText, string paymentSystem, string paymentType)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName, screenName },
            { AnalyticsProperty.ClickText, clickText },      
            { AnalyticsProperty.PaymentSystem, paymentSystem },             
            { AnalyticsProperty.PaymentType, paymentType },            
        };

        AddCommonProperties(properties);
        LogEvent(AnalyticsEvent.CTAClick, properties);
    }

    public void OrderMethodSelect(string screenName, string orderFlowMethod, string clickText)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName2, screenName},
            { AnalyticsProperty.OrderMethod, orderFlowMethod},
            { AnalyticsProperty.ClickText, clickText},
        };

        AddCommonProperties(properties);
        LogEvent(AnalyticsEvent.OrderMethodSelect, properties);
    }

    /// <summary>
    /// With no clientId, reports every stored item not yet marked as added to the cart; with a
    /// clientId, only that item. When price is null, the total is the sum of the items' decimal
    /// Price tags, e.g. tags 5.49 and 3.00 give 8.49; quantities are not multiplied in. Nothing is
    /// logged when no item qualifies.
    /// </summary>
    public void AddToCart(MealType mealType, decimal? price = null, string clientId = null)
    {
        var items = GetFormattedItems(clientId);

        if (items?.Any() != true)
        {
            return;
        }

        var mealTypeValue = GetMealTypeValue(mealType);
        var totalPrice = price ?? GetTotalPrice(items);

        CartEvents(AnalyticsEvent.AddToCart, items, totalPrice, mealTypeValue);
    }

    /// <summary>
    /// The caller's price is used as is for both Value and Price; no event is logged when no stored
    /// item matches.
    /// </summary>
    public void RemoveFromCart(decimal price, string clientId = null)
    {
        var items = GetFormattedItems(clientId);

        if (items?.Any() != true)
        {
            return;
        }

        CartEvents(AnalyticsEvent.RemoveFromCart, items, price);
    }

    public void SelectItem(string itemListName, RecipeViewModel recipeViewModel)
    {
        SelectItem(itemListName, new List<RecipeViewModel> { recipeViewModel });
    }

    public void SelectItem(MealType mealType, List<RecipeViewModel> recipeViewModels)
    {
        SelectItem(GetMealTypeValue(mealType), recipeViewModels);
    }

    /// <summary>
    /// Each item's Price tag is overwritten with the recipe's QuantityPrice before sending; a null
    /// or empty list logs nothing.
    /// </summary>
    public void SelectItem(string itemListName, List<RecipeViewModel> recipeViewModels)
    {
        var items = new List<Dictionary<object, object>>();

        if (recipeViewModels?.Any() != true)
        {
            return;
        }

        foreach (var recipeViewModel in recipeViewModels)
        {
            var tag = GetAnalyticsTag(recipeViewModel);
            tag.Tags[AnalyticsProperty.Price.ToString()] = recipeViewModel.QuantityPrice;
            items.Add(tag.Tags);
        }

        var properties = new Dictionary<object, object>
        {
            { AnalyticsProperty.ItemListName.ToString(), itemListName },
            { AnalyticsProperty.Items.ToString(), items },           
        };

        LogEventWithItems(AnalyticsEvent.SelectItem, properties);
    }

    /// <summary>
    /// Works on Clone() of each stored tag and sets Quantity to TotalQuantity and Price to unit
    /// price times TotalQuantity as a double, e.g. Price 4.00 with TotalQuantity 3 gives 12.0. The
    /// event total is the caller's price, not the sum of these lines. An empty Items logs nothing.
    /// </summary>
    public void ViewCart(decimal price)
    {
        var items = new List<Dictionary<object, object>>();

        foreach (var recipe in Items)
        {
            var analyticsTag = recipe.Value.Clone();

            analyticsTag.Tags[AnalyticsProperty.Quantity.ToString()] = analyticsTag.TotalQuantity;
            var itemPrice = analyticsTag.Tags[AnalyticsProperty.Price.ToString()];
            analyticsTag.Tags[AnalyticsProperty.Price.ToString()] = Convert.ToDouble(itemPrice) * analyticsTag.TotalQuantity;               
            items.Add(analyticsTag.Tags);
        }

        if (items?.Any() != true)
        {
            return;
        }

        CartEvents(AnalyticsEvent.ViewCart, items, price);
    }

    /// <summary>
    /// The total is sent as a float and the unit number as a string; coordinates are added only
    /// when both are given.
    /// </summary>
    public void CheckOut(int unitNumber, decimal total, double? latitude = null, double? longitude = null)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {            
            { AnalyticsProperty.LocationId, Convert.ToString(unitNumber) },
            { AnalyticsProperty.Price, (float)total },
        };

        AddLatAndLogProperties(properties, latitude, longitude);
        AddCommonProperties(properties);

        LogEvent(AnalyticsEvent.BeginCheckout, properties);
    }

    /// <summary>
    /// Properties are built with enum keys so AddLatAndLogProperties and AddCommonProperties can
    /// add to them, then converted to string keys for the items event. Because this goes through
    /// LogEventWithItems instead of LogEvent, null values such as a missing coupon are kept rather
    /// than dropped.
    /// </summary>
    public void Purchase(long transactionId, string affiliation, decimal total, decimal tax, string coupon, bool isCustomized, int unitNumber, string pickupMethod, string pickupTime, decimal pickupMethodCost, string paymentSystem, string paymentType, string orderMethod, decimal tip, double? latitude = null, double? longitude = null)
    {
        var totalValue = Convert.ToDouble(total);
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.TransactionId, Convert.ToString(transactionId) },
            { AnalyticsProperty.Affiliation, affiliation },            
            { AnalyticsProperty.ValueParam, totalValue },
            { AnalyticsProperty.Tax, Convert.ToDouble(tax) },
            { AnalyticsProperty.Currency, "USD" },
            { AnalyticsProperty.Coupon, coupon },
            { AnalyticsProperty.PaymentType, paymentType },
            { AnalyticsProperty.IsCustomized, isCustomized.ToString() },
            { AnalyticsProperty.PickupTime, pickupTime },
            { AnalyticsProperty.PickupMethod, pickupMethod },            
            { AnalyticsProperty.OrderMethod, orderMethod },  
            { AnalyticsProperty.PickupMethodCost, (float)pickupMethodCost },
            { AnalyticsProperty.LocationId, Convert.ToString(unitNumber) },
            { AnalyticsProperty.Price, totalValue },
            { AnalyticsProperty.PaymentSystem, paymentSystem },
            { AnalyticsProperty.Tip, (float)tip },
        };

        AddLatAndLogProperties(properties, latitude, longitude);                
        AddCommonProperties(properties);

        var purchaseProperties = properties.ToDictionary(x => (object)x.Key.ToString(), x => x.Value);
        var items = new List<Dictionary<object, object>>();

        // Unlike ViewCart, this changes the stored tags in place: Quantity becomes TotalQuantity
        // and Price becomes quantity times unit price, e.g. 2 × 6.50 = 13.0.
        foreach (var recipe in Items)
        {
            var quantity = recipe.Value.TotalQuantity;
            var itemPrice = Convert.ToDouble(recipe.Value.Tags[AnalyticsProperty.Price.ToString()]);

            recipe.Value.Tags[AnalyticsProperty.Quantity.ToString()] = quantity;
            recipe.Value.Tags[AnalyticsProperty.Price.ToString()] = quantity * itemPrice;
            items.Add(recipe.Value.Tags);
        }

        purchaseProperties.Add(AnalyticsProperty.Items.ToString(), items);

        // Clearing empties only the Items dictionary; the list built above still holds the tag
        // dictionaries, so the purchase event still carries every item.
        ClearItems();

        LogEventWithItems(AnalyticsEvent.EcommercePurchase, purchaseProperties);
    }

    public void ClearItems()
    {
        Items?.Clear();
    }

    /// <summary>
    /// Compares the new quantity with the stored TotalQuantity and logs the matching cart event;
    /// unknown client ids are ignored.
    /// </summary>
    public void UpdateItemQuantity(string clientId, int quantity, decimal price)
    {
        var tag = Items.GetValueOrDefault(clientId);

        if (tag is null)
        {
            return;
        }

        // A quantity below 1 removes the item: the removed value is TotalQuantity times the unit
        // price, e.g. 3 × 2.50 = 7.50, written into the tag as text and reported through
        // RemoveFromCart before the entry is dropped, so TotalQuantity is not updated.
        if (quantity < 1)
        {
            var _price = tag.TotalQuantity * price;
            Items[clientId].Tags[AnalyticsProperty.Quantity.ToString()] = tag.TotalQuantity.ToString();
            Items[clientId].Tags[AnalyticsProperty.Price.ToString()] = _price.ToString();
            RemoveFromCart(_price, clientId);
            Items.Remove(clientId);
            return;
        }
        else if (quantity > tag.TotalQuantity)
        {
            AddToCart(MealType.None, price, clientId);
        }
        else
        {
            RemoveFromCart(price, clientId);
        }

        // Stores the new quantity, which later drives the quantity and line price in ViewCart and
        // Purchase.
        tag.TotalQuantity = quantity;
        Items[clientId] = tag;
    }

    public void CheckoutOffer(string screenName, string currentCartValue, string modal)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName, screenName },
            { AnalyticsProperty.CurrentCartValue, currentCartValue },
            { AnalyticsProperty.Modal, modal },            
        };

        AddCommonProperties(properties);
        LogEvent(AnalyticsEvent.CheckoutOffer, properties);
    }

    public void Favorite(string screenName, string status, string locationId)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName, screenName},
            { AnalyticsProperty.Status, status},
            { AnalyticsProperty.LocationId, locationId},
        };

        AddCommonProperties(properties);
        LogEvent(AnalyticsEvent.Favorites, properties);
    }

    public void AddRecentOrder(string screenName, string locationId)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName, screenName},
            { AnalyticsProperty.LocationId, locationId},
        };

        AddCommonProperties(properties);
        LogEvent(AnalyticsEvent.AddRecentOrder, properties);
    }

    /// <summary>
    /// Expects RecipeInfo to be set, since its category name and id are read directly.
    /// </summary>
    private AnalyticsTag GetAnalyticsTag(RecipeViewModel recipeViewModel)
    {
        return GetAnalyticsTag(
            recipeViewModel.ParentRecipeId,
            recipeViewModel.DisplayParentRecipeName,
            recipeViewModel.RecipeInfo.CategoryName,
            recipeViewModel.Name,
            recipeViewModel.RecipeInfo.Id,
            recipeViewModel.RecipeTypeId,
            recipeViewModel.Price,
            recipeViewModel.Quantity);
    }

    /// <summary>
    /// Builds the item tag sent in every items event: the parent recipe id as item id, the parent
    /// name cleaned of ® and ’ as item name, category, the cleaned recipe name and recipe id as
    /// further categories, the recipe type as variant, and the unit price as a decimal.
    /// TotalQuantity starts at the given quantity and is kept apart from the Quantity tag so
    /// UpdateItemQuantity can change it.
    /// </summary>
    private AnalyticsTag GetAnalyticsTag(
        int parentRecipeId,
        string parentRecipeName,
        string recipeCategoryName,
        string recipeName,
        int recipeId,
        int recipeTypeId,
        decimal price,
        int quantity)
    {
        var tags = new Dictionary<object, object>
        {
            { AnalyticsProperty.ItemId.ToString(), parentRecipeId.ToString() },
            { AnalyticsProperty.ItemName.ToString(), parentRecipeName?.Replace(UniCharacter, "").Replace("’", "") },
            { AnalyticsProperty.ItemCategory.ToString(), recipeCategoryName },
            { AnalyticsProperty.ItemCategory2.ToString(), recipeName?.Replace(UniCharacter, "").Replace("’", "") },
            { AnalyticsProperty.ItemCategory3.ToString(), recipeId.ToString() },
            { AnalyticsProperty.ItemVariant.ToString(), GetRecipeTypeValue(recipeTypeId) },
            { AnalyticsProperty.Price.ToString(), price },
            { AnalyticsProperty.Quantity.ToString(), quantity },
        };

        var tag = new AnalyticsTag
        {
            Tags = tags,
            TotalQuantity = quantity,
        };

        return tag;
    }

    /// <summary>
    /// Marking IsAddedToCart here means repeated AddToCart calls without a client id report each
    /// stored item only once. The client-id path ignores the flag and does not set it.
    /// </summary>
    private List<Dictionary<object, object>> GetFormattedItems(string clientId)
    {
        var items = new List<Dictionary<object, object>>();

        if (string.IsNullOrEmpty(clientId))
        {
            foreach (var item in Items)
            {
                if (!item.Value.IsAddedToCart)
                {
                    item.Value.IsAddedToCart = true;
                    items.Add(item.Value.Tags);
                }
            }
        }
        else
        {
            var tag = Items.GetValueOrDefault(clientId);
            if (tag != null)
            {
                items.Add(tag.Tags);
            }
        }

        return items;
    }

    /// <summary>
    /// RecentOrder and ReOrder share one value; any other meal type, including None, falls back to
    /// "cart".
    /// </summary>
    private static string GetMealTypeValue(MealType mealType)
    {
        string mealTypeValue = null;

        switch (mealType)
        {
            case MealType.RecentOrder:
            case MealType.ReOrder: mealTypeValue = "reorder_previous"; break;
            case MealType.Favorite: mealTypeValue = "favorites"; break;
            case MealType.FirabasePDPTag: mealTypeValue = "pdp"; break;
            case MealType.DeepLinking: mealTypeValue = "deeplinking"; break;
            default: mealTypeValue = "cart"; break;
        }

        return mealTypeValue;
    }

    /// <summary>
    /// Only Price tags boxed as decimal are summed; a tag holding a string or double, as
    /// UpdateItemQuantity, ViewCart or Purchase may write, is skipped, and an empty list gives 0.
    /// </summary>
    private static decimal GetTotalPrice(List<Dictionary<object, object>> items)
    {
        decimal totalPrice = default;

        if (items?.Any() != true)
        {
            return totalPrice;
        }

        foreach (var tag in items)
        {
            if (tag.TryGetValue(AnalyticsProperty.Price.ToString(), out var value) &&
                value is decimal parsedPrice)
            {
                totalPrice += parsedPrice;
            }
        }

        return totalPrice;
    }

    /// <summary>
    /// Sends the same price as both Value and Price with a fixed USD currency. AddMethod is
    /// included only when a meal type string is given, which only AddToCart supplies.
    /// </summary>
    private void CartEvents(
        AnalyticsEvent analyticsEvent, 
        List<Dictionary<object, object>> items, 
        decimal price, 
        string mealType = null)
    {
        var properties = new Dictionary<object, object>
        {
            { AnalyticsProperty.Currency.ToString(), "USD" },
            { AnalyticsProperty.ValueParam.ToString(), price },
            { AnalyticsProperty.Price.ToString(), price },
            { AnalyticsProperty.Items.ToString(), items },
        };

        if (!string.IsNullOrEmpty(mealType))
        {
            properties.Add(AnalyticsProperty.AddMethod.ToString(), mealType);
        }

        LogEventWithItems(analyticsEvent, properties);
    }

    /// <summary>
    /// The id is cast to RecipeType, and any value not listed, including an id outside the enum,
    /// gets the LargeComboMeal enum name as its variant.
    /// </summary>
    private string GetRecipeTypeValue(int recipeTypeId)
    {
        string recipeType = null;

        switch ((RecipeType)recipeTypeId)
        {
            case RecipeType.ALaCarte: recipeType = "A La Carte"; break;
            case RecipeType.Child: recipeType = "Kids Meal"; break;
            case RecipeType.ComboMeal: recipeType = "Medium Meal"; break;
            case RecipeType.SmallComboMeal: recipeType = "Small Meal"; break;
            default: recipeType = RecipeType.LargeComboMeal.ToString(); break;
        }

        return recipeType;
    }

    public void NavigationClick(string screenName, string clickText)
    {         
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName, screenName },
            { AnalyticsProperty.ClickText, clickText },
            { AnalyticsProperty.LoginStatus, loginStatus },
        };

        AddCommonProperties(properties);
        LogEvent(AnalyticsEvent.NavigationClick, properties);
    }

    public void HomeButtonClick(string screenName, string clickText)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName, screenName },
            { AnalyticsProperty.ClickText, clickText },
            { AnalyticsProperty.LoginStatus, loginStatus },
        };

        AddCommonProperties(properties);
        LogEvent(AnalyticsEvent.CTAClick, properties);
    }

    public void RewardOffer(string screenName, string clickText, string modal, string menuOption)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName, screenName },
            { AnalyticsProperty.ClickText, clickText },
            { AnalyticsProperty.Modal, modal },
            { AnalyticsProperty.MenuOption, menuOption },
        };

        AddCommonProperties(properties);
        LogEvent(AnalyticsEvent.CTAClick, properties);
    }

    public void HomeCard(string screenName, string clickText, string cardType, string cardTitle, DateTime? startDate, DateTime? endDate)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName, screenName },
            { AnalyticsProperty.ClickText, clickText },
            { AnalyticsProperty.LoginStatus, loginStatus },
            { AnalyticsProperty.CardType, cardType },
            { AnalyticsProperty.CardTitle, cardTitle },
        };

        if (startDate.HasValue)
        {
            properties.Add(AnalyticsProperty.StartDate, startDate.ToString());
        }

        if (endDate.HasValue)
        {
            properties.Add(AnalyticsProperty.EndDate, endDate.ToString());
        }

        AddCommonProperties(properties);
        LogEvent(AnalyticsEvent.CTAClick, properties);
    }

    public void SelectedPickupMethod(string pickupMethod)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName2, AnalyticsScreen.SetPickupMethod.ToString() },
            { AnalyticsProperty.ClickText, AnalyticsValue.SetPickupMethod.ToString() },
            { AnalyticsProperty.PickupMethod, pickupMethod },
        };

        AddCommonProperties(properties);

        LogEvent(AnalyticsEvent.CTAClick, properties);
    }

    /// <summary>
    /// A unit number of 0 is treated like null and adds no LocationId. After the ContentChange
    /// event, the native screen name is set from screenName.ToString(), a different member from the
    /// Value sent in the event.
    /// </summary>
    public void TrackScreenView(AnalyticsScreen screenName, int? unitNumber = null)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName, screenName.Value },
        };

        if (unitNumber != null && unitNumber.Value != default)
        {
            properties.Add(AnalyticsProperty.LocationId, unitNumber.Value.ToString());
        }

        AddCommonProperties(properties);
        LogEvent(AnalyticsEvent.ContentChange, properties);

        if (isFirebaseEnabled)
        {
            firebaseAnalytics.SetScreenNameAndClass(screenName.ToString(), screenName.ScreenClassName);
        }
    }

    /// <summary>
    /// Lets callers without a unit number use the two-argument overload, which handles null as
    /// absent.
    /// </summary>
    public void TrackScreenView(AnalyticsScreen screenName)
    {
        TrackScreenView(screenName, null);
    }

    public void ContactUs(AnalyticsScreen screenName)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName, screenName.Value },
        };

        AddCommonProperties(properties);
        LogEvent(AnalyticsEvent.ContactUs, properties);
    }

    public void VirtualGiftCardStart(string description)
    {
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ScreenName2, "Send an Online Gift Card" },
            { AnalyticsProperty.GCCreativeId, description },
        };

        AddCommonProperties(properties);
        LogEvent(AnalyticsEvent.VirtualGCStart, properties);
    }

    /// <summary>
    /// The delivery time is the Now text for immediate sends and the Future text for scheduled
    /// ones.
    /// </summary>
    public void VirtualGiftCardPurchase(decimal value, bool isSchedule, string transactionId)
    {
        var totalValue = Convert.ToDouble(value);
        var properties = new Dictionary<AnalyticsProperty, object>
        {
            { AnalyticsProperty.ValueParam, totalValue },
            { AnalyticsProperty.GCDeliveryTime, !isSchedule ? AppStrings.NowTitle : AppStrings.FutureTitle },
            { AnalyticsProperty.TransactionId, transactionId },
            { AnalyticsProperty.ScreenName2, "Gift Card Confirmation" }
        };

        AddCommonProperties(properties);
        LogEvent(AnalyticsEvent.VirtualGCPurchase, properties);
    }

    public void VirtualGiftCardTransfer(decimal value)
    {
        var totalValue = Convert.ToDouble(value);
        var properties = new Dictionary<AnalyticsProperty, object>
        {        
            { AnalyticsProperty.ValueParam, totalValue },
            { AnalyticsProperty.ScreenName2, "Online Gift Card Balance" }
        };

        AddCommonProperties(properties);
        LogEvent(AnalyticsEvent.VirtualGCTransfer, properties);
    }

    /// <summary>
    /// Unlike LogEvent, the dictionary is passed on unchanged, so keys must already be strings and
    /// null values are not removed.
    /// </summary>
    private void LogEventWithItems(AnalyticsEvent eventName, Dictionary<object, object> properties)
    {
        try
        {
            if (isFirebaseEnabled)
            {
                firebaseAnalytics.LogEventWithItems(eventName.ToString(), properties);
            }
        }
        catch (Exception e)
        {
            //We don't care about the error
        }
    }

    /// <summary>
    /// Logs the event with an empty property dictionary.
    /// </summary>
    public void LogEvent(AnalyticsEvent eventName)
    {
        LogEvent(eventName, null);
    }

    /// <summary>
    /// Converts each key to its ToString() name and skips null values, so optional properties the
    /// caller left null never reach Firebase; a null or empty input still logs the event with no
    /// properties.
    /// </summary>
    public void LogEvent(AnalyticsEvent eventName, Dictionary<AnalyticsProperty, object> properties)
    {
        var propertiesDictionary = new Dictionary<object, object>();
        if (properties != null && properties.Any())
        {
            foreach (var property in properties)
            {
                if (property.Value != null)
                {
                    propertiesDictionary.Add(property.Key.ToString(), property.Value);
                }
            }
        }

        try
        {
            if (isFirebaseEnabled)
            {
                firebaseAnalytics.LogEvent(eventName.ToString(), propertiesDictionary);
            }
        }
        catch (Exception e)
        {
            //We don't care about the error
        }
    }

    /// <summary>
    /// Adds coordinates only when both are present, each rounded to two decimals and sent as float,
    /// e.g. 33.74901 becomes 33.75. The dictionary must not already hold Latitude or Longitude,
    /// since Add throws on a duplicate key.
    /// </summary>
    private void AddLatAndLogProperties(Dictionary<AnalyticsProperty, object> properties, double? latitude = null, double? longitude = null)
    {
        if (latitude != null && longitude != null)
        {
            properties.Add(AnalyticsProperty.Latitude, (float)Math.Round(latitude.Value, 2));
            properties.Add(AnalyticsProperty.Longitude, (float)Math.Round(longitude.Value, 2));
        }
    }

    /// <summary>
    /// Sends the literal "null" when no user is signed in. The dictionary must not already hold
    /// UserId, so each event builder calls this once.
    /// </summary>
    private void AddCommonProperties(Dictionary<AnalyticsProperty, object> properties)
    {
        properties.Add(AnalyticsProperty.UserId, securityContext.User?.Id ?? "null");
    }
}
