namespace OBDATEC.Mobile.CX.Maui.Resources {
    
    internal partial class AppStrings {
        
        internal static string OrderExpiredText {
            get {
                return ResourceManager.GetString("OrderExpiredText", resourceCulture);
            }
        }
        
        internal static string PreviousOrderText {
            get {
                return ResourceManager.GetString("PreviousOrderText", resourceCulture);
            }
        }
        
        internal static string ShareText {
            get {
                return ResourceManager.GetString("ShareText", resourceCulture);
            }
        }
        
        internal static string SelectLocationTitle {
            get {
                return ResourceManager.GetString("SelectLocationTitle", resourceCulture);
            }
        }
        
        internal static string OrderLocationTitle {
            get {
                return ResourceManager.GetString("OrderLocationTitle", resourceCulture);
            }
        }
        
        internal static string AddressNotFoundText {
            get {
                return ResourceManager.GetString("AddressNotFoundText", resourceCulture);
            }
        }
        
        internal static string CheckTryAgainText {
            get {
                return ResourceManager.GetString("CheckTryAgainText", resourceCulture);
            }
        }
        
        internal static string CheckAddressText {
            get {
                return ResourceManager.GetString("CheckAddressText", resourceCulture);
            }
        }
        
        internal static string AddToMyOrderButtonText {
            get {
                return ResourceManager.GetString("AddToMyOrderButtonText", resourceCulture);
            }
        }
        
        internal static string UpdatedLimitedOfferNotAvailableTitle {
            get {
                return ResourceManager.GetString("UpdatedLimitedOfferNotAvailableTitle", resourceCulture);
            }
        }
        
        internal static string EditFavoriteOrderTitle {
            get {
                return ResourceManager.GetString("EditFavoriteOrderTitle", resourceCulture);
            }
        }
        
        internal static string Visit5Times {
            get {
                return ResourceManager.GetString("Visit5Times", resourceCulture);
            }
        }
        
        internal static string OfficialRulesTitle {
            get {
                return ResourceManager.GetString("OfficialRulesTitle", resourceCulture);
            }
        }
        
        internal static string ChooseRewardsTitle {
            get {
                return ResourceManager.GetString("ChooseRewardsTitle", resourceCulture);
            }
        }
        
        internal static string ChooseProblemCategoryText {
            get {
                return ResourceManager.GetString("ChooseProblemCategoryText", resourceCulture);
            }
        }
        
        internal static string WasThisAnOnlineOrderQuestion {
            get {
                return ResourceManager.GetString("WasThisAnOnlineOrderQuestion", resourceCulture);
            }
        }
        
        internal static string OrderedOnline {
            get {
                return ResourceManager.GetString("OrderedOnline", resourceCulture);
            }
        }
        
        internal static string NotCurrentlyBeingCooked {
            get {
                return ResourceManager.GetString("NotCurrentlyBeingCooked", resourceCulture);
            }
        }
        
        internal static string RewardsAvailableTitle {
            get {
                return ResourceManager.GetString("RewardsAvailableTitle", resourceCulture);
            }
        }
        
        internal static string BreakfastAvailableBetween {
            get {
                return ResourceManager.GetString("BreakfastAvailableBetween", resourceCulture);
            }
        }
        
        internal static string ScanToRedeemAndEarnRewards {
            get {
                return ResourceManager.GetString("ScanToRedeemAndEarnRewards", resourceCulture);
            }
        }
        
        internal static string BarcodePaymentInfoTxt {
            get {
                return ResourceManager.GetString("BarcodePaymentInfoTxt", resourceCulture);
            }
        }
        
        internal static string LearnHowToRedeemRewards {
            get {
                return ResourceManager.GetString("LearnHowToRedeemRewards", resourceCulture);
            }
        }
        
        internal static string CurrentBalance {
            get {
                return ResourceManager.GetString("CurrentBalance", resourceCulture);
            }
        }
        
        internal static string ExpiresTxt {
            get {
                return ResourceManager.GetString("ExpiresTxt", resourceCulture);
            }
        }
        
        internal static string YouEarnedARewardTxt {
            get {
                return ResourceManager.GetString("YouEarnedARewardTxt", resourceCulture);
            }
        }
        
        internal static string LoadTxt {
            get {
                return ResourceManager.GetString("LoadTxt", resourceCulture);
            }
        }
        
