namespace OBDATEC.Mobile.CX.Maui.Resources {
    internal partial class AppStrings {

        internal static string Wheat {
            get {
                return ResourceManager.GetString("Wheat", resourceCulture);
            }
        }
        
        internal static string CreditDebitCard {
            get {
                return ResourceManager.GetString("CreditDebitCard", resourceCulture);
            }
        }
        
        internal static string ContactResolutionEmailAddress {
            get {
                return ResourceManager.GetString("ContactResolutionEmailAddress", resourceCulture);
            }
        }
        
        internal static string EarnRedeemRewards {
            get {
                return ResourceManager.GetString("EarnRedeemRewards", resourceCulture);
            }
        }
        
        internal static string MobileOrdering {
            get {
                return ResourceManager.GetString("MobileOrdering", resourceCulture);
            }
        }
        
        internal static string Rewards {
            get {
                return ResourceManager.GetString("Rewards", resourceCulture);
            }
        }
        
        internal static string AmountExceedsBalanceHeading {
            get {
                return ResourceManager.GetString("AmountExceedsBalanceHeading", resourceCulture);
            }
        }
        
        internal static string AmountExceedsBalanceMessage {
            get {
                return ResourceManager.GetString("AmountExceedsBalanceMessage", resourceCulture);
            }
        }
        
        internal static string LoginWithFacebookButton {
            get {
                return ResourceManager.GetString("LoginWithFacebookButton", resourceCulture);
            }
        }
        
        internal static string LoginWithGoogleButton {
            get {
                return ResourceManager.GetString("LoginWithGoogleButton", resourceCulture);
            }
        }
        
        internal static string LoginWithAppleButton {
            get {
                return ResourceManager.GetString("LoginWithAppleButton", resourceCulture);
            }
        }
        
        internal static string BonusPointsFromLargeOrders {
            get {
                return ResourceManager.GetString("BonusPointsFromLargeOrders", resourceCulture);
            }
        }
        
        internal static string CurrentRewards {
            get {
                return ResourceManager.GetString("CurrentRewards", resourceCulture);
            }
        }
        
        internal static string LifetimePointsEarned {
            get {
                return ResourceManager.GetString("LifetimePointsEarned", resourceCulture);
            }
        }
        
        internal static string LifetimeRewardsEarned {
            get {
                return ResourceManager.GetString("LifetimeRewardsEarned", resourceCulture);
            }
        }
        
        internal static string FirstNameNotAcceptedAlertTitle {
            get {
                return ResourceManager.GetString("FirstNameNotAcceptedAlertTitle", resourceCulture);
            }
        }
        
        internal static string LastNameNotAcceptedAlertTitle {
            get {
                return ResourceManager.GetString("LastNameNotAcceptedAlertTitle", resourceCulture);
            }
        }
        
        internal static string EmailNotAllowedAlertTitle {
            get {
                return ResourceManager.GetString("EmailNotAllowedAlertTitle", resourceCulture);
            }
        }
        
        internal static string InvalidZipCodeAlertTitle {
            get {
                return ResourceManager.GetString("InvalidZipCodeAlertTitle", resourceCulture);
            }
        }
        
        internal static string EmailDomainIsBlockedAlertTitle {
            get {
                return ResourceManager.GetString("EmailDomainIsBlockedAlertTitle", resourceCulture);
            }
        }
        
        internal static string FirstNameNotAcceptedAlertMessage {
            get {
                return ResourceManager.GetString("FirstNameNotAcceptedAlertMessage", resourceCulture);
            }
        }
        
        internal static string LastNameNotAcceptedAlertMessage {
            get {
                return ResourceManager.GetString("LastNameNotAcceptedAlertMessage", resourceCulture);
            }
        }
        
        internal static string EmailNotAllowedAlertMessage {
            get {
                return ResourceManager.GetString("EmailNotAllowedAlertMessage", resourceCulture);
            }
        }
        
        internal static string InvalidZipCodeAlertMessage {
            get {
                return ResourceManager.GetString("InvalidZipCodeAlertMessage", resourceCulture);
            }
        }
        
        internal static string EmailDomainIsBlockedAlertMessage {
            get {
                return ResourceManager.GetString("EmailDomainIsBlockedAlertMessage", resourceCulture);
            }
        }
        
