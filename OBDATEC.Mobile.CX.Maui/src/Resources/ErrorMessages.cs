#pragma warning disable S1104
#pragma warning disable CA1001
namespace OBDATEC.Mobile.CX.Maui.Resources;

using System.Globalization;
using System.Resources;

/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Build.Tasks.StronglyTypedResourceBuilder", "15.1.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal class ErrorMessages
{
    /// <summary>
    /// Null until the ResourceManager getter first runs; after that it holds the single manager
    /// that every property lookup shares, since nothing resets it.
    /// </summary>
    private static ResourceManager resourceMan;
    /// <summary>
    /// Culture passed to every GetString call; it stays null unless Culture is set, and null makes
    /// each lookup use the calling thread's CurrentUICulture at the moment of the call.
    /// </summary>
    private static CultureInfo resourceCulture;

    /// <summary>
    /// No member reads instance state, so an instance offers nothing; every member is static and is
    /// reached through the type name.
    /// </summary>
    internal ErrorMessages() { }

    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
        get
        {
            // Lazy creation on first access: the check and the assignment are not locked, so two
            // threads arriving together can each build a manager and the later write is kept; both
            // read the same resources.
            if (object.ReferenceEquals(resourceMan, null))
            {
                // The base name must equal the embedded resource's namespace-qualified name; if it
                // does not, the first GetString throws MissingManifestResourceException rather
                // than returning null. The assembly argument tells the manager where the neutral
                // resources live and where satellite assemblies for other cultures are searched.
                ResourceManager temp = new ResourceManager("OBDATEC.Mobile.CX.Maui.Resources.ErrorMessages", typeof(ErrorMessages).Assembly);
                // Kept in the static field so later calls skip construction and reuse the
                // manager's per-culture resource set cache.
                resourceMan = temp;
            }

            return resourceMan;
        }
    }

    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
        get
        {
            // Null means no culture was set and lookups currently follow each thread's UI culture.
            return resourceCulture;
        }

        set
        {
            // Affects every later lookup through this class on all threads at once, since the
            // field is static; assigning null returns to per-thread UI culture, and strings
            // already returned are unaffected. Example: after setting fr-CA, a lookup tries fr-CA,
            // then fr, then the neutral resources.
            resourceCulture = value;
        }
    }

    /// <summary>
    /// Each property below passes a literal key equal to its own name; the key must match the .resx
    /// entry exactly, including case, because the manager's IgnoreCase is left false. Renaming only
    /// the property keeps the lookup working; renaming only the resource entry makes the getter
    /// return null.
    /// </summary>
    internal static string AccountForEmailExists
    {
        get
        {
            // The first read of any property here also creates the shared manager through the
            // ResourceManager getter.
            return ResourceManager.GetString("AccountForEmailExists", resourceCulture);
        }
    }

    internal static string AccountNotDeleted
    {
        get
        {
            return ResourceManager.GetString("AccountNotDeleted", resourceCulture);
        }
    }

    internal static string AccountNotLinked
    {
        get
        {
            return ResourceManager.GetString("AccountNotLinked", resourceCulture);
        }
    }

    internal static string AccountRestricted
    {
        get
        {
            return ResourceManager.GetString("AccountRestricted", resourceCulture);
        }
    }

    internal static string AddingCardError
    {
        get
        {
            return ResourceManager.GetString("AddingCardError", resourceCulture);
        }
    }

    internal static string AgeNotAppropriate
    {
        get
        {
            return ResourceManager.GetString("AgeNotAppropriate", resourceCulture);
        }
    }

    /// <summary>
    /// Message and Title below are separate keys read in separate calls; if Culture changes between
    /// the two reads, the pair can come back in different languages.
    /// </summary>
    internal static string AgeRequirementNotMetMessage
    {
        get
        {
            return ResourceManager.GetString("AgeRequirementNotMetMessage", resourceCulture);
        }
    }

    internal static string AgeRequirementNotMetTitle
    {
        get
        {
            return ResourceManager.GetString("AgeRequirementNotMetTitle", resourceCulture);
        }
    }

    internal static string ApiConnectionError
    {
        get
        {
            return ResourceManager.GetString("ApiConnectionError", resourceCulture);
        }
    }

    /// <summary>
    /// When a key has no entry in the requested culture or any of its parents, the neutral
    /// resources are used; if the neutral set lacks the key too, null is returned, so a caller
    /// showing this text directly would show nothing.
    /// </summary>
    internal static string ApiError
    {
        get
        {
            return ResourceManager.GetString("ApiError", resourceCulture);
        }
    }

    internal static string AuthenticationError
    {
        get
        {
            return ResourceManager.GetString("AuthenticationError", resourceCulture);
        }
    }

    internal static string BuyerCannotPay
    {
        get
        {
            return ResourceManager.GetString("BuyerCannotPay", resourceCulture);
        }
    }

    internal static string CannotChangeEmailToAnAlreadyUsedOne
    {
        get
        {
            return ResourceManager.GetString("CannotChangeEmailToAnAlreadyUsedOne", resourceCulture);
        }
    }

    internal static string CardAlreadyExists
    {
        get
        {
            return ResourceManager.GetString("CardAlreadyExists", resourceCulture);
        }
    }

    /// <summary>
    /// GetString throws InvalidOperationException if the entry under this key exists but is not a
    /// string, such as a resource stored as a stream or binary object.
    /// </summary>
    internal static string CardDeclined
    {
        get
        {
            return ResourceManager.GetString("CardDeclined", resourceCulture);
        }
    }

    internal static string CardDefaultSetError
    {
        get
        {
            return ResourceManager.GetString("CardDefaultSetError", resourceCulture);
        }
    }

    internal static string CardExpired
    {
        get
        {
            return ResourceManager.GetString("CardExpired", resourceCulture);
        }
    }

    internal static string CardUpdateError
    {
        get
        {
            return ResourceManager.GetString("CardUpdateError", resourceCulture);
        }
    }

    internal static string CertificateCancelled
    {
        get
        {
            return ResourceManager.GetString("CertificateCancelled", resourceCulture);
        }
    }

    /// <summary>
    /// The text comes back exactly as stored; no formatting is applied here, so any placeholders in
    /// the entry must be filled by the caller.
    /// </summary>
    internal static string ConnectionTimeout
    {
        get
        {
            return ResourceManager.GetString("ConnectionTimeout", resourceCulture);
        }
    }

    internal static string ContactIdOrLoyaltyNotFound
    {
        get
        {
            return ResourceManager.GetString("ContactIdOrLoyaltyNotFound", resourceCulture);
        }
    }

    internal static string CouldNotCreateCard
    {
        get
        {
            return ResourceManager.GetString("CouldNotCreateCard", resourceCulture);
        }
    }

    /// <summary>
    /// The active-offers and all-offers texts are independent entries, each read through its own
    /// literal key.
    /// </summary>
    internal static string CouldNotRetrieveActiveOffers
    {
        get
        {
            return ResourceManager.GetString("CouldNotRetrieveActiveOffers", resourceCulture);
        }
    }

    internal static string CouldNotRetrieveAllOffers
    {
        get
        {
            return ResourceManager.GetString("CouldNotRetrieveAllOffers", resourceCulture);
        }
    }

    internal static string CouldNotRetrieveOrdersAndRewards
    {
        get
        {
            return ResourceManager.GetString("CouldNotRetrieveOrdersAndRewards", resourceCulture);
        }
    }

    internal static string DeleteCardError
    {
        get
        {
            return ResourceManager.GetString("DeleteCardError", resourceCulture);
        }
    }

    internal static string DistanceEmpty
    {
        get
        {
            return ResourceManager.GetString("DistanceEmpty", resourceCulture);
        }
    }

    /// <summary>
    /// Paired with EmailAlreadyInUseTitle; the two texts are independent entries, and editing one
    /// in the .resx leaves the other as it is.
    /// </summary>
    internal static string EmailAlreadyInUse
    {
        get
        {
            return ResourceManager.GetString("EmailAlreadyInUse", resourceCulture);
        }
    }
    
    internal static string EmailAlreadyInUseTitle
    {
        get
        {
            return ResourceManager.GetString("EmailAlreadyInUseTitle", resourceCulture);
        }
    }

    internal static string EmailDomainIsBlocked
    {
        get
        {
            return ResourceManager.GetString("EmailDomainIsBlocked", resourceCulture);
        }
    }

    internal static string EmailNotAllowed
    {
        get
        {
            return ResourceManager.GetString("EmailNotAllowed", resourceCulture);
        }
    }

    internal static string EmailNotFound
    {
        get
        {
            return ResourceManager.GetString("EmailNotFound", resourceCulture);
        }
    }

    internal static string EmailNotVerified
    {
        get
        {
            return ResourceManager.GetString("EmailNotVerified", resourceCulture);
        }
    }

    /// <summary>
    /// Repeated reads do not reopen the assembly: once a culture's resource set is loaded, the
    /// manager serves later keys for that culture from its cache.
    /// </summary>
    internal static string ErrorLoadingData
    {
        get
        {
            return ResourceManager.GetString("ErrorLoadingData", resourceCulture);
        }
    }

    internal static string ExceededPaymentMethodMax
    {
        get
        {
            return ResourceManager.GetString("ExceededPaymentMethodMax", resourceCulture);
        }
    }

    internal static string ExternalAccountExistWithEmail
    {
        get
        {
            return ResourceManager.GetString("ExternalAccountExistWithEmail", resourceCulture);
        }
    }

    internal static string ExternalAuthenticationFailed
    {
        get
        {
            return ResourceManager.GetString("ExternalAuthenticationFailed", resourceCulture);
        }
    }

    internal static string FailedRewardDependency
    {
        get
        {
            return ResourceManager.GetString("FailedRewardDependency", resourceCulture);
        }
    }

    internal static string FailedToResetPassword
    {
        get
        {
            return ResourceManager.GetString("FailedToResetPassword", resourceCulture);
        }
    }

    internal static string FailedToSaveAutoReloadSettings
    {
        get
        {
            return ResourceManager.GetString("FailedToSaveAutoReloadSettings", resourceCulture);
        }
    }

    internal static string FailedToUnlinkSocial
    {
        get
        {
            return ResourceManager.GetString("FailedToUnlinkSocial", resourceCulture);
        }
    }

    internal static string FirstNameNotAccepted
    {
        get
        {
            return ResourceManager.GetString("FirstNameNotAccepted", resourceCulture);
        }
    }

    /// <summary>
    /// Every access performs a fresh lookup instead of caching the string in this class, which is
    /// why a Culture change shows up on the very next read.
    /// </summary>
    internal static string GenericErrorUserFriendly
    {
        get
        {
            return ResourceManager.GetString("GenericErrorUserFriendly", resourceCulture);
        }
    }

    /// <summary>
    /// Separate from RequiredFieldEmpty further down; the keys differ, so there is no fallback from
    /// one to the other.
    /// </summary>
    internal static string GenericRequiredFieldEmpty
    {
        get
        {
            return ResourceManager.GetString("GenericRequiredFieldEmpty", resourceCulture);
        }
    }

    internal static string GetBalanceError
    {
        get
        {
            return ResourceManager.GetString("GetBalanceError", resourceCulture);
        }
    }

    internal static string GooglePlayNotInstalledMsg
    {
        get
        {
            return ResourceManager.GetString("GooglePlayNotInstalledMsg", resourceCulture);
        }
    }

    internal static string HelpNotLoaded
    {
        get
        {
            return ResourceManager.GetString("HelpNotLoaded", resourceCulture);
        }
    }

    internal static string HttpCommunicationError
    {
        get
        {
            return ResourceManager.GetString("HttpCommunicationError", resourceCulture);
        }
    }

    internal static string IdentityAlreadyLinkedToDifferentUser
    {
        get
        {
            return ResourceManager.GetString("IdentityAlreadyLinkedToDifferentUser", resourceCulture);
        }
    }

    internal static string ImmediatePayNotSupported
    {
        get
        {
            return ResourceManager.GetString("ImmediatePayNotSupported", resourceCulture);
        }
    }

    internal static string IncludeBothBuyerAndSeller
    {
        get
        {
            return ResourceManager.GetString("IncludeBothBuyerAndSeller", resourceCulture);
        }
    }

    internal static string IncorrectCardNumber
    {
        get
        {
            return ResourceManager.GetString("IncorrectCardNumber", resourceCulture);
        }
    }

    /// <summary>
    /// Key casing matters: a resource entry spelled IncorrectCvcNumber would not be found, and this
    /// getter would return null.
    /// </summary>
    internal static string IncorrectCVCNumber
    {
        get
        {
            return ResourceManager.GetString("IncorrectCVCNumber", resourceCulture);
        }
    }

    internal static string IncorrectEmail
    {
        get
        {
            return ResourceManager.GetString("IncorrectEmail", resourceCulture);
        }
    }

    internal static string IncorrectGiftCardPin
    {
        get
        {
            return ResourceManager.GetString("IncorrectGiftCardPin", resourceCulture);
        }
    }

    internal static string IncorrectNumber
    {
        get
        {
            return ResourceManager.GetString("IncorrectNumber", resourceCulture);
        }
    }

    internal static string IncorrectPassword
    {
        get
        {
            return ResourceManager.GetString("IncorrectPassword", resourceCulture);
        }
    }

    internal static string IncorrectZip
    {
        get
        {
            return ResourceManager.GetString("IncorrectZip", resourceCulture);
        }
    }

    internal static string InstrumentDeclined
    {
        get
        {
            return ResourceManager.GetString("InstrumentDeclined", resourceCulture);
        }
    }

    /// <summary>
    /// InternalError and InternalServiceError below are different keys; the caller chooses between
    /// them, as this class only returns the stored text.
    /// </summary>
    internal static string InternalError
    {
        get
        {
            return ResourceManager.GetString("InternalError", resourceCulture);
        }
    }

    internal static string InternalServiceError
    {
        get
        {
            return ResourceManager.GetString("InternalServiceError", resourceCulture);
        }
    }

    internal static string InvalidBillingZip
    {
        get
        {
            return ResourceManager.GetString("InvalidBillingZip", resourceCulture);
        }
    }

    internal static string InvalidCardNumber
    {
        get
        {
            return ResourceManager.GetString("InvalidCardNumber", resourceCulture);
        }
    }

    internal static string InvalidData
    {
        get
        {
            return ResourceManager.GetString("InvalidData", resourceCulture);
        }
    }

    /// <summary>
    /// InvalidDateOfBirth and InvalidDOBFormat are separate entries; no date is validated here,
    /// only the text stored under the requested key is returned.
    /// </summary>
    internal static string InvalidDateOfBirth
    {
        get
        {
            return ResourceManager.GetString("InvalidDateOfBirth", resourceCulture);
        }
    }

    internal static string InvalidDOBFormat
    {
        get
        {
            return ResourceManager.GetString("InvalidDOBFormat", resourceCulture);
        }
    }

    internal static string InvalidExpirationDate
    {
        get
        {
            return ResourceManager.GetString("InvalidExpirationDate", resourceCulture);
        }
    }

    /// <summary>
    /// The month and year texts are stored under separate keys, so each expiry field can be
    /// reported on its own.
    /// </summary>
    internal static string InvalidExpiryMonth
    {
        get
        {
            return ResourceManager.GetString("InvalidExpiryMonth", resourceCulture);
        }
    }

    internal static string InvalidExpiryYear
    {
        get
        {
            return ResourceManager.GetString("InvalidExpiryYear", resourceCulture);
        }
    }

    internal static string InvalidExternalTokenType
    {
        get
        {
            return ResourceManager.GetString("InvalidExternalTokenType", resourceCulture);
        }
    }

    internal static string InvalidFirstName
    {
        get
        {
            return ResourceManager.GetString("InvalidFirstName", resourceCulture);
        }
    }

    internal static string InvalidGiftCardNumber
    {
        get
        {
            return ResourceManager.GetString("InvalidGiftCardNumber", resourceCulture);
        }
    }

    internal static string InvalidGivexCardNumber
    {
        get
        {
            return ResourceManager.GetString("InvalidGivexCardNumber", resourceCulture);
        }
    }

    internal static string InvalidLastName
    {
        get
        {
            return ResourceManager.GetString("InvalidLastName", resourceCulture);
        }
    }

    internal static string InvalidNameOnCard
    {
        get
        {
            return ResourceManager.GetString("InvalidNameOnCard", resourceCulture);
        }
    }

    internal static string InvalidNumber
    {
        get
        {
            return ResourceManager.GetString("InvalidNumber", resourceCulture);
        }
    }

    internal static string InvalidPassword
    {
        get
        {
            return ResourceManager.GetString("InvalidPassword", resourceCulture);
        }
    }

    internal static string InvalidPayerId
    {
        get
        {
            return ResourceManager.GetString("InvalidPayerId", resourceCulture);
        }
    }

    /// <summary>
    /// InvalidPhone and InvalidPhoneNumber below are two distinct entries; a caller gets whichever
    /// text is stored under the exact key its property uses.
    /// </summary>
    internal static string InvalidPhone
    {
        get
        {
            return ResourceManager.GetString("InvalidPhone", resourceCulture);
        }
    }

    internal static string InvalidPhoneNumber
    {
        get
        {
            return ResourceManager.GetString("InvalidPhoneNumber", resourceCulture);
        }
    }

    internal static string InvalidPin
    {
        get
        {
            return ResourceManager.GetString("InvalidPin", resourceCulture);
        }
    }

    internal static string InvalidRefreshToken
    {
        get
        {
            return ResourceManager.GetString("InvalidRefreshToken", resourceCulture);
        }
    }

    /// <summary>
    /// Resolved on its own key; if this entry is missing the getter returns null and does not fall
    /// back to InvalidRefreshToken, because fallback runs across cultures, not across keys.
    /// </summary>
    internal static string InvalidRefreshTokenPayPal
    {
        get
        {
            return ResourceManager.GetString("InvalidRefreshTokenPayPal", resourceCulture);
        }
    }

    internal static string InvalidSecurityCode
    {
        get
        {
            return ResourceManager.GetString("InvalidSecurityCode", resourceCulture);
        }
    }

    internal static string InvalidToken
    {
        get
        {
            return ResourceManager.GetString("InvalidToken", resourceCulture);
        }
    }

    internal static string InvalidUser
    {
        get
        {
            return ResourceManager.GetString("InvalidUser", resourceCulture);
        }
    }

    /// <summary>
    /// InvalidUserIdOrPassword and InvalidUsernameOrPassword differ by one word; each getter reads
    /// only its own literal key.
    /// </summary>
    internal static string InvalidUserIdOrPassword
    {
        get
        {
            return ResourceManager.GetString("InvalidUserIdOrPassword", resourceCulture);
        }
    }

    internal static string InvalidUsernameOrPassword
    {
        get
        {
            return ResourceManager.GetString("InvalidUsernameOrPassword", resourceCulture);
        }
    }

    internal static string InvalidZipcode
    {
        get
        {
            return ResourceManager.GetString("InvalidZipcode", resourceCulture);
        }
    }

    /// <summary>
    /// IsFacebookUser and IsGoogleUser return message text, not flags, despite the Is prefix.
    /// </summary>
    internal static string IsFacebookUser
    {
        get
        {
            return ResourceManager.GetString("IsFacebookUser", resourceCulture);
        }
    }

    internal static string IsGoogleUser
    {
        get
        {
            return ResourceManager.GetString("IsGoogleUser", resourceCulture);
        }
    }

    internal static string LastNameNotAccepted
    {
        get
        {
            return ResourceManager.GetString("LastNameNotAccepted", resourceCulture);
        }
    }

    internal static string LocationNotFound
    {
        get
        {
            return ResourceManager.GetString("LocationNotFound", resourceCulture);
        }
    }

    /// <summary>
    /// The three location-service texts that follow are plain lookups; none of them inspects any
    /// location state.
    /// </summary>
    internal static string LocationServicesConnectionFailed
    {
        get
        {
            return ResourceManager.GetString("LocationServicesConnectionFailed", resourceCulture);
        }
    }

    internal static string LocationServicesConnectionSuspended
    {
        get
        {
            return ResourceManager.GetString("LocationServicesConnectionSuspended", resourceCulture);
        }
    }

    internal static string LocationServicesDisconnected
    {
        get
        {
            return ResourceManager.GetString("LocationServicesDisconnected", resourceCulture);
        }
    }

    internal static string LogoutFailed
    {
        get
        {
            return ResourceManager.GetString("LogoutFailed", resourceCulture);
        }
    }

    internal static string MaxGiftCardBalance
    {
        get
        {
            return ResourceManager.GetString("MaxGiftCardBalance", resourceCulture);
        }
    }

    /// <summary>
    /// Lookup is by whole key, not by prefix: Missing returns only the entry named exactly Missing,
    /// never MissingExpirationDate or MissingNameOnCard.
    /// </summary>
    internal static string Missing
    {
        get
        {
            return ResourceManager.GetString("Missing", resourceCulture);
        }
    }

    internal static string MissingExpirationDate
    {
        get
        {
            return ResourceManager.GetString("MissingExpirationDate", resourceCulture);
        }
    }

    internal static string MissingNameOnCard
    {
        get
        {
            return ResourceManager.GetString("MissingNameOnCard", resourceCulture);
        }
    }

    /// <summary>
    /// With Culture left null, a thread whose CurrentUICulture is en-US checks en-US, then en, then
    /// the neutral resources for this key.
    /// </summary>
    internal static string NoConnectivity
    {
        get
        {
            return ResourceManager.GetString("NoConnectivity", resourceCulture);
        }
    }

    internal static string NoData
    {
        get
        {
            return ResourceManager.GetString("NoData", resourceCulture);
        }
    }

    internal static string NoLocationServices
    {
        get
        {
            return ResourceManager.GetString("NoLocationServices", resourceCulture);
        }
    }

    internal static string NoLocationsFound
    {
        get
        {
            return ResourceManager.GetString("NoLocationsFound", resourceCulture);
        }
    }

    internal static string NoMenuDataFound
    {
        get
        {
            return ResourceManager.GetString("NoMenuDataFound", resourceCulture);
        }
    }

    internal static string OpenExternalAppError
    {
        get
        {
            return ResourceManager.GetString("OpenExternalAppError", resourceCulture);
        }
    }

    internal static string OperationNotPermitted
    {
        get
        {
            return ResourceManager.GetString("OperationNotPermitted", resourceCulture);
        }
    }

    internal static string OTPExpired
    {
        get
        {
            return ResourceManager.GetString("OTPExpired", resourceCulture);
        }
    }

    internal static string PasswordRequirementsNotMet
    {
        get
        {
            return ResourceManager.GetString("PasswordRequirementsNotMet", resourceCulture);
        }
    }

    internal static string PasswordsDoNotMatch
    {
        get
        {
            return ResourceManager.GetString("PasswordsDoNotMatch", resourceCulture);
        }
    }

    /// <summary>
    /// A caller that stores the returned string keeps it in the culture active at that moment;
    /// reading the property again after a culture change gives the new text.
    /// </summary>
    internal static string PayerAccountDenied
    {
        get
        {
            return ResourceManager.GetString("PayerAccountDenied", resourceCulture);
        }
    }

    internal static string PayerAccountLockedOrClosed
    {
        get
        {
            return ResourceManager.GetString("PayerAccountLockedOrClosed", resourceCulture);
        }
    }

    internal static string PayerAccountRestricted
    {
        get
        {
            return ResourceManager.GetString("PayerAccountRestricted", resourceCulture);
        }
    }

    internal static string PayerCannotPay
    {
        get
        {
            return ResourceManager.GetString("PayerCannotPay", resourceCulture);
        }
    }

    internal static string PaymentAuthorizationFailed
    {
        get
        {
            return ResourceManager.GetString("PaymentAuthorizationFailed", resourceCulture);
        }
    }

    internal static string PaymentOffsetTimeExpired
    {
        get
        {
            return ResourceManager.GetString("PaymentOffsetTimeExpired", resourceCulture);
        }
    }

    internal static string PayPalLinkError
    {
        get
        {
            return ResourceManager.GetString("PayPalLinkError", resourceCulture);
        }
    }

    internal static string PayPalUnlinkError
    {
        get
        {
            return ResourceManager.GetString("PayPalUnlinkError", resourceCulture);
        }
    }

    internal static string PermissionDenied
    {
        get
        {
            return ResourceManager.GetString("PermissionDenied", resourceCulture);
        }
    }

    internal static string ProcessingError
    {
        get
        {
            return ResourceManager.GetString("ProcessingError", resourceCulture);
        }
    }

    internal static string RequiredFieldEmpty
    {
        get
        {
            return ResourceManager.GetString("RequiredFieldEmpty", resourceCulture);
        }
    }

    internal static string RetrieveCardError
    {
        get
        {
            return ResourceManager.GetString("RetrieveCardError", resourceCulture);
        }
    }

    internal static string SessionExpired
    {
        get
        {
            return ResourceManager.GetString("SessionExpired", resourceCulture);
        }
    }

    internal static string SourceMissing
    {
        get
        {
            return ResourceManager.GetString("SourceMissing", resourceCulture);
        }
    }

    internal static string TemporaryPasswordExpired
    {
        get
        {
            return ResourceManager.GetString("TemporaryPasswordExpired", resourceCulture);
        }
    }

    internal static string TransactionRefused
    {
        get
        {
            return ResourceManager.GetString("TransactionRefused", resourceCulture);
        }
    }

    internal static string TransactionRefusedByPaypalRisk
    {
        get
        {
            return ResourceManager.GetString("TransactionRefusedByPaypalRisk", resourceCulture);
        }
    }

    /// <summary>
    /// The key is the abbreviated name as it stands; the resource entry must use the same spelling.
    /// </summary>
    internal static string TransCannotBeProcessed
    {
        get
        {
            return ResourceManager.GetString("TransCannotBeProcessed", resourceCulture);
        }
    }

    internal static string TransCouldntBeCompleted
    {
        get
        {
            return ResourceManager.GetString("TransCouldntBeCompleted", resourceCulture);
        }
    }

    /// <summary>
    /// If the current culture has no satellite assembly at all, the manager falls back to the
    /// neutral resources without throwing, so these still return text as long as the neutral entry
    /// exists.
    /// </summary>
    internal static string UnableToDeRegisterPushNotification
    {
        get
        {
            return ResourceManager.GetString("UnableToDeRegisterPushNotification", resourceCulture);
        }
    }

    internal static string UnableToRegisterPushNotification
    {
        get
        {
            return ResourceManager.GetString("UnableToRegisterPushNotification", resourceCulture);
        }
    }

    internal static string UnableToRetrievePaymentMethod
    {
        get
        {
            return ResourceManager.GetString("UnableToRetrievePaymentMethod", resourceCulture);
        }
    }

    /// <summary>
    /// Unknown and UnknownErrorTitle are separate entries, so a title and a body can be looked up
    /// independently.
    /// </summary>
    internal static string Unknown
    {
        get
        {
            return ResourceManager.GetString("Unknown", resourceCulture);
        }
    }

    internal static string UnknownErrorTitle
    {
        get
        {
            return ResourceManager.GetString("UnknownErrorTitle", resourceCulture);
        }
    }

    internal static string UnLinkSocialFailedWithSameProvider
    {
        get
        {
            return ResourceManager.GetString("UnLinkSocialFailedWithSameProvider", resourceCulture);
        }
    }

    internal static string UserAccountLocked
    {
        get
        {
            return ResourceManager.GetString("UserAccountLocked", resourceCulture);
        }
    }

    internal static string UserAccountNotUpdated
    {
        get
        {
            return ResourceManager.GetString("UserAccountNotUpdated", resourceCulture);
        }
    }

    internal static string UserExists
    {
        get
        {
            return ResourceManager.GetString("UserExists", resourceCulture);
        }
    }

    internal static string UserNotFound
    {
        get
        {
            return ResourceManager.GetString("UserNotFound", resourceCulture);
        }
    }

    /// <summary>
    /// New error texts need a .resx entry; a property here with the matching literal key makes the
    /// entry reachable by name, while ResourceManager.GetString can still read it directly by key.
    /// </summary>
    internal static string UserPropertiesRequired
    {
        get
        {
            return ResourceManager.GetString("UserPropertiesRequired", resourceCulture);
        }
    }
}
#pragma warning restore CA1001
#pragma warning restore S1104