        internal static string NextTitle {
            get {
                return ResourceManager.GetString("NextTitle", resourceCulture);
            }
        }
        
        internal static string ATTTitle {
            get {
                return ResourceManager.GetString("ATTTitle", resourceCulture);
            }
        }
        
        internal static string ATTMessage {
            get {
                return ResourceManager.GetString("ATTMessage", resourceCulture);
            }
        }
        
        internal static string OrderForPickup {
            get {
                return ResourceManager.GetString("OrderForPickup", resourceCulture);
            }
        }
        
        internal static string OrderForDelivery {
            get {
                return ResourceManager.GetString("OrderForDelivery", resourceCulture);
            }
        }
        
        internal static string AddYourDeliveryAddressTitle {
            get {
                return ResourceManager.GetString("AddYourDeliveryAddressTitle", resourceCulture);
            }
        }
        
        internal static string ScanBarcodeAtRestaurant {
            get {
                return ResourceManager.GetString("ScanBarcodeAtRestaurant", resourceCulture);
            }
        }
        
        internal static string RedeemOnlineForPickup {
            get {
                return ResourceManager.GetString("RedeemOnlineForPickup", resourceCulture);
            }
        }
        
        internal static string RedeemOnlineForDelivery {
            get {
                return ResourceManager.GetString("RedeemOnlineForDelivery", resourceCulture);
            }
        }
        
        internal static string ChangeDeliveryAddress {
            get {
                return ResourceManager.GetString("ChangeDeliveryAddress", resourceCulture);
            }
        }
        
        internal static string ChangeLocationForPickup {
            get {
                return ResourceManager.GetString("ChangeLocationForPickup", resourceCulture);
            }
        }
        
        internal static string SelectPickupDeliveryTitle {
            get {
                return ResourceManager.GetString("SelectPickupDeliveryTitle", resourceCulture);
            }
        }
        
        internal static string FundsReceivedPartOne {
            get {
                return ResourceManager.GetString("FundsReceivedPartOne", resourceCulture);
            }
        }
        
        internal static string FundsReceivedPartTwo {
            get {
                return ResourceManager.GetString("FundsReceivedPartTwo", resourceCulture);
            }
        }
        
        internal static string ContactUsVersion {
            get {
                return ResourceManager.GetString("ContactUsVersion", resourceCulture);
            }
        }
        
        internal static string DeliveryLimitExceededAlertTitle {
            get {
                return ResourceManager.GetString("DeliveryLimitExceededAlertTitle", resourceCulture);
            }
        }
        
        internal static string DeliveryLimitExceededAlertMessage {
            get {
                return ResourceManager.GetString("DeliveryLimitExceededAlertMessage", resourceCulture);
            }
        }
        
        internal static string ChangeToPickup {
            get {
                return ResourceManager.GetString("ChangeToPickup", resourceCulture);
            }
        }
        
        internal static string ThankYouExclamation {
            get {
                return ResourceManager.GetString("ThankYouExclamation", resourceCulture);
            }
        }
        
        internal static string CheckInAtRegister {
            get {
                return ResourceManager.GetString("CheckInAtRegister", resourceCulture);
            }
        }
        
        internal static string RateYourExperience {
            get {
                return ResourceManager.GetString("RateYourExperience", resourceCulture);
            }
        }
        
        internal static string WedLoveToKnowMoreMsg {
            get {
                return ResourceManager.GetString("WedLoveToKnowMoreMsg", resourceCulture);
            }
        }
        
        internal static string SubmitOrderFeedbackMsg {
            get {
                return ResourceManager.GetString("SubmitOrderFeedbackMsg", resourceCulture);
            }
        }
        
        internal static string SubmitOrderFeedbackReviewPrompt {
            get {
                return ResourceManager.GetString("SubmitOrderFeedbackReviewPrompt", resourceCulture);
            }
        }
        
        internal static string RateYourOnlineExperience {
            get {
                return ResourceManager.GetString("RateYourOnlineExperience", resourceCulture);
            }
        }
        
        internal static string RateButton {
            get {
                return ResourceManager.GetString("RateButton", resourceCulture);
            }
        }
        
        internal static string CreateOblenoAccount {
            get {
                return ResourceManager.GetString("CreateOblenoAccount", resourceCulture);
            }
        }
        