        internal static string MyAccountBalance {
            get {
                return ResourceManager.GetString("MyAccountBalance", resourceCulture);
            }
        }
        
        internal static string InvalidPasscodeHeading {
            get {
                return ResourceManager.GetString("InvalidPasscodeHeading", resourceCulture);
            }
        }
        
        internal static string InvalidPasscodeMessage {
            get {
                return ResourceManager.GetString("InvalidPasscodeMessage", resourceCulture);
            }
        }
        
        internal static string ForgotPasscodeHeading {
            get {
                return ResourceManager.GetString("ForgotPasscodeHeading", resourceCulture);
            }
        }
        
        internal static string ForgotPasscodeMessage {
            get {
                return ResourceManager.GetString("ForgotPasscodeMessage", resourceCulture);
            }
        }
        
        internal static string PasscodeMismatchHeading {
            get {
                return ResourceManager.GetString("PasscodeMismatchHeading", resourceCulture);
            }
        }
        
        internal static string PasscodeMismatchMessage {
            get {
                return ResourceManager.GetString("PasscodeMismatchMessage", resourceCulture);
            }
        }
        
        internal static string BlockedEmailMessage {
            get {
                return ResourceManager.GetString("BlockedEmailMessage", resourceCulture);
            }
        }
        
        internal static string BlockedEmailTitle {
            get {
                return ResourceManager.GetString("BlockedEmailTitle", resourceCulture);
            }
        }
        
        internal static string ContactIdNotFoundMessage {
            get {
                return ResourceManager.GetString("ContactIdNotFoundMessage", resourceCulture);
            }
        }
        
        internal static string ContactIdNotFoundTitle {
            get {
                return ResourceManager.GetString("ContactIdNotFoundTitle", resourceCulture);
            }
        }
        
        internal static string InvalidEmailMessage {
            get {
                return ResourceManager.GetString("InvalidEmailMessage", resourceCulture);
            }
        }
        
        internal static string InvalidEmailTitle {
            get {
                return ResourceManager.GetString("InvalidEmailTitle", resourceCulture);
            }
        }
        
        internal static string InvalidFirstNameMessage {
            get {
                return ResourceManager.GetString("InvalidFirstNameMessage", resourceCulture);
            }
        }
        
        internal static string InvalidFirstNameTitle {
            get {
                return ResourceManager.GetString("InvalidFirstNameTitle", resourceCulture);
            }
        }
        
        internal static string InvalidLastNameMessage {
            get {
                return ResourceManager.GetString("InvalidLastNameMessage", resourceCulture);
            }
        }
        
        internal static string InvalidLastNameTitle {
            get {
                return ResourceManager.GetString("InvalidLastNameTitle", resourceCulture);
            }
        }
        
        internal static string InvalidZipcodeMessage {
            get {
                return ResourceManager.GetString("InvalidZipcodeMessage", resourceCulture);
            }
        }
        
        internal static string InvalidZipcodeTitle {
            get {
                return ResourceManager.GetString("InvalidZipcodeTitle", resourceCulture);
            }
        }
        
        internal static string DefaultEmailSubjectLine {
            get {
                return ResourceManager.GetString("DefaultEmailSubjectLine", resourceCulture);
            }
        }
        
        internal static string ValidBirthdayErrorMsg {
            get {
                return ResourceManager.GetString("ValidBirthdayErrorMsg", resourceCulture);
            }
        }
        
        internal static string GoogleAuthCode {
            get {
                return ResourceManager.GetString("GoogleAuthCode", resourceCulture);
            }
        }
        
        internal static string AccountSetupNotCompleteHeading {
            get {
                return ResourceManager.GetString("AccountSetupNotCompleteHeading", resourceCulture);
            }
        }
        
        internal static string AccountSetupNotCompleteMessage {
            get {
                return ResourceManager.GetString("AccountSetupNotCompleteMessage", resourceCulture);
            }
        }
        
        internal static string AppVersionDeprecatedTitle {
            get {
                return ResourceManager.GetString("AppVersionDeprecatedTitle", resourceCulture);
            }
        }
        
        internal static string AppVersionDeprecatedMessage {
            get {
                return ResourceManager.GetString("AppVersionDeprecatedMessage", resourceCulture);
            }
        }
        
