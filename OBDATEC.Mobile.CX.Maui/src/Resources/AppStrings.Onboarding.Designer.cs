namespace OBDATEC.Mobile.CX.Maui.Resources {
    internal partial class AppStrings {
        
        internal static string OrderOnlinePickupText {
            get {
                return ResourceManager.GetString("OrderOnlinePickupText", resourceCulture);
            }
        }
        
        internal static string OrderOnlineDeliveryText {
            get {
                return ResourceManager.GetString("OrderOnlineDeliveryText", resourceCulture);
            }
        }
        
        internal static string PointsTutorialPopupEarnPoints {
            get {
                return ResourceManager.GetString("PointsTutorialPopupEarnPoints", resourceCulture);
            }
        }
        
        internal static string PointsTutorialPopupRedeemPoints {
            get {
                return ResourceManager.GetString("PointsTutorialPopupRedeemPoints", resourceCulture);
            }
        }
        
        internal static string PointsTutorialPopupRedeemRewardsOnline {
            get {
                return ResourceManager.GetString("PointsTutorialPopupRedeemRewardsOnline", resourceCulture);
            }
        }
        
        internal static string RewardsTabViewAvailableBannerText {
            get {
                return ResourceManager.GetString("RewardsTabViewAvailableBannerText", resourceCulture);
            }
        }
        
        internal static string AddCouponintoAccount {
            get {
                return ResourceManager.GetString("AddCouponintoAccount", resourceCulture);
            }
        }
        
        internal static string YourCouponHasBeenAdded {
            get {
                return ResourceManager.GetString("YourCouponHasBeenAdded", resourceCulture);
            }
        }
        
        internal static string ScanCouponTitle {
            get {
                return ResourceManager.GetString("ScanCouponTitle", resourceCulture);
            }
        }
        
        internal static string RemoveUnavailableItemPrompt {
            get {
                return ResourceManager.GetString("RemoveUnavailableItemPrompt", resourceCulture);
            }
        }
        
        internal static string RemoveUnavailableItemsPromptPlural {
            get {
                return ResourceManager.GetString("RemoveUnavailableItemsPromptPlural", resourceCulture);
            }
        }
        
        internal static string UnavailableItemsInlineMsgSingular {
            get {
                return ResourceManager.GetString("UnavailableItemsInlineMsgSingular", resourceCulture);
            }
        }
        
        internal static string UnavailableItemsInlineMsgPlural {
            get {
                return ResourceManager.GetString("UnavailableItemsInlineMsgPlural", resourceCulture);
            }
        }
        
        internal static string MultipleUnavailableItemsDialogTitle {
            get {
                return ResourceManager.GetString("MultipleUnavailableItemsDialogTitle", resourceCulture);
            }
        }
        
        internal static string FoodLockerPickedUpCustomerCareBtnHeader {
            get {
                return ResourceManager.GetString("FoodLockerPickedUpCustomerCareBtnHeader", resourceCulture);
            }
        }
        
        internal static string ChangePickupTimeLabelOrderStatusCTA {
            get {
                return ResourceManager.GetString("ChangePickupTimeLabelOrderStatusCTA", resourceCulture);
            }
        }
        
        internal static string TooManyVisitsDialogTitle {
            get {
                return ResourceManager.GetString("TooManyVisitsDialogTitle", resourceCulture);
            }
        }
        
        internal static string TooManyVisitsDialogMessage {
            get {
                return ResourceManager.GetString("TooManyVisitsDialogMessage", resourceCulture);
            }
        }
        
        internal static string ScanCouponSignupAlertMsg {
            get {
                return ResourceManager.GetString("ScanCouponSignupAlertMsg", resourceCulture);
            }
        }
        
        internal static string MyRewardsItemIconText {
            get {
                return ResourceManager.GetString("MyRewardsItemIconText", resourceCulture);
            }
        }
        
        internal static string BarcodeScreenTooltipPrompt {
            get {
                return ResourceManager.GetString("BarcodeScreenTooltipPrompt", resourceCulture);
            }
        }
        
        internal static string AllRewardsTooltipPrompt {
            get {
                return ResourceManager.GetString("AllRewardsTooltipPrompt", resourceCulture);
            }
        }
        
        internal static string MyRewardsTooltipPrompt {
            get {
                return ResourceManager.GetString("MyRewardsTooltipPrompt", resourceCulture);
            }
        }
        
        internal static string DigitalDriveThruAndFoodLockerFinalPrompt {
            get {
                return ResourceManager.GetString("DigitalDriveThruAndFoodLockerFinalPrompt", resourceCulture);
            }
        }
        
        internal static string DigitalOrderPickedUpHeaderText {
            get {
                return ResourceManager.GetString("DigitalOrderPickedUpHeaderText", resourceCulture);
            }
        }
        
        internal static string ContactInformationSmall {
            get {
                return ResourceManager.GetString("ContactInformationSmall", resourceCulture);
            }
        }
        
        internal static string ExclusiveRewardsCategoryTitleText {
            get {
                return ResourceManager.GetString("ExclusiveRewardsCategoryTitleText", resourceCulture);
            }
        }
        
        internal static string ExclusiveRetailDiscountCodeRedeemedViewTitle {
            get {
                return ResourceManager.GetString("ExclusiveRetailDiscountCodeRedeemedViewTitle", resourceCulture);
            }
        }
        
        internal static string RedeemRetailDiscountCodeConfirmationTitle {
            get {
                return ResourceManager.GetString("RedeemRetailDiscountCodeConfirmationTitle", resourceCulture);
            }
        }
        
        internal static string RedeemRetailDiscountCodeConfirmationMsg {
            get {
                return ResourceManager.GetString("RedeemRetailDiscountCodeConfirmationMsg", resourceCulture);
            }
        }
        
        internal static string RedeemRetailDiscountCodeConfirmationViewFirstPromptPartOne {
            get {
                return ResourceManager.GetString("RedeemRetailDiscountCodeConfirmationViewFirstPromptPartOne", resourceCulture);
            }
        }
        
        internal static string RedeemRetailDiscountCodeConfirmationViewFirstPromptPartTwo {
            get {
                return ResourceManager.GetString("RedeemRetailDiscountCodeConfirmationViewFirstPromptPartTwo", resourceCulture);
            }
        }
        
        internal static string RedeemRetailDiscountCodeConfirmationViewFirstPromptPartThree {
            get {
                return ResourceManager.GetString("RedeemRetailDiscountCodeConfirmationViewFirstPromptPartThree", resourceCulture);
            }
        }
        
        internal static string RedeemRetailDiscountCodeConfirmationViewSecondPrompt {
            get {
                return ResourceManager.GetString("RedeemRetailDiscountCodeConfirmationViewSecondPrompt", resourceCulture);
            }
        }
        
        internal static string RedeemRetailDiscountCodeConfirmationViewCustomerCarePrompt {
            get {
                return ResourceManager.GetString("RedeemRetailDiscountCodeConfirmationViewCustomerCarePrompt", resourceCulture);
            }
        }
        
        internal static string RedeemRetailDiscountCodeConfirmationViewFinalPrompt {
            get {
                return ResourceManager.GetString("RedeemRetailDiscountCodeConfirmationViewFinalPrompt", resourceCulture);
            }
        }
        
        internal static string ExclusiveRetailDiscountCodeSuccessOverlayMsg {
            get {
                return ResourceManager.GetString("ExclusiveRetailDiscountCodeSuccessOverlayMsg", resourceCulture);
            }
        }
        
        internal static string OrderPlacedThanks {
            get {
                return ResourceManager.GetString("OrderPlacedThanks", resourceCulture);
            }
        }
        
        internal static string OrderPlacedConfirmationSent {
            get {
                return ResourceManager.GetString("OrderPlacedConfirmationSent", resourceCulture);
            }
        }
        
        internal static string Questions {
            get {
                return ResourceManager.GetString("Questions", resourceCulture);
            }
        }
        
        internal static string GetYourFoodText {
            get {
                return ResourceManager.GetString("GetYourFoodText", resourceCulture);
            }
        }
        
        internal static string FasterText {
            get {
                return ResourceManager.GetString("FasterText", resourceCulture);
            }
        }
        
        internal static string WithTheAppText {
            get {
                return ResourceManager.GetString("WithTheAppText", resourceCulture);
            }
        }
        
        internal static string EnableLocationText {
            get {
                return ResourceManager.GetString("EnableLocationText", resourceCulture);
            }
        }
        
        internal static string BeTheFirstText {
            get {
                return ResourceManager.GetString("BeTheFirstText", resourceCulture);
            }
        }
        
        internal static string ToKnowText {
            get {
                return ResourceManager.GetString("ToKnowText", resourceCulture);
            }
        }
        
        internal static string PushNotificationPrimerDescription {
            get {
                return ResourceManager.GetString("PushNotificationPrimerDescription", resourceCulture);
            }
        }
        
        internal static string EnablePushNotificationText {
            get {
                return ResourceManager.GetString("EnablePushNotificationText", resourceCulture);
            }
        }
        
        internal static string GetTheBestInAppText {
            get {
                return ResourceManager.GetString("GetTheBestInAppText", resourceCulture);
            }
        }
        
        internal static string ExperienceText {
            get {
                return ResourceManager.GetString("ExperienceText", resourceCulture);
            }
        }
        
        internal static string AppTrackingPrimerDescription {
            get {
                return ResourceManager.GetString("AppTrackingPrimerDescription", resourceCulture);
            }
        }
        
        internal static string EnableTrackingText {
            get {
                return ResourceManager.GetString("EnableTrackingText", resourceCulture);
            }
        }
        
        internal static string StartEarningForText {
            get {
                return ResourceManager.GetString("StartEarningForText", resourceCulture);
            }
        }
        
        internal static string FreeFoodText {
            get {
                return ResourceManager.GetString("FreeFoodText", resourceCulture);
            }
        }
        
        internal static string LoginInOrSignUpNowText {
            get {
                return ResourceManager.GetString("LoginInOrSignUpNowText", resourceCulture);
            }
        }
        
        internal static string SignInText {
            get {
                return ResourceManager.GetString("SignInText", resourceCulture);
            }
        }
        
        internal static string PasswordRequirementsText {
            get {
                return ResourceManager.GetString("PasswordRequirementsText", resourceCulture);
            }
        }
        
        internal static string ConfirmPasswordText {
            get {
                return ResourceManager.GetString("ConfirmPasswordText", resourceCulture);
            }
        }
        
        internal static string EnterFirstNameText {
            get {
                return ResourceManager.GetString("EnterFirstNameText", resourceCulture);
            }
        }
        
        internal static string EnterLastNameText {
            get {
                return ResourceManager.GetString("EnterLastNameText", resourceCulture);
            }
        }
        
        internal static string EnterZipCodeText {
            get {
                return ResourceManager.GetString("EnterZipCodeText", resourceCulture);
            }
        }
        
        internal static string PasswordConfirmPasswordText {
            get {
                return ResourceManager.GetString("PasswordConfirmPasswordText", resourceCulture);
            }
        }
        
        internal static string EnableBiometricTitleTextAndroid {
            get {
                return ResourceManager.GetString("EnableBiometricTitleTextAndroid", resourceCulture);
            }
        }
        
        internal static string EnableBiometricMessageTextAndroid {
            get {
                return ResourceManager.GetString("EnableBiometricMessageTextAndroid", resourceCulture);
            }
        }
        
        internal static string EnableBiometricTitleTextiOS {
            get {
                return ResourceManager.GetString("EnableBiometricTitleTextiOS", resourceCulture);
            }
        }
        
        internal static string EnableBiometricMessageTextiOS {
            get {
                return ResourceManager.GetString("EnableBiometricMessageTextiOS", resourceCulture);
            }
        }
        
        internal static string SignUpAlmostCompleteText {
            get {
                return ResourceManager.GetString("SignUpAlmostCompleteText", resourceCulture);
            }
        }
        
        internal static string PaymentRewardsServeText {
            get {
                return ResourceManager.GetString("PaymentRewardsServeText", resourceCulture);
            }
        }
        
        internal static string CompleteSignUpText {
            get {
                return ResourceManager.GetString("CompleteSignUpText", resourceCulture);
            }
        }
        
        internal static string WhatsNewText {
            get {
                return ResourceManager.GetString("WhatsNewText", resourceCulture);
            }
        }
        
        internal static string RecentsText {
            get {
                return ResourceManager.GetString("RecentsText", resourceCulture);
            }
        }
        
        internal static string FavoritesText {
            get {
                return ResourceManager.GetString("FavoritesText", resourceCulture);
            }
        }
        
        internal static string ReadyToEarnRewardsLabelText {
            get {
                return ResourceManager.GetString("ReadyToEarnRewardsLabelText", resourceCulture);
            }
        }
        
        internal static string SigninOrSignupLabelText {
            get {
                return ResourceManager.GetString("SigninOrSignupLabelText", resourceCulture);
            }
        }
        
        internal static string NearestObleno {
            get {
                return ResourceManager.GetString("NearestObleno", resourceCulture);
            }
        }
        
        internal static string ViewAllLocations {
            get {
                return ResourceManager.GetString("ViewAllLocations", resourceCulture);
            }
        }
        
        internal static string ViewBenefits {
            get {
                return ResourceManager.GetString("ViewBenefits", resourceCulture);
            }
        }
        
        internal static string EarnWhileYouEat {
            get {
                return ResourceManager.GetString("EarnWhileYouEat", resourceCulture);
            }
        }
        
        internal static string SignUpOrLoginEarnPoints {
            get {
                return ResourceManager.GetString("SignUpOrLoginEarnPoints", resourceCulture);
            }
        }
        
        internal static string YouHave {
            get {
                return ResourceManager.GetString("YouHave", resourceCulture);
            }
        }
        
        internal static string ToSpend {
            get {
                return ResourceManager.GetString("ToSpend", resourceCulture);
            }
        }
        
        internal static string MorningUserGreeting {
            get {
                return ResourceManager.GetString("MorningUserGreeting", resourceCulture);
            }
        }
        
        internal static string ViewOffersAndRewards {
            get {
                return ResourceManager.GetString("ViewOffersAndRewards", resourceCulture);
            }
        }
        
        internal static string OrderReceivedText {
            get {
                return ResourceManager.GetString("OrderReceivedText", resourceCulture);
            }
        }
        
        internal static string PickUpInProgressText {
            get {
                return ResourceManager.GetString("PickUpInProgressText", resourceCulture);
            }
        }
        
        internal static string OutForDeliveryText {
            get {
                return ResourceManager.GetString("OutForDeliveryText", resourceCulture);
            }
        }
        
        internal static string OrderDeliveredText {
            get {
                return ResourceManager.GetString("OrderDeliveredText", resourceCulture);
            }
        }
        
        internal static string LocationSearchBarTitleText {
            get {
                return ResourceManager.GetString("LocationSearchBarTitleText", resourceCulture);
            }
        }
        
        internal static string LocationsNearbyTabTitle {
            get {
                return ResourceManager.GetString("LocationsNearbyTabTitle", resourceCulture);
            }
        }
        
        internal static string RemoveThisFavoriteText {
            get {
                return ResourceManager.GetString("RemoveThisFavoriteText", resourceCulture);
            }
        }
        
        internal static string RemovingThisOrderText {
            get {
                return ResourceManager.GetString("RemovingThisOrderText", resourceCulture);
            }
        }
        
        internal static string RemoveFavoriteText {
            get {
                return ResourceManager.GetString("RemoveFavoriteText", resourceCulture);
            }
        }
        
        internal static string NameYourOrderText {
            get {
                return ResourceManager.GetString("NameYourOrderText", resourceCulture);
            }
        }
        
        internal static string SaveToFavoritesText {
            get {
                return ResourceManager.GetString("SaveToFavoritesText", resourceCulture);
            }
        }
        
        internal static string SaveYourOrderForText {
            get {
                return ResourceManager.GetString("SaveYourOrderForText", resourceCulture);
            }
        }
        
        internal static string LocationOrderViewNoFavoritesMsgTitle {
            get {
                return ResourceManager.GetString("LocationOrderViewNoFavoritesMsgTitle", resourceCulture);
            }
        }
        
        internal static string LocationOrderViewNoFavoritesMsgDescription {
            get {
                return ResourceManager.GetString("LocationOrderViewNoFavoritesMsgDescription", resourceCulture);
            }
        }
        
        internal static string LocationOrderViewNoRecentsMsgTitle {
            get {
                return ResourceManager.GetString("LocationOrderViewNoRecentsMsgTitle", resourceCulture);
            }
        }
        
        internal static string LocationOrderViewNoRecentsMsgDescription {
            get {
                return ResourceManager.GetString("LocationOrderViewNoRecentsMsgDescription", resourceCulture);
            }
        }
        
        internal static string ForgotPasswordText {
            get {
                return ResourceManager.GetString("ForgotPasswordText", resourceCulture);
            }
        }
        
        internal static string EnterEmailBelowText {
            get {
                return ResourceManager.GetString("EnterEmailBelowText", resourceCulture);
            }
        }
        
        internal static string SendEmailText {
            get {
                return ResourceManager.GetString("SendEmailText", resourceCulture);
            }
        }
        
        internal static string EmailSuccessfullyResentText {
            get {
                return ResourceManager.GetString("EmailSuccessfullyResentText", resourceCulture);
            }
        }
        
        internal static string ResentTempPasswordText {
            get {
                return ResourceManager.GetString("ResentTempPasswordText", resourceCulture);
            }
        }
        
        internal static string ResetPasswordBackBusinessText {
            get {
                return ResourceManager.GetString("ResetPasswordBackBusinessText", resourceCulture);
            }
        }
        
        internal static string RewardsEarnFreePointsText {
            get {
                return ResourceManager.GetString("RewardsEarnFreePointsText", resourceCulture);
            }
        }
        
        internal static string RewardsLoadMoneyText {
            get {
                return ResourceManager.GetString("RewardsLoadMoneyText", resourceCulture);
            }
        }
        
        internal static string RewardsAddPastVisitText {
            get {
                return ResourceManager.GetString("RewardsAddPastVisitText", resourceCulture);
            }
        }
        
        internal static string RewardsAddCouponText {
            get {
                return ResourceManager.GetString("RewardsAddCouponText", resourceCulture);
            }
        }
        
        internal static string RewardsScanToEarnText {
            get {
                return ResourceManager.GetString("RewardsScanToEarnText", resourceCulture);
            }
        }
        
        internal static string RewardsWalletBalanceText {
            get {
                return ResourceManager.GetString("RewardsWalletBalanceText", resourceCulture);
            }
        }
        
        internal static string EnterAddress {
            get {
                return ResourceManager.GetString("EnterAddress", resourceCulture);
            }
        }
        
        internal static string LocationsRecentTabTitle {
            get {
                return ResourceManager.GetString("LocationsRecentTabTitle", resourceCulture);
            }
        }
        
        internal static string EditDeliveryDetails {
            get {
                return ResourceManager.GetString("EditDeliveryDetails", resourceCulture);
            }
        }
        
        internal static string DirectionsTitleText {
            get {
                return ResourceManager.GetString("DirectionsTitleText", resourceCulture);
            }
        }
        
        internal static string OrderNowButtonText {
            get {
                return ResourceManager.GetString("OrderNowButtonText", resourceCulture);
            }
        }
        
        internal static string YouHaveNoFavorites {
            get {
                return ResourceManager.GetString("YouHaveNoFavorites", resourceCulture);
            }
        }
        
        internal static string DontForgetSaveLocations {
            get {
                return ResourceManager.GetString("DontForgetSaveLocations", resourceCulture);
            }
        }
        
        internal static string AddVisitFogotToScanText {
            get {
                return ResourceManager.GetString("AddVisitFogotToScanText", resourceCulture);
            }
        }
        
        internal static string AddVisitEarnPointsText {
            get {
                return ResourceManager.GetString("AddVisitEarnPointsText", resourceCulture);
            }
        }
        
        internal static string AddVisitWhereToFindText {
            get {
                return ResourceManager.GetString("AddVisitWhereToFindText", resourceCulture);
            }
        }
        
        internal static string AddVisitYourLocationText {
            get {
                return ResourceManager.GetString("AddVisitYourLocationText", resourceCulture);
            }
        }
        
        internal static string AddVisitThanksForSubmitting {
            get {
                return ResourceManager.GetString("AddVisitThanksForSubmitting", resourceCulture);
            }
        }
        
        internal static string AddVisitDetailsOfVisitText {
            get {
                return ResourceManager.GetString("AddVisitDetailsOfVisitText", resourceCulture);
            }
        }
        
        internal static string AddVisitIfThereIsIssueText {
            get {
                return ResourceManager.GetString("AddVisitIfThereIsIssueText", resourceCulture);
            }
        }
        
        internal static string AddVisitAlreadyAddedVisitText {
            get {
                return ResourceManager.GetString("AddVisitAlreadyAddedVisitText", resourceCulture);
            }
        }
        
        internal static string AddVisitOnly1VisitText {
            get {
                return ResourceManager.GetString("AddVisitOnly1VisitText", resourceCulture);
            }
        }
        
        internal static string AddVisitContactCCText {
            get {
                return ResourceManager.GetString("AddVisitContactCCText", resourceCulture);
            }
        }
        
        internal static string AddVisitIfYouHaveAnyText {
            get {
                return ResourceManager.GetString("AddVisitIfYouHaveAnyText", resourceCulture);
            }
        }
        
        internal static string EmptyCartSubTitle {
            get {
                return ResourceManager.GetString("EmptyCartSubTitle", resourceCulture);
            }
        }
        
        internal static string EmptyCartTitle {
            get {
                return ResourceManager.GetString("EmptyCartTitle", resourceCulture);
            }
        }
        
        internal static string StartMyOrderText {
            get {
                return ResourceManager.GetString("StartMyOrderText", resourceCulture);
            }
        }
        
        internal static string AccountInfo {
            get {
                return ResourceManager.GetString("AccountInfo", resourceCulture);
            }
        }
        
        internal static string ChangePassword {
            get {
                return ResourceManager.GetString("ChangePassword", resourceCulture);
            }
        }
        
        internal static string ConnectToFacebook {
            get {
                return ResourceManager.GetString("ConnectToFacebook", resourceCulture);
            }
        }
        
        internal static string EditProfile {
            get {
                return ResourceManager.GetString("EditProfile", resourceCulture);
            }
        }
        
        internal static string ManageDeliveryAddresses {
            get {
                return ResourceManager.GetString("ManageDeliveryAddresses", resourceCulture);
            }
        }
        
        internal static string ManagePaymentMethods {
            get {
                return ResourceManager.GetString("ManagePaymentMethods", resourceCulture);
            }
        }
        
        internal static string Permissions {
            get {
                return ResourceManager.GetString("Permissions", resourceCulture);
            }
        }
        
        internal static string PopIDSignIn {
            get {
                return ResourceManager.GetString("PopIDSignIn", resourceCulture);
            }
        }
        
        internal static string PrivacyPolicy {
            get {
                return ResourceManager.GetString("PrivacyPolicy", resourceCulture);
            }
        }
        
        internal static string YourPrivacyChoices {
            get {
                return ResourceManager.GetString("YourPrivacyChoices", resourceCulture);
            }
        }
        
        internal static string PushNotifications {
            get {
                return ResourceManager.GetString("PushNotifications", resourceCulture);
            }
        }
        
        internal static string Security {
            get {
                return ResourceManager.GetString("Security", resourceCulture);
            }
        }
        
        internal static string SubscribeToEmails {
            get {
                return ResourceManager.GetString("SubscribeToEmails", resourceCulture);
            }
        }
        
        internal static string TermsAndConditions {
            get {
                return ResourceManager.GetString("TermsAndConditions", resourceCulture);
            }
        }
        
        internal static string UserSettings {
            get {
                return ResourceManager.GetString("UserSettings", resourceCulture);
            }
        }
        
        internal static string SendGiftCard {
            get {
                return ResourceManager.GetString("SendGiftCard", resourceCulture);
            }
        }
        
        internal static string VisitOblenoDotcom {
            get {
                return ResourceManager.GetString("VisitOblenoDotcom", resourceCulture);
            }
        }
        
        internal static string VisitObvevia {
            get {
                return ResourceManager.GetString("VisitObvevia", resourceCulture);
            }
        }
        
        internal static string OblenoText {
            get {
                return ResourceManager.GetString("OblenoText", resourceCulture);
            }
        }
        
        internal static string FavoriteThisAddress {
            get {
                return ResourceManager.GetString("FavoriteThisAddress", resourceCulture);
            }
        }
        
        internal static string LocationFavorited {
            get {
                return ResourceManager.GetString("LocationFavorited", resourceCulture);
            }
        }
        
        internal static string DeliveryDetailsViewTitle {
            get {
                return ResourceManager.GetString("DeliveryDetailsViewTitle", resourceCulture);
            }
        }
        
        internal static string ConfirmAddressPopupTitle {
            get {
                return ResourceManager.GetString("ConfirmAddressPopupTitle", resourceCulture);
            }
        }
        
        internal static string UseThisAddress {
            get {
                return ResourceManager.GetString("UseThisAddress", resourceCulture);
            }
        }
        
        internal static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        
        internal static string OblenoMealOption {
            get {
                return ResourceManager.GetString("OblenoMealOption", resourceCulture);
            }
        }
        
        internal static string ALaCarteMealOption {
            get {
                return ResourceManager.GetString("ALaCarteMealOption", resourceCulture);
            }
        }
        
        internal static string SideText {
            get {
                return ResourceManager.GetString("SideText", resourceCulture);
            }
        }
        
        internal static string DrinkText {
            get {
                return ResourceManager.GetString("DrinkText", resourceCulture);
            }
        }
        
        internal static string CustomizeTitle {
            get {
                return ResourceManager.GetString("CustomizeTitle", resourceCulture);
            }
        }
        
        internal static string SelectSideTitle {
            get {
                return ResourceManager.GetString("SelectSideTitle", resourceCulture);
            }
        }
        
        internal static string SelectDrinkTitle {
            get {
                return ResourceManager.GetString("SelectDrinkTitle", resourceCulture);
            }
        }
        
        internal static string NoExtraChargeText {
            get {
                return ResourceManager.GetString("NoExtraChargeText", resourceCulture);
            }
        }
        
        internal static string ExtraTemplateText {
            get {
                return ResourceManager.GetString("ExtraTemplateText", resourceCulture);
            }
        }
        
        internal static string NoneText {
            get {
                return ResourceManager.GetString("NoneText", resourceCulture);
            }
        }
        
        internal static string SelectExtrasAndSaucesTitle {
            get {
                return ResourceManager.GetString("SelectExtrasAndSaucesTitle", resourceCulture);
            }
        }
        
        internal static string ExtrasAndSaucesText {
            get {
                return ResourceManager.GetString("ExtrasAndSaucesText", resourceCulture);
            }
        }
        
        internal static string YourItemIncludesText {
            get {
                return ResourceManager.GetString("YourItemIncludesText", resourceCulture);
            }
        }
        
        internal static string ItemText {
            get {
                return ResourceManager.GetString("ItemText", resourceCulture);
            }
        }
        
        internal static string KidsMealText {
            get {
                return ResourceManager.GetString("KidsMealText", resourceCulture);
            }
        }
        
        internal static string BelrovelText {
            get {
                return ResourceManager.GetString("BelrovelText", resourceCulture);
            }
        }
        
        internal static string ChooseSideAndDrinkText {
            get {
                return ResourceManager.GetString("ChooseSideAndDrinkText", resourceCulture);
            }
        }
        
        internal static string OurOriginalRecipeText {
            get {
                return ResourceManager.GetString("OurOriginalRecipeText", resourceCulture);
            }
        }
        
        internal static string HereWhatIncluded {
            get {
                return ResourceManager.GetString("HereWhatIncluded", resourceCulture);
            }
        }
        
        internal static string OrderTotalBannerTitle {
            get {
                return ResourceManager.GetString("OrderTotalBannerTitle", resourceCulture);
            }
        }
        
        internal static string FavoriteThisOrderBannerTitle {
            get {
                return ResourceManager.GetString("FavoriteThisOrderBannerTitle", resourceCulture);
            }
        }
        
        internal static string RedeemRewardOfferTitle {
            get {
                return ResourceManager.GetString("RedeemRewardOfferTitle", resourceCulture);
            }
        }
        
        internal static string AddMoreItems {
            get {
                return ResourceManager.GetString("AddMoreItems", resourceCulture);
            }
        }
        
        internal static string Upsize {
            get {
                return ResourceManager.GetString("Upsize", resourceCulture);
            }
        }
        
        internal static string CartItemIncludesTitle {
            get {
                return ResourceManager.GetString("CartItemIncludesTitle", resourceCulture);
            }
        }
        
        internal static string CartItemSidesDrinksTitle {
            get {
                return ResourceManager.GetString("CartItemSidesDrinksTitle", resourceCulture);
            }
        }
        
        internal static string ExpandDetails {
            get {
                return ResourceManager.GetString("ExpandDetails", resourceCulture);
            }
        }
        
        internal static string HideDetails {
            get {
                return ResourceManager.GetString("HideDetails", resourceCulture);
            }
        }
        
        internal static string PickupLocation {
            get {
                return ResourceManager.GetString("PickupLocation", resourceCulture);
            }
        }
        
        internal static string DeliveryAddress {
            get {
                return ResourceManager.GetString("DeliveryAddress", resourceCulture);
            }
        }
        
        internal static string ChangeLocations {
            get {
                return ResourceManager.GetString("ChangeLocations", resourceCulture);
            }
        }
        
        internal static string ScoreMorePointsTopHeaderText {
            get {
                return ResourceManager.GetString("ScoreMorePointsTopHeaderText", resourceCulture);
            }
        }
        
        internal static string ScoreMorePointsTopParaText {
            get {
                return ResourceManager.GetString("ScoreMorePointsTopParaText", resourceCulture);
            }
        }
        
        internal static string ReferAFriendEarnMoreText {
            get {
                return ResourceManager.GetString("ReferAFriendEarnMoreText", resourceCulture);
            }
        }
        
        internal static string ReferAFriendPromotionText {
            get {
                return ResourceManager.GetString("ReferAFriendPromotionText", resourceCulture);
            }
        }
        
        internal static string YourReferralCodeTitle {
            get {
                return ResourceManager.GetString("YourReferralCodeTitle", resourceCulture);
            }
        }
        
        internal static string ShareYourCode {
            get {
                return ResourceManager.GetString("ShareYourCode", resourceCulture);
            }
        }
        
        internal static string TrackYourReferralText {
            get {
                return ResourceManager.GetString("TrackYourReferralText", resourceCulture);
            }
        }
        
        internal static string KeepPassingFlavorForward {
            get {
                return ResourceManager.GetString("KeepPassingFlavorForward", resourceCulture);
            }
        }
        
        internal static string ReferAFriendPopupReferralCompleteTitle {
            get {
                return ResourceManager.GetString("ReferAFriendPopupReferralCompleteTitle", resourceCulture);
            }
        }
        
        internal static string ReferAFriendPopupReferrerIncentiveMsg {
            get {
                return ResourceManager.GetString("ReferAFriendPopupReferrerIncentiveMsg", resourceCulture);
            }
        }
        
        internal static string ReferAFriendShareMsgContent {
            get {
                return ResourceManager.GetString("ReferAFriendShareMsgContent", resourceCulture);
            }
        }
        
        internal static string CopyButton {
            get {
                return ResourceManager.GetString("CopyButton", resourceCulture);
            }
        }
        
        internal static string ReferAFriendScreenTitle {
            get {
                return ResourceManager.GetString("ReferAFriendScreenTitle", resourceCulture);
            }
        }
        
        internal static string InvalidReferralCodeErrorDialogTitle {
            get {
                return ResourceManager.GetString("InvalidReferralCodeErrorDialogTitle", resourceCulture);
            }
        }
        
        internal static string ReferralUserDeviceAlreadyExistsErrorDialogTitle {
            get {
                return ResourceManager.GetString("ReferralUserDeviceAlreadyExistsErrorDialogTitle", resourceCulture);
            }
        }
        
        internal static string ReferralUserDeviceAlreadyExistsErrorDialogMsg {
            get {
                return ResourceManager.GetString("ReferralUserDeviceAlreadyExistsErrorDialogMsg", resourceCulture);
            }
        }
        
        internal static string ReferralLimitReachedErrorMsg {
            get {
                return ResourceManager.GetString("ReferralLimitReachedErrorMsg", resourceCulture);
            }
        }
        
        internal static string ChangeYourPickupTime {
            get {
                return ResourceManager.GetString("ChangeYourPickupTime", resourceCulture);
            }
        }
        
        internal static string DineInOrderStatusWhenArriveText {
            get {
                return ResourceManager.GetString("DineInOrderStatusWhenArriveText", resourceCulture);
            }
        }
        
        internal static string DineInOrderPickUpTimeText {
            get {
                return ResourceManager.GetString("DineInOrderPickUpTimeText", resourceCulture);
            }
        }
        
        internal static string DigitalLaneSubTitlePreUserText {
            get {
                return ResourceManager.GetString("DigitalLaneSubTitlePreUserText", resourceCulture);
            }
        }
    }
}