        internal static string PasswordRules {
            get {
                return ResourceManager.GetString("PasswordRules", resourceCulture);
            }
        }
        
        internal static string CustomerCareThankYouForFeedback {
            get {
                return ResourceManager.GetString("CustomerCareThankYouForFeedback", resourceCulture);
            }
        }
        
        internal static string NearByTitle {
            get {
                return ResourceManager.GetString("NearByTitle", resourceCulture);
            }
        }
        
        internal static string NearByMessage {
            get {
                return ResourceManager.GetString("NearByMessage", resourceCulture);
            }
        }
        
        internal static string NearByButtonTitle {
            get {
                return ResourceManager.GetString("NearByButtonTitle", resourceCulture);
            }
        }
        
        internal static string RemoveOffer {
            get {
                return ResourceManager.GetString("RemoveOffer", resourceCulture);
            }
        }
        
        internal static string RemoveReward {
            get {
                return ResourceManager.GetString("RemoveReward", resourceCulture);
            }
        }
        
        internal static string AddressAndContact {
            get {
                return ResourceManager.GetString("AddressAndContact", resourceCulture);
            }
        }
        
        internal static string AddressLineOne {
            get {
                return ResourceManager.GetString("AddressLineOne", resourceCulture);
            }
        }
        
        internal static string AddressLineTwo {
            get {
                return ResourceManager.GetString("AddressLineTwo", resourceCulture);
            }
        }
        
        internal static string CityText {
            get {
                return ResourceManager.GetString("CityText", resourceCulture);
            }
        }
        
        internal static string StateText {
            get {
                return ResourceManager.GetString("StateText", resourceCulture);
            }
        }
        
        internal static string ZipCodeText {
            get {
                return ResourceManager.GetString("ZipCodeText", resourceCulture);
            }
        }
        
        internal static string PhoneNumberText {
            get {
                return ResourceManager.GetString("PhoneNumberText", resourceCulture);
            }
        }
        
        internal static string DeliveryInstructionsPrompt {
            get {
                return ResourceManager.GetString("DeliveryInstructionsPrompt", resourceCulture);
            }
        }
        
        internal static string AdditionalDeliveryInstructionsPrompt {
            get {
                return ResourceManager.GetString("AdditionalDeliveryInstructionsPrompt", resourceCulture);
            }
        }
        
        internal static string DeliveryInstructionsPlaceholderText {
            get {
                return ResourceManager.GetString("DeliveryInstructionsPlaceholderText", resourceCulture);
            }
        }
        
        internal static string SaveThisAddress {
            get {
                return ResourceManager.GetString("SaveThisAddress", resourceCulture);
            }
        }
        
        internal static string AddressNameText {
            get {
                return ResourceManager.GetString("AddressNameText", resourceCulture);
            }
        }
        
        internal static string SaveChanges {
            get {
                return ResourceManager.GetString("SaveChanges", resourceCulture);
            }
        }
        
        internal static string UseAddress {
            get {
                return ResourceManager.GetString("UseAddress", resourceCulture);
            }
        }
        
        internal static string AddressValidationMessage {
            get {
                return ResourceManager.GetString("AddressValidationMessage", resourceCulture);
            }
        }
        
        internal static string CityValidationMessage {
            get {
                return ResourceManager.GetString("CityValidationMessage", resourceCulture);
            }
        }
        
        internal static string ZipCodeValidationMessage {
            get {
                return ResourceManager.GetString("ZipCodeValidationMessage", resourceCulture);
            }
        }
        
        internal static string PhoneNumberValidationMessage {
            get {
                return ResourceManager.GetString("PhoneNumberValidationMessage", resourceCulture);
            }
        }
        
        internal static string ContactText {
            get {
                return ResourceManager.GetString("ContactText", resourceCulture);
            }
        }
        
        internal static string UseDifferentAddress {
            get {
                return ResourceManager.GetString("UseDifferentAddress", resourceCulture);
            }
        }
        
        internal static string CheckInWithoutNumber {
            get {
                return ResourceManager.GetString("CheckInWithoutNumber", resourceCulture);
            }
        }
        
        internal static string EnterVehicleDescription {
            get {
                return ResourceManager.GetString("EnterVehicleDescription", resourceCulture);
            }
        }
        