        internal static string UpdateAppButton {
            get {
                return ResourceManager.GetString("UpdateAppButton", resourceCulture);
            }
        }

        internal static string ZipCodeTitle {
            get {
                return ResourceManager.GetString("ZipCodeTitle", resourceCulture);
            }
        }

        internal static string ZipCodeMessage {
            get {
                return ResourceManager.GetString("ZipCodeMessage", resourceCulture);
            }
        }
        
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        internal static string DeleteFavoriteOrderTitle {
            get {
                return ResourceManager.GetString("DeleteFavoriteOrderTitle", resourceCulture);
            }
        }
        
        internal static string DeleteFavoriteOrderMessage {
            get {
                return ResourceManager.GetString("DeleteFavoriteOrderMessage", resourceCulture);
            }
        }
        
        internal static string DeleteFavoriteButton {
            get {
                return ResourceManager.GetString("DeleteFavoriteButton", resourceCulture);
            }
        }
        
        internal static string RenameFavoriteOrderMessage {
            get {
                return ResourceManager.GetString("RenameFavoriteOrderMessage", resourceCulture);
            }
        }
        
        internal static string RenameFavoriteButton {
            get {
                return ResourceManager.GetString("RenameFavoriteButton", resourceCulture);
            }
        }
        
        internal static string ConfirmRenameFavoriteButton {
            get {
                return ResourceManager.GetString("ConfirmRenameFavoriteButton", resourceCulture);
            }
        }
        
        internal static string EditFavoriteButton {
            get {
                return ResourceManager.GetString("EditFavoriteButton", resourceCulture);
            }
        }
        
        internal static string SaveToFavoriteOrderTitle {
            get {
                return ResourceManager.GetString("SaveToFavoriteOrderTitle", resourceCulture);
            }
        }
        
        internal static string SaveToFavoriteOrderMessage {
            get {
                return ResourceManager.GetString("SaveToFavoriteOrderMessage", resourceCulture);
            }
        }
        
        internal static string SaveToFavoriteButtonTitle {
            get {
                return ResourceManager.GetString("SaveToFavoriteButtonTitle", resourceCulture);
            }
        }
        
        internal static string RedeemRewardChoiceTitle {
            get {
                return ResourceManager.GetString("RedeemRewardChoiceTitle", resourceCulture);
            }
        }
        
        internal static string MyOrderRedeemRewardYes {
            get {
                return ResourceManager.GetString("MyOrderRedeemRewardYes", resourceCulture);
            }
        }
        
        internal static string MyOrderRedeemRewardTitle {
            get {
                return ResourceManager.GetString("MyOrderRedeemRewardTitle", resourceCulture);
            }
        }
        
        internal static string WithMobileOrderButton {
            get {
                return ResourceManager.GetString("WithMobileOrderButton", resourceCulture);
            }
        }
        
        internal static string YesWithMobileOrder {
            get {
                return ResourceManager.GetString("YesWithMobileOrder", resourceCulture);
            }
        }
        
        internal static string ScanAtRestaurantButton {
            get {
                return ResourceManager.GetString("ScanAtRestaurantButton", resourceCulture);
            }
        }
        
        internal static string YesAtResturant {
            get {
                return ResourceManager.GetString("YesAtResturant", resourceCulture);
            }
        }
        
        internal static string NotRightNow {
            get {
                return ResourceManager.GetString("NotRightNow", resourceCulture);
            }
        }
        
        internal static string FavoriteOrder {
            get {
                return ResourceManager.GetString("FavoriteOrder", resourceCulture);
            }
        }
        
        internal static string SelectFavorite {
            get {
                return ResourceManager.GetString("SelectFavorite", resourceCulture);
            }
        }
        
        internal static string MyOtherOrders {
            get {
                return ResourceManager.GetString("MyOtherOrders", resourceCulture);
            }
        }
        
        internal static string PendingOrders {
            get {
                return ResourceManager.GetString("PendingOrders", resourceCulture);
            }
        }
        
        internal static string Items {
            get {
                return ResourceManager.GetString("Items", resourceCulture);
            }
        }
        
        internal static string SetUpYourFavoritesFaster {
            get {
                return ResourceManager.GetString("SetUpYourFavoritesFaster", resourceCulture);
            }
        }
        