        internal static string HintText {
            get {
                return ResourceManager.GetString("HintText", resourceCulture);
            }
        }
        
        internal static string CheckInWithoutANumber {
            get {
                return ResourceManager.GetString("CheckInWithoutANumber", resourceCulture);
            }
        }
        
        internal static string TypeOfVehicle {
            get {
                return ResourceManager.GetString("TypeOfVehicle", resourceCulture);
            }
        }
        
        internal static string ColorOfVehicle {
            get {
                return ResourceManager.GetString("ColorOfVehicle", resourceCulture);
            }
        }
        
        internal static string SelectColorText {
            get {
                return ResourceManager.GetString("SelectColorText", resourceCulture);
            }
        }
        
        internal static string SelectTypeText {
            get {
                return ResourceManager.GetString("SelectTypeText", resourceCulture);
            }
        }
        
        internal static string SetYourDeliveryAddress {
            get {
                return ResourceManager.GetString("SetYourDeliveryAddress", resourceCulture);
            }
        }
        
        internal static string UseADifferentAddressTitle {
            get {
                return ResourceManager.GetString("UseADifferentAddressTitle", resourceCulture);
            }
        }
        
        internal static string ConfirmYourSavedAddress {
            get {
                return ResourceManager.GetString("ConfirmYourSavedAddress", resourceCulture);
            }
        }
        
        internal static string SelectYourDeliveryAddress {
            get {
                return ResourceManager.GetString("SelectYourDeliveryAddress", resourceCulture);
            }
        }
        
        internal static string EditYourDeliveryAddress {
            get {
                return ResourceManager.GetString("EditYourDeliveryAddress", resourceCulture);
            }
        }
        
        internal static string DeleteDeliveryAddressTitle {
            get {
                return ResourceManager.GetString("DeleteDeliveryAddressTitle", resourceCulture);
            }
        }
        
        internal static string ManageDeliveryAddressesSignupAlertMsg {
            get {
                return ResourceManager.GetString("ManageDeliveryAddressesSignupAlertMsg", resourceCulture);
            }
        }
        
        internal static string ChooseEnableLocation {
            get {
                return ResourceManager.GetString("ChooseEnableLocation", resourceCulture);
            }
        }
        
        internal static string SignOutButton {
            get {
                return ResourceManager.GetString("SignOutButton", resourceCulture);
            }
        }
        
        internal static string DeliveryInstructionsValidationMsg {
            get {
                return ResourceManager.GetString("DeliveryInstructionsValidationMsg", resourceCulture);
            }
        }
        
        internal static string DeleteAccountSettingsHeader {
            get {
                return ResourceManager.GetString("DeleteAccountSettingsHeader", resourceCulture);
            }
        }
        
        internal static string AccountDeletionViewTitle {
            get {
                return ResourceManager.GetString("AccountDeletionViewTitle", resourceCulture);
            }
        }
        
        internal static string PostAccountDeletionViewTitle {
            get {
                return ResourceManager.GetString("PostAccountDeletionViewTitle", resourceCulture);
            }
        }
        
        internal static string DeleteAccountDialogButtonText {
            get {
                return ResourceManager.GetString("DeleteAccountDialogButtonText", resourceCulture);
            }
        }
        
        internal static string DeleteAccountDialogTitle {
            get {
                return ResourceManager.GetString("DeleteAccountDialogTitle", resourceCulture);
            }
        }
        
        internal static string DeleteAccountDialogSubtext {
            get {
                return ResourceManager.GetString("DeleteAccountDialogSubtext", resourceCulture);
            }
        }
        
        internal static string DeleteAccountDialogPlaceholderText {
            get {
                return ResourceManager.GetString("DeleteAccountDialogPlaceholderText", resourceCulture);
            }
        }
        
        internal static string AccountBalanceViewTitle {
            get {
                return ResourceManager.GetString("AccountBalanceViewTitle", resourceCulture);
            }
        }
        
        internal static string AccountBalanceViewMessage {
            get {
                return ResourceManager.GetString("AccountBalanceViewMessage", resourceCulture);
            }
        }
        
        internal static string CalorieDisclaimer {
            get {
                return ResourceManager.GetString("CalorieDisclaimer", resourceCulture);
            }
        }
        
        internal static string OperatingPartnerTitle {
            get {
                return ResourceManager.GetString("OperatingPartnerTitle", resourceCulture);
            }
        }
        
        internal static string SignInToAccessSettingsMessage {
            get {
                return ResourceManager.GetString("SignInToAccessSettingsMessage", resourceCulture);
            }
        }
        
        internal static string USNumberCode {
            get {
                return ResourceManager.GetString("USNumberCode", resourceCulture);
            }
        }
        
        internal static string MenuCategorySubtext {
            get {
                return ResourceManager.GetString("MenuCategorySubtext", resourceCulture);
            }
        }
        
        internal static string FavoriteOrderItemSubtext {
            get {
                return ResourceManager.GetString("FavoriteOrderItemSubtext", resourceCulture);
            }
        }
        
        internal static string RewardMenuCategorySubtext {
            get {
                return ResourceManager.GetString("RewardMenuCategorySubtext", resourceCulture);
            }
        }
        
        internal static string ViewRewardsTitleText {
            get {
                return ResourceManager.GetString("ViewRewardsTitleText", resourceCulture);
            }
        }
        
        internal static string ViewCurrentOffersTitleText {
            get {
                return ResourceManager.GetString("ViewCurrentOffersTitleText", resourceCulture);
            }
        }
        
        internal static string ViewYourFavoriteOrdersTitleText {
            get {
                return ResourceManager.GetString("ViewYourFavoriteOrdersTitleText", resourceCulture);
            }
        }
        
        internal static string LoadFundsAccountText {
            get {
                return ResourceManager.GetString("LoadFundsAccountText", resourceCulture);
            }
        }
        
        internal static string ViewRewardsOffersText {
            get {
                return ResourceManager.GetString("ViewRewardsOffersText", resourceCulture);
            }
        }
        
        internal static string AddToGooglePay {
            get {
                return ResourceManager.GetString("AddToGooglePay", resourceCulture);
            }
        }
        
        internal static string AddToAppleWallet {
            get {
                return ResourceManager.GetString("AddToAppleWallet", resourceCulture);
            }
        }
        
        internal static string ScanBarcodeTitle {
            get {
                return ResourceManager.GetString("ScanBarcodeTitle", resourceCulture);
            }
        }
        
        internal static string ReloadText {
            get {
                return ResourceManager.GetString("ReloadText", resourceCulture);
            }
        }
        
        internal static string YourFavoriteOrdersTitleText {
            get {
                return ResourceManager.GetString("YourFavoriteOrdersTitleText", resourceCulture);
            }
        }
        
        internal static string OnlyOneRewardPerOrderMsg {
            get {
                return ResourceManager.GetString("OnlyOneRewardPerOrderMsg", resourceCulture);
            }
        }
        
        internal static string OnlyOneOfferPerOrderMsg {
            get {
                return ResourceManager.GetString("OnlyOneOfferPerOrderMsg", resourceCulture);
            }
        }
        
        internal static string OnlyOneOfferOrRewardPerOrderMsg {
            get {
                return ResourceManager.GetString("OnlyOneOfferOrRewardPerOrderMsg", resourceCulture);
            }
        }
        
        internal static string PaymentMethodExpirationDateErrorMsg {
            get {
                return ResourceManager.GetString("PaymentMethodExpirationDateErrorMsg", resourceCulture);
            }
        }
        
        internal static string PaymentMethodZipCodeErrorMsg {
            get {
                return ResourceManager.GetString("PaymentMethodZipCodeErrorMsg", resourceCulture);
            }
        }
        
        internal static string UnlinkPopIDTitle {
            get {
                return ResourceManager.GetString("UnlinkPopIDTitle", resourceCulture);
            }
        }
        
        internal static string UnlinkPopIDMessage {
            get {
                return ResourceManager.GetString("UnlinkPopIDMessage", resourceCulture);
            }
        }
        
        internal static string UnlinkPopIDYesTitle {
            get {
                return ResourceManager.GetString("UnlinkPopIDYesTitle", resourceCulture);
            }
        }
        
        internal static string UnlinkPopIDNoTitle {
            get {
                return ResourceManager.GetString("UnlinkPopIDNoTitle", resourceCulture);
            }
        }
        
        internal static string CheckInforDineInText {
            get {
                return ResourceManager.GetString("CheckInforDineInText", resourceCulture);
            }
        }
        