        internal static string LearnHowToQuicklyReorder {
            get {
                return ResourceManager.GetString("LearnHowToQuicklyReorder", resourceCulture);
            }
        }
        
        internal static string GPSAlertMessage {
            get {
                return ResourceManager.GetString("GPSAlertMessage", resourceCulture);
            }
        }
        
        internal static string GPSAlertYesButtonTitle {
            get {
                return ResourceManager.GetString("GPSAlertYesButtonTitle", resourceCulture);
            }
        }
        
        internal static string GPSAlertDontAskButtonTitle {
            get {
                return ResourceManager.GetString("GPSAlertDontAskButtonTitle", resourceCulture);
            }
        }
        
        internal static string AddDrinkTitle {
            get {
                return ResourceManager.GetString("AddDrinkTitle", resourceCulture);
            }
        }
        
        internal static string AddDrinkMessage {
            get {
                return ResourceManager.GetString("AddDrinkMessage", resourceCulture);
            }
        }
        
        internal static string NoDrinkTitle {
            get {
                return ResourceManager.GetString("NoDrinkTitle", resourceCulture);
            }
        }
        
        internal static string AddDrinkButton {
            get {
                return ResourceManager.GetString("AddDrinkButton", resourceCulture);
            }
        }
        
        internal static string AdditionalNutrition {
            get {
                return ResourceManager.GetString("AdditionalNutrition", resourceCulture);
            }
        }
        
        internal static string LimitedOfferNotAvailableTitle {
            get {
                return ResourceManager.GetString("LimitedOfferNotAvailableTitle", resourceCulture);
            }
        }
        
        internal static string LimitedOfferNotAvailableMessage {
            get {
                return ResourceManager.GetString("LimitedOfferNotAvailableMessage", resourceCulture);
            }
        }
        
        internal static string ViewNewLimitedOfferButton {
            get {
                return ResourceManager.GetString("ViewNewLimitedOfferButton", resourceCulture);
            }
        }
        
        internal static string RemoveLimitedOfferButton {
            get {
                return ResourceManager.GetString("RemoveLimitedOfferButton", resourceCulture);
            }
        }
        
        internal static string LargeOrderTitle {
            get {
                return ResourceManager.GetString("LargeOrderTitle", resourceCulture);
            }
        }
        
        internal static string LargeOrderMessage {
            get {
                return ResourceManager.GetString("LargeOrderMessage", resourceCulture);
            }
        }
        
        internal static string ScheduleaTime {
            get {
                return ResourceManager.GetString("ScheduleaTime", resourceCulture);
            }
        }
        
        internal static string BreakfastTitle {
            get {
                return ResourceManager.GetString("BreakfastTitle", resourceCulture);
            }
        }
        
        internal static string ScheduleBreakfast {
            get {
                return ResourceManager.GetString("ScheduleBreakfast", resourceCulture);
            }
        }
        
        internal static string RemoveItem {
            get {
                return ResourceManager.GetString("RemoveItem", resourceCulture);
            }
        }
        
        internal static string CancelOrderTitle {
            get {
                return ResourceManager.GetString("CancelOrderTitle", resourceCulture);
            }
        }
        
        internal static string CancelOrderMessage {
            get {
                return ResourceManager.GetString("CancelOrderMessage", resourceCulture);
            }
        }
        
        internal static string CancelOrder {
            get {
                return ResourceManager.GetString("CancelOrder", resourceCulture);
            }
        }
        
        internal static string KeepOrder {
            get {
                return ResourceManager.GetString("KeepOrder", resourceCulture);
            }
        }
        
        internal static string DeleteItemAlertTitle {
            get {
                return ResourceManager.GetString("DeleteItemAlertTitle", resourceCulture);
            }
        }
        
        internal static string DeleteItemAlertMessage {
            get {
                return ResourceManager.GetString("DeleteItemAlertMessage", resourceCulture);
            }
        }
        
        internal static string DeleteItemButtonTitle {
            get {
                return ResourceManager.GetString("DeleteItemButtonTitle", resourceCulture);
            }
        }
        