        internal static string FindThisLabelText {
            get {
                return ResourceManager.GetString("FindThisLabelText", resourceCulture);
            }
        }
        
        internal static string SelectTheLetterText {
            get {
                return ResourceManager.GetString("SelectTheLetterText", resourceCulture);
            }
        }
        
        internal static string DontNeedTableText {
            get {
                return ResourceManager.GetString("DontNeedTableText", resourceCulture);
            }
        }
        
        internal static string NoPickupMethodAvailable {
            get {
                return ResourceManager.GetString("NoPickupMethodAvailable", resourceCulture);
            }
        }
        
        internal static string PickupMethodCannotChanged {
            get {
                return ResourceManager.GetString("PickupMethodCannotChanged", resourceCulture);
            }
        }
        
        internal static string PointsTutorialTextOne {
            get {
                return ResourceManager.GetString("PointsTutorialTextOne", resourceCulture);
            }
        }
        
        internal static string PointsTutorialTextTwo {
            get {
                return ResourceManager.GetString("PointsTutorialTextTwo", resourceCulture);
            }
        }
        
        internal static string PointsTutorialTextThree {
            get {
                return ResourceManager.GetString("PointsTutorialTextThree", resourceCulture);
            }
        }
        
        internal static string PointsTutorialTextFour {
            get {
                return ResourceManager.GetString("PointsTutorialTextFour", resourceCulture);
            }
        }
        
        internal static string PointsTutorialTextFive {
            get {
                return ResourceManager.GetString("PointsTutorialTextFive", resourceCulture);
            }
        }
        
        internal static string EarnFreeFoodRewardsText {
            get {
                return ResourceManager.GetString("EarnFreeFoodRewardsText", resourceCulture);
            }
        }
        
        internal static string CreateAccountText {
            get {
                return ResourceManager.GetString("CreateAccountText", resourceCulture);
            }
        }
        
        internal static string UnlockPoints {
            get {
                return ResourceManager.GetString("UnlockPoints", resourceCulture);
            }
        }
        
        internal static string WhatCanIEarnHeading {
            get {
                return ResourceManager.GetString("WhatCanIEarnHeading", resourceCulture);
            }
        }
        
        internal static string RewardsHowItWorks {
            get {
                return ResourceManager.GetString("RewardsHowItWorks", resourceCulture);
            }
        }
        
        internal static string ViewRewardFAQs {
            get {
                return ResourceManager.GetString("ViewRewardFAQs", resourceCulture);
            }
        }
        
        internal static string MyRewards {
            get {
                return ResourceManager.GetString("MyRewards", resourceCulture);
            }
        }
        
        internal static string AvailablePoints {
            get {
                return ResourceManager.GetString("AvailablePoints", resourceCulture);
            }
        }
        
        internal static string AllRewards {
            get {
                return ResourceManager.GetString("AllRewards", resourceCulture);
            }
        }
        
        internal static string AddPointsFromReceipt {
            get {
                return ResourceManager.GetString("AddPointsFromReceipt", resourceCulture);
            }
        }
        
        internal static string EarnPointsFromVisit {
            get {
                return ResourceManager.GetString("EarnPointsFromVisit", resourceCulture);
            }
        }
        
        internal static string ThanksForSubmittingYourDetailsPoints {
            get {
                return ResourceManager.GetString("ThanksForSubmittingYourDetailsPoints", resourceCulture);
            }
        }
        
        internal static string MyRewardsWantToEarnRewardsText {
            get {
                return ResourceManager.GetString("MyRewardsWantToEarnRewardsText", resourceCulture);
            }
        }
        
        internal static string MyRewardsInstructionText {
            get {
                return ResourceManager.GetString("MyRewardsInstructionText", resourceCulture);
            }
        }
        
        internal static string MyRewardsFeaturedItemsHeaderText {
            get {
                return ResourceManager.GetString("MyRewardsFeaturedItemsHeaderText", resourceCulture);
            }
        }
        
        internal static string MyRewardsHowDoesItWorkDisclosureBtn {
            get {
                return ResourceManager.GetString("MyRewardsHowDoesItWorkDisclosureBtn", resourceCulture);
            }
        }
        
        internal static string MyRewardsViewRewardsCTAButton {
            get {
                return ResourceManager.GetString("MyRewardsViewRewardsCTAButton", resourceCulture);
            }
        }
        
        internal static string RewardsTabViewPointsBannerText {
            get {
                return ResourceManager.GetString("RewardsTabViewPointsBannerText", resourceCulture);
            }
        }
        
        internal static string SendOnlineGiftCardTitle {
            get {
                return ResourceManager.GetString("SendOnlineGiftCardTitle", resourceCulture);
            }
        }
        
        internal static string OnlineGiftCardSentTitle {
            get {
                return ResourceManager.GetString("OnlineGiftCardSentTitle", resourceCulture);
            }
        }
        
        internal static string NowTitle {
            get {
                return ResourceManager.GetString("NowTitle", resourceCulture);
            }
        }
        
        internal static string FutureTitle {
            get {
                return ResourceManager.GetString("FutureTitle", resourceCulture);
            }
        }
        
        internal static string FutureDescription {
            get {
                return ResourceManager.GetString("FutureDescription", resourceCulture);
            }
        }
        
        internal static string CheckGiftCardBalanceTitle {
            get {
                return ResourceManager.GetString("CheckGiftCardBalanceTitle", resourceCulture);
            }
        }
        
        internal static string GiftCardTransferExceedsLimitTitle {
            get {
                return ResourceManager.GetString("GiftCardTransferExceedsLimitTitle", resourceCulture);
            }
        }
        
        internal static string GiftCardTransferExceedsLimitMsg {
            get {
                return ResourceManager.GetString("GiftCardTransferExceedsLimitMsg", resourceCulture);
            }
        }
        
        internal static string GiftCardTransferExceedsLimitCTA {
            get {
                return ResourceManager.GetString("GiftCardTransferExceedsLimitCTA", resourceCulture);
            }
        }
        
        internal static string GiftCardTransferAlertCTA {
            get {
                return ResourceManager.GetString("GiftCardTransferAlertCTA", resourceCulture);
            }
        }
        
        internal static string GiftCardTransferAlertTitle {
            get {
                return ResourceManager.GetString("GiftCardTransferAlertTitle", resourceCulture);
            }
        }
        
        internal static string CheckGiftCardBalanceHeaderText {
            get {
                return ResourceManager.GetString("CheckGiftCardBalanceHeaderText", resourceCulture);
            }
        }
        
        internal static string CheckGiftCardBalanceTransactionsHeaderText {
            get {
                return ResourceManager.GetString("CheckGiftCardBalanceTransactionsHeaderText", resourceCulture);
            }
        }
        
        internal static string CheckGiftCardBalanceTransferBtnPrompt {
            get {
                return ResourceManager.GetString("CheckGiftCardBalanceTransferBtnPrompt", resourceCulture);
            }
        }
        
        internal static string CheckGiftCardBalanceQrSectionHeader {
            get {
                return ResourceManager.GetString("CheckGiftCardBalanceQrSectionHeader", resourceCulture);
            }
        }
        
        internal static string CheckGiftCardBalanceCustomerCarePrompt {
            get {
                return ResourceManager.GetString("CheckGiftCardBalanceCustomerCarePrompt", resourceCulture);
            }
        }
        
        internal static string VirtualGiftCardNowPostMessage {
            get {
                return ResourceManager.GetString("VirtualGiftCardNowPostMessage", resourceCulture);
            }
        }
        
        internal static string VirtualGiftCardSchedulePostMessage {
            get {
                return ResourceManager.GetString("VirtualGiftCardSchedulePostMessage", resourceCulture);
            }
        }
        
        internal static string SendOnlineGiftCardSignupAlertMsg {
            get {
                return ResourceManager.GetString("SendOnlineGiftCardSignupAlertMsg", resourceCulture);
            }
        }
        
        internal static string NoMessageLabel {
            get {
                return ResourceManager.GetString("NoMessageLabel", resourceCulture);
            }
        }
        
        internal static string GiftCardBalanceTransferSuccessMsg {
            get {
                return ResourceManager.GetString("GiftCardBalanceTransferSuccessMsg", resourceCulture);
            }
        }
        
        internal static string GiftCardTransferSignInPromptMsg {
            get {
                return ResourceManager.GetString("GiftCardTransferSignInPromptMsg", resourceCulture);
            }
        }
        