        internal static string Help {
            get {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }
        
        internal static string CancelPlacedOrderTitle {
            get {
                return ResourceManager.GetString("CancelPlacedOrderTitle", resourceCulture);
            }
        }
        
        internal static string CancelPlacedOrderMessage {
            get {
                return ResourceManager.GetString("CancelPlacedOrderMessage", resourceCulture);
            }
        }
        
        internal static string CancelPlacedOrderButton {
            get {
                return ResourceManager.GetString("CancelPlacedOrderButton", resourceCulture);
            }
        }
        
        internal static string KeepPlacedOrderButton {
            get {
                return ResourceManager.GetString("KeepPlacedOrderButton", resourceCulture);
            }
        }
        
        internal static string CancelOrderSuccessMessage {
            get {
                return ResourceManager.GetString("CancelOrderSuccessMessage", resourceCulture);
            }
        }
        
        internal static string SaveFavoriteOverlyMessageFirstPart {
            get {
                return ResourceManager.GetString("SaveFavoriteOverlyMessageFirstPart", resourceCulture);
            }
        }
        
        internal static string SaveFavoriteOverlyMessageSecondPart {
            get {
                return ResourceManager.GetString("SaveFavoriteOverlyMessageSecondPart", resourceCulture);
            }
        }
        
        internal static string OrderPlaced {
            get {
                return ResourceManager.GetString("OrderPlaced", resourceCulture);
            }
        }
        
        internal static string PreparingYourOrder {
            get {
                return ResourceManager.GetString("PreparingYourOrder", resourceCulture);
            }
        }
        
        internal static string SaveFavoriteLargeOrderTitle {
            get {
                return ResourceManager.GetString("SaveFavoriteLargeOrderTitle", resourceCulture);
            }
        }
        
        internal static string SaveFavoriteLargeOrderMessage {
            get {
                return ResourceManager.GetString("SaveFavoriteLargeOrderMessage", resourceCulture);
            }
        }
        
        internal static string SaveFavoriteManageFavoriteButton {
            get {
                return ResourceManager.GetString("SaveFavoriteManageFavoriteButton", resourceCulture);
            }
        }
        
        internal static string WatchMobileOrderingTutorial {
            get {
                return ResourceManager.GetString("WatchMobileOrderingTutorial", resourceCulture);
            }
        }
        
        internal static string BrowseFaq {
            get {
                return ResourceManager.GetString("BrowseFaq", resourceCulture);
            }
        }
        
        internal static string CallRestaurant {
            get {
                return ResourceManager.GetString("CallRestaurant", resourceCulture);
            }
        }
        
        internal static string ContactCustomerServices {
            get {
                return ResourceManager.GetString("ContactCustomerServices", resourceCulture);
            }
        }
        
        internal static string RateTransactionExperienceTitle {
            get {
                return ResourceManager.GetString("RateTransactionExperienceTitle", resourceCulture);
            }
        }
        
        internal static string EnterYourCommentsHere {
            get {
                return ResourceManager.GetString("EnterYourCommentsHere", resourceCulture);
            }
        }
        
        internal static string ThanksForYourFeedback {
            get {
                return ResourceManager.GetString("ThanksForYourFeedback", resourceCulture);
            }
        }
        
        internal static string OrderDetails {
            get {
                return ResourceManager.GetString("OrderDetails", resourceCulture);
            }
        }
        
        internal static string Receipt {
            get {
                return ResourceManager.GetString("Receipt", resourceCulture);
            }
        }
        
        internal static string EditOrderAlertTitle {
            get {
                return ResourceManager.GetString("EditOrderAlertTitle", resourceCulture);
            }
        }
        
        internal static string EditOrderAlertMessage {
            get {
                return ResourceManager.GetString("EditOrderAlertMessage", resourceCulture);
            }
        }
        
        internal static string EditOrder {
            get {
                return ResourceManager.GetString("EditOrder", resourceCulture);
            }
        }
        
        internal static string ConfirmNPay {
            get {
                return ResourceManager.GetString("ConfirmNPay", resourceCulture);
            }
        }
        
        internal static string AddPaymentType {
            get {
                return ResourceManager.GetString("AddPaymentType", resourceCulture);
            }
        }
        
        internal static string Expiring {
            get {
                return ResourceManager.GetString("Expiring", resourceCulture);
            }
        }
        
        internal static string Expired {
            get {
                return ResourceManager.GetString("Expired", resourceCulture);
            }
        }
        
        internal static string AddFavoriteConfirmation {
            get {
                return ResourceManager.GetString("AddFavoriteConfirmation", resourceCulture);
            }
        }
        
        internal static string FavoriteConfirmationCancel {
            get {
                return ResourceManager.GetString("FavoriteConfirmationCancel", resourceCulture);
            }
        }
        
        internal static string DoNotAskForFavorite {
            get {
                return ResourceManager.GetString("DoNotAskForFavorite", resourceCulture);
            }
        }
        
        internal static string SaveFavoriteOrder {
            get {
                return ResourceManager.GetString("SaveFavoriteOrder", resourceCulture);
            }
        }
        
        internal static string SaveFavoriteOrderDescription {
            get {
                return ResourceManager.GetString("SaveFavoriteOrderDescription", resourceCulture);
            }
        }
        
        internal static string CancelOrderStatus {
            get {
                return ResourceManager.GetString("CancelOrderStatus", resourceCulture);
            }
        }
        
        internal static string CancelOrderStatusDescription {
            get {
                return ResourceManager.GetString("CancelOrderStatusDescription", resourceCulture);
            }
        }
        
        internal static string EditOrderStatus {
            get {
                return ResourceManager.GetString("EditOrderStatus", resourceCulture);
            }
        }
        
        internal static string EditOrderStatusDescription {
            get {
                return ResourceManager.GetString("EditOrderStatusDescription", resourceCulture);
            }
        }
        
        internal static string EditFavoriteOrderConfirmationTitle {
            get {
                return ResourceManager.GetString("EditFavoriteOrderConfirmationTitle", resourceCulture);
            }
        }
        
        internal static string EditFavoriteOrderConfirmationSubTitle {
            get {
                return ResourceManager.GetString("EditFavoriteOrderConfirmationSubTitle", resourceCulture);
            }
        }
        
        internal static string EditItemsOnly {
            get {
                return ResourceManager.GetString("EditItemsOnly", resourceCulture);
            }
        }
        
        internal static string EnterANewName {
            get {
                return ResourceManager.GetString("EnterANewName", resourceCulture);
            }
        }
        
        internal static string RenameAndContinue {
            get {
                return ResourceManager.GetString("RenameAndContinue", resourceCulture);
            }
        }
        
        internal static string FavoriteOrderConfirmationMessage {
            get {
                return ResourceManager.GetString("FavoriteOrderConfirmationMessage", resourceCulture);
            }
        }
        
        internal static string StoreCurrentlyClosedMessage {
            get {
                return ResourceManager.GetString("StoreCurrentlyClosedMessage", resourceCulture);
            }
        }
        
        internal static string StoreCurrentlyClosedInfo {
            get {
                return ResourceManager.GetString("StoreCurrentlyClosedInfo", resourceCulture);
            }
        }
        
        internal static string ScheduleOrderHeading {
            get {
                return ResourceManager.GetString("ScheduleOrderHeading", resourceCulture);
            }
        }
        
        internal static string UpdateText {
            get {
                return ResourceManager.GetString("UpdateText", resourceCulture);
            }
        }
        
        internal static string CheckoutButton {
            get {
                return ResourceManager.GetString("CheckoutButton", resourceCulture);
            }
        }
        
        internal static string PricesDisclaimerOrderText {
            get {
                return ResourceManager.GetString("PricesDisclaimerOrderText", resourceCulture);
            }
        }
        
        internal static string UpdateOrderText {
            get {
                return ResourceManager.GetString("UpdateOrderText", resourceCulture);
            }
        }

        internal static string PlaceOrderText {
            get {
                return ResourceManager.GetString("PlaceOrderText", resourceCulture);
            }
        }

        internal static string SlideToOrderText {
            get {
                return ResourceManager.GetString("SlideToOrderText", resourceCulture);
            }
        }
        
        internal static string SlideToUpdateText {
            get {
                return ResourceManager.GetString("SlideToUpdateText", resourceCulture);
            }
        }
        
        internal static string Juice {
            get {
                return ResourceManager.GetString("Juice", resourceCulture);
            }
        }
        
        internal static string DiscardChangesConfirmation {
            get {
                return ResourceManager.GetString("DiscardChangesConfirmation", resourceCulture);
            }
        }
        
        internal static string DiscardTitle {
            get {
                return ResourceManager.GetString("DiscardTitle", resourceCulture);
            }
        }
        
        internal static string AnotherOrderInProgressHeading {
            get {
                return ResourceManager.GetString("AnotherOrderInProgressHeading", resourceCulture);
            }
        }
        
        internal static string AnotherOrderInProgressMessage {
            get {
                return ResourceManager.GetString("AnotherOrderInProgressMessage", resourceCulture);
            }
        }
        
        internal static string InsufficientBalanceInWalletMessage {
            get {
                return ResourceManager.GetString("InsufficientBalanceInWalletMessage", resourceCulture);
            }
        }
        
        internal static string RemoveAndContinueButton {
            get {
                return ResourceManager.GetString("RemoveAndContinueButton", resourceCulture);
            }
        }
        
        internal static string RewardAlreadyRedeemedHeading {
            get {
                return ResourceManager.GetString("RewardAlreadyRedeemedHeading", resourceCulture);
            }
        }
        
        internal static string RewardAlreadyRedeemedMessage {
            get {
                return ResourceManager.GetString("RewardAlreadyRedeemedMessage", resourceCulture);
            }
        }
        
        internal static string StoreIsClosedAtPickupTimeHeader {
            get {
                return ResourceManager.GetString("StoreIsClosedAtPickupTimeHeader", resourceCulture);
            }
        }
        
        internal static string StoreIsClosedAtPickupTimeMessage {
            get {
                return ResourceManager.GetString("StoreIsClosedAtPickupTimeMessage", resourceCulture);
            }
        }
        
        internal static string ChooseNewPickupTimeMessage {
            get {
                return ResourceManager.GetString("ChooseNewPickupTimeMessage", resourceCulture);
            }
        }
        
        internal static string ScheduleNewTimeButton {
            get {
                return ResourceManager.GetString("ScheduleNewTimeButton", resourceCulture);
            }
        }
        
        internal static string ChooseNewLocationButton {
            get {
                return ResourceManager.GetString("ChooseNewLocationButton", resourceCulture);
            }
        }
        
        internal static string EarliestPickupTimeMovedHeader {
            get {
                return ResourceManager.GetString("EarliestPickupTimeMovedHeader", resourceCulture);
            }
        }
        
        internal static string EarliestPickupTimeMovedMessage {
            get {
                return ResourceManager.GetString("EarliestPickupTimeMovedMessage", resourceCulture);
            }
        }
        
        internal static string DidYouHaveProblemMessage {
            get {
                return ResourceManager.GetString("DidYouHaveProblemMessage", resourceCulture);
            }
        }
        
        internal static string DidYouHaveProblemiOSMessage {
            get {
                return ResourceManager.GetString("DidYouHaveProblemiOSMessage", resourceCulture);
            }
        }
        
        internal static string ContactUsMessage {
            get {
                return ResourceManager.GetString("ContactUsMessage", resourceCulture);
            }
        }
        
        internal static string RatingFeedbackMessage {
            get {
                return ResourceManager.GetString("RatingFeedbackMessage", resourceCulture);
            }
        }
        
        internal static string RatingFeedbackiOSMessage {
            get {
                return ResourceManager.GetString("RatingFeedbackiOSMessage", resourceCulture);
            }
        }
        
        internal static string ShareYourFeedbackMessage {
            get {
                return ResourceManager.GetString("ShareYourFeedbackMessage", resourceCulture);
            }
        }
        
        internal static string FavoriteUpdateMessage {
            get {
                return ResourceManager.GetString("FavoriteUpdateMessage", resourceCulture);
            }
        }
        
        internal static string FavoriteNameUpdateMessage {
            get {
                return ResourceManager.GetString("FavoriteNameUpdateMessage", resourceCulture);
            }
        }
        
        internal static string FavoriteDeleteMessage {
            get {
                return ResourceManager.GetString("FavoriteDeleteMessage", resourceCulture);
            }
        }
        
        internal static string ViewItNowMessage {
            get {
                return ResourceManager.GetString("ViewItNowMessage", resourceCulture);
            }
        }
        
        internal static string RefreshFavoriteMessage {
            get {
                return ResourceManager.GetString("RefreshFavoriteMessage", resourceCulture);
            }
        }
        
        internal static string OrderHasBeenCancelledTitle {
            get {
                return ResourceManager.GetString("OrderHasBeenCancelledTitle", resourceCulture);
            }
        }
        
        internal static string OrderHasBeenCancelledMessage {
            get {
                return ResourceManager.GetString("OrderHasBeenCancelledMessage", resourceCulture);
            }
        }
        
        internal static string OrderCancelledStartNewOrderMessage {
            get {
                return ResourceManager.GetString("OrderCancelledStartNewOrderMessage", resourceCulture);
            }
        }
        
        internal static string EditYourOrderMessage {
            get {
                return ResourceManager.GetString("EditYourOrderMessage", resourceCulture);
            }
        }
        
        internal static string EditYourOrderDetailMessage {
            get {
                return ResourceManager.GetString("EditYourOrderDetailMessage", resourceCulture);
            }
        }
        
        internal static string StoreClosedTitle {
            get {
                return ResourceManager.GetString("StoreClosedTitle", resourceCulture);
            }
        }
        
        internal static string StoreClosedMessage {
            get {
                return ResourceManager.GetString("StoreClosedMessage", resourceCulture);
            }
        }
        
        internal static string RemoveRewardButton {
            get {
                return ResourceManager.GetString("RemoveRewardButton", resourceCulture);
            }
        }
        
        internal static string EnterValidFavoriteName {
            get {
                return ResourceManager.GetString("EnterValidFavoriteName", resourceCulture);
            }
        }
        
        internal static string EnterFavoriteName {
            get {
                return ResourceManager.GetString("EnterFavoriteName", resourceCulture);
            }
        }
        
        internal static string MyOrder {
            get {
                return ResourceManager.GetString("MyOrder", resourceCulture);
            }
        }
        
        internal static string IsNotAvailable {
            get {
                return ResourceManager.GetString("IsNotAvailable", resourceCulture);
            }
        }

        internal static string AreNotAvailable {
            get {
                return ResourceManager.GetString("AreNotAvailable", resourceCulture);
            }
        }
        
        internal static string ViewCurrentOrder {
            get {
                return ResourceManager.GetString("ViewCurrentOrder", resourceCulture);
            }
        }
        
        internal static string ExistingOrderTitle {
            get {
                return ResourceManager.GetString("ExistingOrderTitle", resourceCulture);
            }
        }
        
        internal static string ExistingOrderMessage {
            get {
                return ResourceManager.GetString("ExistingOrderMessage", resourceCulture);
            }
        }
        
        internal static string UnableToSavePaymentMethodHeading {
            get {
                return ResourceManager.GetString("UnableToSavePaymentMethodHeading", resourceCulture);
            }
        }
        
        internal static string UnableToSavePaymentMethodMessage {
            get {
                return ResourceManager.GetString("UnableToSavePaymentMethodMessage", resourceCulture);
            }
        }
        
        internal static string ExceededGiftCardLoadLimitBody {
            get {
                return ResourceManager.GetString("ExceededGiftCardLoadLimitBody", resourceCulture);
            }
        }
        
        internal static string ExceededGiftCardLoadLimitTitle {
            get {
                return ResourceManager.GetString("ExceededGiftCardLoadLimitTitle", resourceCulture);
            }
        }
        
        internal static string Proceed {
            get {
                return ResourceManager.GetString("Proceed", resourceCulture);
            }
        }
        
        internal static string ErrorProcessingPaymentHeading {
            get {
                return ResourceManager.GetString("ErrorProcessingPaymentHeading", resourceCulture);
            }
        }
        
        internal static string ErrorProcessingPaymentMessage {
            get {
                return ResourceManager.GetString("ErrorProcessingPaymentMessage", resourceCulture);
            }
        }
        
        internal static string CardDeclinedHeading {
            get {
                return ResourceManager.GetString("CardDeclinedHeading", resourceCulture);
            }
        }
        
        internal static string CardDeclinedMessage {
            get {
                return ResourceManager.GetString("CardDeclinedMessage", resourceCulture);
            }
        }

        internal static string SchedulePickuptitle {
            get {
                return ResourceManager.GetString("SchedulePickuptitle", resourceCulture);
            }
        }
    }
}