        internal static string GiftCardBalanceOrderTransactionText {
            get {
                return ResourceManager.GetString("GiftCardBalanceOrderTransactionText", resourceCulture);
            }
        }
        
        internal static string GiftCardBalanceInStorePurchaseTransactionText {
            get {
                return ResourceManager.GetString("GiftCardBalanceInStorePurchaseTransactionText", resourceCulture);
            }
        }
        
        internal static string GiftCardBalanceTransferTransactionText {
            get {
                return ResourceManager.GetString("GiftCardBalanceTransferTransactionText", resourceCulture);
            }
        }
        
        internal static string GiftCardBalanceRefundTransactionText {
            get {
                return ResourceManager.GetString("GiftCardBalanceRefundTransactionText", resourceCulture);
            }
        }
        
        internal static string Sesame {
            get {
                return ResourceManager.GetString("Sesame", resourceCulture);
            }
        }
        
        internal static string RecipientEmailAndConfirmRecipientEmailErrorMessage {
            get {
                return ResourceManager.GetString("RecipientEmailAndConfirmRecipientEmailErrorMessage", resourceCulture);
            }
        }
        
        internal static string OrderForText {
            get {
                return ResourceManager.GetString("OrderForText", resourceCulture);
            }
        }
        
        internal static string PointsAvailable {
            get {
                return ResourceManager.GetString("PointsAvailable", resourceCulture);
            }
        }
        
        internal static string RedeemPointMenuItem {
            get {
                return ResourceManager.GetString("RedeemPointMenuItem", resourceCulture);
            }
        }
        
        internal static string MyRewardsRecentlyRedeemedCategoryTitle {
            get {
                return ResourceManager.GetString("MyRewardsRecentlyRedeemedCategoryTitle", resourceCulture);
            }
        }
        
        internal static string YouHavePoints {
            get {
                return ResourceManager.GetString("YouHavePoints", resourceCulture);
            }
        }
        
        internal static string OrderOnlineScanEarnPoints {
            get {
                return ResourceManager.GetString("OrderOnlineScanEarnPoints", resourceCulture);
            }
        }
        
        internal static string YouEnoughPointsForReward {
            get {
                return ResourceManager.GetString("YouEnoughPointsForReward", resourceCulture);
            }
        }
        
        internal static string AllRewardsUnlocked {
            get {
                return ResourceManager.GetString("AllRewardsUnlocked", resourceCulture);
            }
        }
        
        internal static string MyRewardsStartOrderingCTAText {
            get {
                return ResourceManager.GetString("MyRewardsStartOrderingCTAText", resourceCulture);
            }
        }
        
        internal static string MyRewardsRedeemRewardsCTAText {
            get {
                return ResourceManager.GetString("MyRewardsRedeemRewardsCTAText", resourceCulture);
            }
        }
        
        internal static string RefundPointsMyRewardsItemLabel {
            get {
                return ResourceManager.GetString("RefundPointsMyRewardsItemLabel", resourceCulture);
            }
        }
        
        internal static string RefundPointsConfirmationTitle {
            get {
                return ResourceManager.GetString("RefundPointsConfirmationTitle", resourceCulture);
            }
        }
        
        internal static string RefundPointsConfirmationMessage {
            get {
                return ResourceManager.GetString("RefundPointsConfirmationMessage", resourceCulture);
            }
        }
        
        internal static string RefundPointsSuccessOverlayMessage {
            get {
                return ResourceManager.GetString("RefundPointsSuccessOverlayMessage", resourceCulture);
            }
        }
        
        internal static string RedeemPointsLabel {
            get {
                return ResourceManager.GetString("RedeemPointsLabel", resourceCulture);
            }
        }
        
        internal static string RewardPointsAlreadyRedeemedAlertPrompt {
            get {
                return ResourceManager.GetString("RewardPointsAlreadyRedeemedAlertPrompt", resourceCulture);
            }
        }
        
        internal static string PleaseCheckSelectedTimeText {
            get {
                return ResourceManager.GetString("PleaseCheckSelectedTimeText", resourceCulture);
            }
        }
        
        internal static string YouMayCheckLatterText {
            get {
                return ResourceManager.GetString("YouMayCheckLatterText", resourceCulture);
            }
        }
    }
}
