namespace OBDATEC.Mobile.CX.Maui.Resources {
    internal partial class AppStrings {

        internal static string DigitalLaneSubTitlePostUserText {
            get {
                return ResourceManager.GetString("DigitalLaneSubTitlePostUserText", resourceCulture);
            }
        }
        
        internal static string DigitalLaneSubTitlePreText {
            get {
                return ResourceManager.GetString("DigitalLaneSubTitlePreText", resourceCulture);
            }
        }
        
        internal static string CallMyDriver {
            get {
                return ResourceManager.GetString("CallMyDriver", resourceCulture);
            }
        }
        
        internal static string DriverNameHasArrived {
            get {
                return ResourceManager.GetString("DriverNameHasArrived", resourceCulture);
            }
        }
        
        internal static string EstimatedDeliveryTime {
            get {
                return ResourceManager.GetString("EstimatedDeliveryTime", resourceCulture);
            }
        }
        
        internal static string DeliveryAddressSubTitle {
            get {
                return ResourceManager.GetString("DeliveryAddressSubTitle", resourceCulture);
            }
        }
        
        internal static string WeWillBeOutSoonText {
            get {
                return ResourceManager.GetString("WeWillBeOutSoonText", resourceCulture);
            }
        }
        
        internal static string ParkAtCurbsideSpotText {
            get {
                return ResourceManager.GetString("ParkAtCurbsideSpotText", resourceCulture);
            }
        }
        
        internal static string FindTheLetterAtTheEndOfTheTableText {
            get {
                return ResourceManager.GetString("FindTheLetterAtTheEndOfTheTableText", resourceCulture);
            }
        }
        
        internal static string WeWillBringYourOrderToYourTableSoonText {
            get {
                return ResourceManager.GetString("WeWillBringYourOrderToYourTableSoonText", resourceCulture);
            }
        }
        
        internal static string SelectYourLetter {
            get {
                return ResourceManager.GetString("SelectYourLetter", resourceCulture);
            }
        }
        
        internal static string ChangeYourLetter {
            get {
                return ResourceManager.GetString("ChangeYourLetter", resourceCulture);
            }
        }
        
        internal static string EstimatedPickupTime {
            get {
                return ResourceManager.GetString("EstimatedPickupTime", resourceCulture);
            }
        }
        
        internal static string ScheduledPickupTime {
            get {
                return ResourceManager.GetString("ScheduledPickupTime", resourceCulture);
            }
        }
        
        internal static string PickupMethodTitle {
            get {
                return ResourceManager.GetString("PickupMethodTitle", resourceCulture);
            }
        }
        
        internal static string PickupTimeTitle {
            get {
                return ResourceManager.GetString("PickupTimeTitle", resourceCulture);
            }
        }
        
        internal static string PickupLocationTitle {
            get {
                return ResourceManager.GetString("PickupLocationTitle", resourceCulture);
            }
        }
        
        internal static string ContantInfoTitle {
            get {
                return ResourceManager.GetString("ContantInfoTitle", resourceCulture);
            }
        }
        
        internal static string PaymentMethodTitle {
            get {
                return ResourceManager.GetString("PaymentMethodTitle", resourceCulture);
            }
        }
        
        internal static string OrderSummaryTitle {
            get {
                return ResourceManager.GetString("OrderSummaryTitle", resourceCulture);
            }
        }
        
        internal static string EstimatedPickupTimeOrderStatusText {
            get {
                return ResourceManager.GetString("EstimatedPickupTimeOrderStatusText", resourceCulture);
            }
        }
        
        internal static string CheckInTitle {
            get {
                return ResourceManager.GetString("CheckInTitle", resourceCulture);
            }
        }
        
        internal static string SelectCurbsideNumber {
            get {
                return ResourceManager.GetString("SelectCurbsideNumber", resourceCulture);
            }
        }
        
        internal static string CheckInNoNumberButton {
            get {
                return ResourceManager.GetString("CheckInNoNumberButton", resourceCulture);
            }
        }
        
        internal static string ChangeNumberButton {
            get {
                return ResourceManager.GetString("ChangeNumberButton", resourceCulture);
            }
        }
        
        internal static string RememberTo {
            get {
                return ResourceManager.GetString("RememberTo", resourceCulture);
            }
        }
        
        internal static string KeepHazardsLights {
            get {
                return ResourceManager.GetString("KeepHazardsLights", resourceCulture);
            }
        }
        
        internal static string OnUntilOrderArrives {
            get {
                return ResourceManager.GetString("OnUntilOrderArrives", resourceCulture);
            }
        }
        
        internal static string INeedHelp {
            get {
                return ResourceManager.GetString("INeedHelp", resourceCulture);
            }
        }
        
        internal static string WerePreparingYourOrder {
            get {
                return ResourceManager.GetString("WerePreparingYourOrder", resourceCulture);
            }
        }
        
        internal static string WhenYouArrive {
            get {
                return ResourceManager.GetString("WhenYouArrive", resourceCulture);
            }
        }
        
        internal static string LaneIdentifierText {
            get {
                return ResourceManager.GetString("LaneIdentifierText", resourceCulture);
            }
        }
        
        internal static string YourFoodIsOnTheWay {
            get {
                return ResourceManager.GetString("YourFoodIsOnTheWay", resourceCulture);
            }
        }
        
        internal static string TeamMemberOrderShortly {
            get {
                return ResourceManager.GetString("TeamMemberOrderShortly", resourceCulture);
            }
        }
        
        internal static string HoldYourPhoneUpToBarcode {
            get {
                return ResourceManager.GetString("HoldYourPhoneUpToBarcode", resourceCulture);
            }
        }
        
        internal static string ScanningWillHappenAuto {
            get {
                return ResourceManager.GetString("ScanningWillHappenAuto", resourceCulture);
            }
        }
        
        internal static string MyPaymentMethodText {
            get {
                return ResourceManager.GetString("MyPaymentMethodText", resourceCulture);
            }
        }
        
        internal static string AddPaymentMethodText {
            get {
                return ResourceManager.GetString("AddPaymentMethodText", resourceCulture);
            }
        }
        
        internal static string GiftCardText {
            get {
                return ResourceManager.GetString("GiftCardText", resourceCulture);
            }
        }
        
        internal static string CCNameOnCardText {
            get {
                return ResourceManager.GetString("CCNameOnCardText", resourceCulture);
            }
        }
        
        internal static string CCNumberText {
            get {
                return ResourceManager.GetString("CCNumberText", resourceCulture);
            }
        }
        
        internal static string CCExpirationDateText {
            get {
                return ResourceManager.GetString("CCExpirationDateText", resourceCulture);
            }
        }
        
        internal static string CCSecurityCodeText {
            get {
                return ResourceManager.GetString("CCSecurityCodeText", resourceCulture);
            }
        }

        internal static string CCValidSecurityCodeText {
            get {
                return ResourceManager.GetString("CCValidSecurityCodeText", resourceCulture);
            }
        }
        
        internal static string NameOnCardLettersOnlyText {
            get {
                return ResourceManager.GetString("NameOnCardLettersOnlyText", resourceCulture);
            }
        }
        
        internal static string EidtMyPaymentMethodText {
            get {
                return ResourceManager.GetString("EidtMyPaymentMethodText", resourceCulture);
            }
        }
        
        internal static string SelectPaymentMethodText {
            get {
                return ResourceManager.GetString("SelectPaymentMethodText", resourceCulture);
            }
        }
        
        internal static string ManagePaymentMethodsText {
            get {
                return ResourceManager.GetString("ManagePaymentMethodsText", resourceCulture);
            }
        }
        
        internal static string SelectPaymentTypeText {
            get {
                return ResourceManager.GetString("SelectPaymentTypeText", resourceCulture);
            }
        }
        
        internal static string SetPaymentMethodText {
            get {
                return ResourceManager.GetString("SetPaymentMethodText", resourceCulture);
            }
        }
        
        internal static string LocationServices {
            get {
                return ResourceManager.GetString("LocationServices", resourceCulture);
            }
        }
        
        internal static string PopPay {
            get {
                return ResourceManager.GetString("PopPay", resourceCulture);
            }
        }
        
        internal static string NevermindCancelText {
            get {
                return ResourceManager.GetString("NevermindCancelText", resourceCulture);
            }
        }
        
        internal static string UnlinkAccount {
            get {
                return ResourceManager.GetString("UnlinkAccount", resourceCulture);
            }
        }
        
        internal static string UnlinkPopPayAccountConfirmationTitle {
            get {
                return ResourceManager.GetString("UnlinkPopPayAccountConfirmationTitle", resourceCulture);
            }
        }
        
        internal static string UnlinkPopPayAccountTitle {
            get {
                return ResourceManager.GetString("UnlinkPopPayAccountTitle", resourceCulture);
            }
        }
        
        internal static string SignoutMessageText {
            get {
                return ResourceManager.GetString("SignoutMessageText", resourceCulture);
            }
        }
        
        internal static string YesSignOutText {
            get {
                return ResourceManager.GetString("YesSignOutText", resourceCulture);
            }
        }
        
        internal static string NoKeepSignedInText {
            get {
                return ResourceManager.GetString("NoKeepSignedInText", resourceCulture);
            }
        }
        
        internal static string ChoosePaymentMethodText {
            get {
                return ResourceManager.GetString("ChoosePaymentMethodText", resourceCulture);
            }
        }
        
        internal static string DeleteAccountHaveFundsHeaderText {
            get {
                return ResourceManager.GetString("DeleteAccountHaveFundsHeaderText", resourceCulture);
            }
        }
        
        internal static string DeleteAccountHaveFundsDetailText {
            get {
                return ResourceManager.GetString("DeleteAccountHaveFundsDetailText", resourceCulture);
            }
        }
        
        internal static string DeleteAccountPermanentHeaderText {
            get {
                return ResourceManager.GetString("DeleteAccountPermanentHeaderText", resourceCulture);
            }
        }
        
        internal static string DeleteAccountPermanentDetailText {
            get {
                return ResourceManager.GetString("DeleteAccountPermanentDetailText", resourceCulture);
            }
        }
        
        internal static string AccountDeletedHeaderText {
            get {
                return ResourceManager.GetString("AccountDeletedHeaderText", resourceCulture);
            }
        }
        
        internal static string LocationDistanceMilesAwayText {
            get {
                return ResourceManager.GetString("LocationDistanceMilesAwayText", resourceCulture);
            }
        }
        
        internal static string AllRewardsScanInStoreButtonText {
            get {
                return ResourceManager.GetString("AllRewardsScanInStoreButtonText", resourceCulture);
            }
        }
        
        internal static string AllRewardsRedeemRewardCTAText {
            get {
                return ResourceManager.GetString("AllRewardsRedeemRewardCTAText", resourceCulture);
            }
        }
        
        internal static string AllRewardsRedeemRewardModalMsg {
            get {
                return ResourceManager.GetString("AllRewardsRedeemRewardModalMsg", resourceCulture);
            }
        }
        
        internal static string CustomerSupportTitle {
            get {
                return ResourceManager.GetString("CustomerSupportTitle", resourceCulture);
            }
        }

        internal static string FAQs {
            get {
                return ResourceManager.GetString("FAQs", resourceCulture);
            }
        }
        
        internal static string ContactInfoMessage {
            get {
                return ResourceManager.GetString("ContactInfoMessage", resourceCulture);
            }
        }
        
        internal static string CorporateContactPage {
            get {
                return ResourceManager.GetString("CorporateContactPage", resourceCulture);
            }
        }
        
        internal static string LocationsText {
            get {
                return ResourceManager.GetString("LocationsText", resourceCulture);
            }
        }
        
        internal static string SignUpLoginInTitleText {
            get {
                return ResourceManager.GetString("SignUpLoginInTitleText", resourceCulture);
            }
        }
        
        internal static string SignUpLoginInMessageText {
            get {
                return ResourceManager.GetString("SignUpLoginInMessageText", resourceCulture);
            }
        }
        
        internal static string YourCardTitle {
            get {
                return ResourceManager.GetString("YourCardTitle", resourceCulture);
            }
        }
        
        internal static string AmountTitle {
            get {
                return ResourceManager.GetString("AmountTitle", resourceCulture);
            }
        }
        
        internal static string SendToTitle {
            get {
                return ResourceManager.GetString("SendToTitle", resourceCulture);
            }
        }

        internal static string YourMessageTitle {
            get {
                return ResourceManager.GetString("YourMessageTitle", resourceCulture);
            }
        }
        
        internal static string SendFromTitle {
            get {
                return ResourceManager.GetString("SendFromTitle", resourceCulture);
            }
        }
        
        internal static string SendTitle {
            get {
                return ResourceManager.GetString("SendTitle", resourceCulture);
            }
        }
        
        internal static string MyRewardsGuestUserViewTitleText {
            get {
                return ResourceManager.GetString("MyRewardsGuestUserViewTitleText", resourceCulture);
            }
        }
        
        internal static string MyRewardsGuestUserViewSubTitleText {
            get {
                return ResourceManager.GetString("MyRewardsGuestUserViewSubTitleText", resourceCulture);
            }
        }
        
        internal static string OffersGuestViewTitleText {
            get {
                return ResourceManager.GetString("OffersGuestViewTitleText", resourceCulture);
            }
        }
        
        internal static string OffersGuestViewSubTitleText {
            get {
                return ResourceManager.GetString("OffersGuestViewSubTitleText", resourceCulture);
            }
        }
        
        internal static string MyRewardsNoRedeemedRewardsPromptTitle {
            get {
                return ResourceManager.GetString("MyRewardsNoRedeemedRewardsPromptTitle", resourceCulture);
            }
        }
        
        internal static string MyRewardsNoRedeemedRewardsPromptMsg {
            get {
                return ResourceManager.GetString("MyRewardsNoRedeemedRewardsPromptMsg", resourceCulture);
            }
        }
        
        internal static string MyRewardsRedeemedRewardsListHeader {
            get {
                return ResourceManager.GetString("MyRewardsRedeemedRewardsListHeader", resourceCulture);
            }
        }
        
        internal static string PleaseWaitToEnterDriveThru {
            get {
                return ResourceManager.GetString("PleaseWaitToEnterDriveThru", resourceCulture);
            }
        }
        
        internal static string BeforeYouGo {
            get {
                return ResourceManager.GetString("BeforeYouGo", resourceCulture);
            }
        }
        
        internal static string ProceedToDriveThru {
            get {
                return ResourceManager.GetString("ProceedToDriveThru", resourceCulture);
            }
        }
        
        internal static string YourOrderIsReady {
            get {
                return ResourceManager.GetString("YourOrderIsReady", resourceCulture);
            }
        }
        
        internal static string YourOrderHasBeenPickedUp {
            get {
                return ResourceManager.GetString("YourOrderHasBeenPickedUp", resourceCulture);
            }
        }
        
        internal static string ExpiredCardTitle {
            get {
                return ResourceManager.GetString("ExpiredCardTitle", resourceCulture);
            }
        }
        
        internal static string ExpiredCardMessage {
            get {
                return ResourceManager.GetString("ExpiredCardMessage", resourceCulture);
            }
        }
        
        internal static string EditSelectedCardTitle {
            get {
                return ResourceManager.GetString("EditSelectedCardTitle", resourceCulture);
            }
        }
        
        internal static string FundsNeededTitle {
            get {
                return ResourceManager.GetString("FundsNeededTitle", resourceCulture);
            }
        }
        
        internal static string FundsNeededMessage {
            get {
                return ResourceManager.GetString("FundsNeededMessage", resourceCulture);
            }
        }
        
        internal static string EditSelectedPaymentMethodTitle {
            get {
                return ResourceManager.GetString("EditSelectedPaymentMethodTitle", resourceCulture);
            }
        }
        
        internal static string InvalidTimeMessageTitle {
            get {
                return ResourceManager.GetString("InvalidTimeMessageTitle", resourceCulture);
            }
        }
        
        internal static string MyRewardsRefundRewardConfirmationTitle {
            get {
                return ResourceManager.GetString("MyRewardsRefundRewardConfirmationTitle", resourceCulture);
            }
        }
        
        internal static string MyRewardsRefundRewardConfirmationMsg {
            get {
                return ResourceManager.GetString("MyRewardsRefundRewardConfirmationMsg", resourceCulture);
            }
        }
        
        internal static string MyRewardsRefundRewardConfirmationPrimaryCTA {
            get {
                return ResourceManager.GetString("MyRewardsRefundRewardConfirmationPrimaryCTA", resourceCulture);
            }
        }
        
        internal static string MyRewardsRedeemRewardConfirmationMsg {
            get {
                return ResourceManager.GetString("MyRewardsRedeemRewardConfirmationMsg", resourceCulture);
            }
        }
        
        internal static string MyRewardsRedeemRewardConfirmationPrimaryCTA {
            get {
                return ResourceManager.GetString("MyRewardsRedeemRewardConfirmationPrimaryCTA", resourceCulture);
            }
        }
        
        internal static string MyRewardsRedeemRewardConfirmationSecondaryCTA {
            get {
                return ResourceManager.GetString("MyRewardsRedeemRewardConfirmationSecondaryCTA", resourceCulture);
            }
        }
        
        internal static string LocationNameText {
            get {
                return ResourceManager.GetString("LocationNameText", resourceCulture);
            }
        }
        
        internal static string FavoriteLocationOrderText {
            get {
                return ResourceManager.GetString("FavoriteLocationOrderText", resourceCulture);
            }
        }
        
        internal static string SaveFavoriteLocationText {
            get {
                return ResourceManager.GetString("SaveFavoriteLocationText", resourceCulture);
            }
        }
        
        internal static string OrderTypeTitle {
            get {
                return ResourceManager.GetString("OrderTypeTitle", resourceCulture);
            }
        }
        
        internal static string DeliveryTimeTitle {
            get {
                return ResourceManager.GetString("DeliveryTimeTitle", resourceCulture);
            }
        }
        
        internal static string DeliveryAddressTitle {
            get {
                return ResourceManager.GetString("DeliveryAddressTitle", resourceCulture);
            }
        }
        
        internal static string NoFavoriteAddressTitle {
            get {
                return ResourceManager.GetString("NoFavoriteAddressTitle", resourceCulture);
            }
        }
        
        internal static string OffersViewHeaderText {
            get {
                return ResourceManager.GetString("OffersViewHeaderText", resourceCulture);
            }
        }
        
        internal static string OffersViewCardViewTermsButtonText {
            get {
                return ResourceManager.GetString("OffersViewCardViewTermsButtonText", resourceCulture);
            }
        }
        
        internal static string OffersViewAddToOrderConfirmationTitleText {
            get {
                return ResourceManager.GetString("OffersViewAddToOrderConfirmationTitleText", resourceCulture);
            }
        }
        
        internal static string OffersViewAddToOrderConfirmationMsgText {
            get {
                return ResourceManager.GetString("OffersViewAddToOrderConfirmationMsgText", resourceCulture);
            }
        }
        
        internal static string OffersViewUnableToRedeemOfferWithRewardAlertTitle {
            get {
                return ResourceManager.GetString("OffersViewUnableToRedeemOfferWithRewardAlertTitle", resourceCulture);
            }
        }
        
        internal static string DiscountCodeConfirmationContactCustomerCare {
            get {
                return ResourceManager.GetString("DiscountCodeConfirmationContactCustomerCare", resourceCulture);
            }
        }
        
        internal static string DiscountCodeConfirmationViewTextLastPart {
            get {
                return ResourceManager.GetString("DiscountCodeConfirmationViewTextLastPart", resourceCulture);
            }
        }
        
        internal static string DiscountCodeConfirmationViewHeaderText {
            get {
                return ResourceManager.GetString("DiscountCodeConfirmationViewHeaderText", resourceCulture);
            }
        }
        
        internal static string ReceiptOrderTotal {
            get {
                return ResourceManager.GetString("ReceiptOrderTotal", resourceCulture);
            }
        }
        
        internal static string ReceiptDateTime {
            get {
                return ResourceManager.GetString("ReceiptDateTime", resourceCulture);
            }
        }
        
        internal static string OrderNumberText {
            get {
                return ResourceManager.GetString("OrderNumberText", resourceCulture);
            }
        }
        
        internal static string CashierMode {
            get {
                return ResourceManager.GetString("CashierMode", resourceCulture);
            }
        }
        
        internal static string ThankYouForVisiting {
            get {
                return ResourceManager.GetString("ThankYouForVisiting", resourceCulture);
            }
        }
        
        internal static string RestaurantAddressTitle {
            get {
                return ResourceManager.GetString("RestaurantAddressTitle", resourceCulture);
            }
        }
        
        internal static string LocationDetailsViewTitle {
            get {
                return ResourceManager.GetString("LocationDetailsViewTitle", resourceCulture);
            }
        }
        
        internal static string LocationDetailsWelcomeText {
            get {
                return ResourceManager.GetString("LocationDetailsWelcomeText", resourceCulture);
            }
        }
        
        internal static string LocationDetailsOpenHoursHeadingText {
            get {
                return ResourceManager.GetString("LocationDetailsOpenHoursHeadingText", resourceCulture);
            }
        }
        
        internal static string LocationDetailsClosedHoursHeadingText {
            get {
                return ResourceManager.GetString("LocationDetailsClosedHoursHeadingText", resourceCulture);
            }
        }

        internal static string LocationDetailsShareLocationBtnText {
            get {
                return ResourceManager.GetString("LocationDetailsShareLocationBtnText", resourceCulture);
            }
        }
        
        internal static string LocationPrimerDescriptionText {
            get {
                return ResourceManager.GetString("LocationPrimerDescriptionText", resourceCulture);
            }
        }
        
        internal static string LocationBannerEasilySeeYourNearestOblenoText {
            get {
                return ResourceManager.GetString("LocationBannerEasilySeeYourNearestOblenoText", resourceCulture);
            }
        }
        
        internal static string LocationBannerNearestOblenoText {
            get {
                return ResourceManager.GetString("LocationBannerNearestOblenoText", resourceCulture);
            }
        }

        internal static string LocationBannerTurnOnYourLocationNowText {
            get {
                return ResourceManager.GetString("LocationBannerTurnOnYourLocationNowText", resourceCulture);
            }
        }
        
        internal static string LocationBannerViewAllLocationsText {
            get {
                return ResourceManager.GetString("LocationBannerViewAllLocationsText", resourceCulture);
            }
        }
        
        internal static string LocationBannerDeliveryAddressText {
            get {
                return ResourceManager.GetString("LocationBannerDeliveryAddressText", resourceCulture);
            }
        }
        
        internal static string LocationBannerSelectYourNearestLocationText {
            get {
                return ResourceManager.GetString("LocationBannerSelectYourNearestLocationText", resourceCulture);
            }
        }
        
        internal static string RemoveFavoriteLocationConfirmationMsg {
            get {
                return ResourceManager.GetString("RemoveFavoriteLocationConfirmationMsg", resourceCulture);
            }
        }
        
        internal static string CurbsideInstructions {
            get {
                return ResourceManager.GetString("CurbsideInstructions", resourceCulture);
            }
        }
        
        internal static string OrderPlacedText {
            get {
                return ResourceManager.GetString("OrderPlacedText", resourceCulture);
            }
        }
        
        internal static string ThisCardExpiredTitle {
            get {
                return ResourceManager.GetString("ThisCardExpiredTitle", resourceCulture);
            }
        }
        
        internal static string ThisCardExpiredMessage {
            get {
                return ResourceManager.GetString("ThisCardExpiredMessage", resourceCulture);
            }
        }
        
        internal static string EmailNotFoundText {
            get {
                return ResourceManager.GetString("EmailNotFoundText", resourceCulture);
            }
        }
        
        internal static string SorryThereAnNotAccountText {
            get {
                return ResourceManager.GetString("SorryThereAnNotAccountText", resourceCulture);
            }
        }
        
        internal static string NoPasswordExistsText {
            get {
                return ResourceManager.GetString("NoPasswordExistsText", resourceCulture);
            }
        }
        
        internal static string YouPreviouslyUsedText {
            get {
                return ResourceManager.GetString("YouPreviouslyUsedText", resourceCulture);
            }
        }
        
        internal static string LTOUnavailableTitle {
            get {
                return ResourceManager.GetString("LTOUnavailableTitle", resourceCulture);
            }
        }
        
        internal static string LTOUnavailableMessage {
            get {
                return ResourceManager.GetString("LTOUnavailableMessage", resourceCulture);
            }
        }
        
        internal static string WeAreSorryHeaderText {
            get {
                return ResourceManager.GetString("WeAreSorryHeaderText", resourceCulture);
            }
        }

        internal static string DeleteAccountErrorDetailsText {
            get {
                return ResourceManager.GetString("DeleteAccountErrorDetailsText", resourceCulture);
            }
        }

        internal static string Addresses {
            get {
                return ResourceManager.GetString("Addresses", resourceCulture);
            }
        }

        internal static string BreakfastAvailableMessage {
            get {
                return ResourceManager.GetString("BreakfastAvailableMessage", resourceCulture);
            }
        }

        internal static string CallUsNumberTitle {
            get {
                return ResourceManager.GetString("CallUsNumberTitle", resourceCulture);
            }
        }

        internal static string CallUsTitle {
            get {
                return ResourceManager.GetString("CallUsTitle", resourceCulture);
            }
        }

        internal static string ConcordPlazaDrive {
            get {
                return ResourceManager.GetString("ConcordPlazaDrive", resourceCulture);
            }
        }

        internal static string ContactCustomerCareTitle {
            get {
                return ResourceManager.GetString("ContactCustomerCareTitle", resourceCulture);
            }
        }

        internal static string ContactOnlineStepTwoOfFour {
            get {
                return ResourceManager.GetString("ContactOnlineStepTwoOfFour", resourceCulture);
            }
        }

        internal static string ContactUsOnlineTitle {
            get {
                return ResourceManager.GetString("ContactUsOnlineTitle", resourceCulture);
            }
        }

        internal static string ContactUsTitle {
            get {
                return ResourceManager.GetString("ContactUsTitle", resourceCulture);
            }
        }

        internal static string ContinueButtonText {
            get {
                return ResourceManager.GetString("ContinueButtonText", resourceCulture);
            }
        }

        internal static string CorporateContantInformationTitle {
            get {
                return ResourceManager.GetString("CorporateContantInformationTitle", resourceCulture);
            }
        }

        internal static string CustomerCare {
            get {
                return ResourceManager.GetString("CustomerCare", resourceCulture);
            }
        }

        internal static string Done {
            get {
                return ResourceManager.GetString("Done", resourceCulture);
            }
        }

        internal static string GetDirections {
            get {
                return ResourceManager.GetString("GetDirections", resourceCulture);
            }
        }

        internal static string GiftCardTransferTriesExceeded {
            get {
                return ResourceManager.GetString("GiftCardTransferTriesExceeded", resourceCulture);
            }
        }

        internal static string HomeOffice {
            get {
                return ResourceManager.GetString("HomeOffice", resourceCulture);
            }
        }

        internal static string HomeOfficeMailingAddress {
            get {
                return ResourceManager.GetString("HomeOfficeMailingAddress", resourceCulture);
            }
        }

        internal static string HomeOfficeNumberTitle {
            get {
                return ResourceManager.GetString("HomeOfficeNumberTitle", resourceCulture);
            }
        }

        internal static string HomeOfficeStreetAddress {
            get {
                return ResourceManager.GetString("HomeOfficeStreetAddress", resourceCulture);
            }
        }

        internal static string HowDidUPickupYourFood {
            get {
                return ResourceManager.GetString("HowDidUPickupYourFood", resourceCulture);
            }
        }

        internal static string IHaveReadNAccepted {
            get {
                return ResourceManager.GetString("IHaveReadNAccepted", resourceCulture);
            }
        }

        internal static string ImHereDineInAvailable {
            get {
                return ResourceManager.GetString("ImHereDineInAvailable", resourceCulture);
            }
        }

        internal static string ImHereDineInClosedMessage {
            get {
                return ResourceManager.GetString("ImHereDineInClosedMessage", resourceCulture);
            }
        }

        internal static string ImHereDriveThruClosedMessage {
            get {
                return ResourceManager.GetString("ImHereDriveThruClosedMessage", resourceCulture);
            }
        }

        internal static string ImHereDriveThrueAvailable {
            get {
                return ResourceManager.GetString("ImHereDriveThrueAvailable", resourceCulture);
            }
        }

        internal static string ImHereLateBreakfastMessage {
            get {
                return ResourceManager.GetString("ImHereLateBreakfastMessage", resourceCulture);
            }
        }

        internal static string ImHereMultipleViolationMessage {
            get {
                return ResourceManager.GetString("ImHereMultipleViolationMessage", resourceCulture);
            }
        }

        internal static string ImHereMultipleViolationTitle {
            get {
                return ResourceManager.GetString("ImHereMultipleViolationTitle", resourceCulture);
            }
        }

        internal static string LTOAvailableLaterMessage {
            get {
                return ResourceManager.GetString("LTOAvailableLaterMessage", resourceCulture);
            }
        }

        internal static string MobileOrderingNotAvailable {
            get {
                return ResourceManager.GetString("MobileOrderingNotAvailable", resourceCulture);
            }
        }

        internal static string MobileOrderingResumeHourMessage {
            get {
                return ResourceManager.GetString("MobileOrderingResumeHourMessage", resourceCulture);
            }
        }

        internal static string MobileOrderingResumeHourTitle {
            get {
                return ResourceManager.GetString("MobileOrderingResumeHourTitle", resourceCulture);
            }
        }

        internal static string MultipleRewardsAndOffersRedemptionNotAllowedMessage {
            get {
                return ResourceManager.GetString("MultipleRewardsAndOffersRedemptionNotAllowedMessage", resourceCulture);
            }
        }

        internal static string NoRecipeFoundAtLocationMessage {
            get {
                return ResourceManager.GetString("NoRecipeFoundAtLocationMessage", resourceCulture);
            }
        }

        internal static string NoRecipeFoundAtLocationTitle {
            get {
                return ResourceManager.GetString("NoRecipeFoundAtLocationTitle", resourceCulture);
            }
        }

        internal static string NotAllowBiometricButton {
            get {
                return ResourceManager.GetString("NotAllowBiometricButton", resourceCulture);
            }
        }

        internal static string Offers {
            get {
                return ResourceManager.GetString("Offers", resourceCulture);
            }
        }

        internal static string OneOfferOrRewardMessage {
            get {
                return ResourceManager.GetString("OneOfferOrRewardMessage", resourceCulture);
            }
        }

        internal static string OrderCanceledMessage {
            get {
                return ResourceManager.GetString("OrderCanceledMessage", resourceCulture);
            }
        }

        internal static string OrderCantCancelTitle {
            get {
                return ResourceManager.GetString("OrderCantCancelTitle", resourceCulture);
            }
        }

        internal static string OrderNotFoundTitle {
            get {
                return ResourceManager.GetString("OrderNotFoundTitle", resourceCulture);
            }
        }

        internal static string OrderingOnTheWayMessage {
            get {
                return ResourceManager.GetString("OrderingOnTheWayMessage", resourceCulture);
            }
        }

        internal static string OurTermsNConditionChanged {
            get {
                return ResourceManager.GetString("OurTermsNConditionChanged", resourceCulture);
            }
        }

        internal static string POBox791990 {
            get {
                return ResourceManager.GetString("POBox791990", resourceCulture);
            }
        }

        internal static string PickupMethodNoLongerAvaliableTitle {
            get {
                return ResourceManager.GetString("PickupMethodNoLongerAvaliableTitle", resourceCulture);
            }
        }

        internal static string PleaseWait {
            get {
                return ResourceManager.GetString("PleaseWait", resourceCulture);
            }
        }

        internal static string PreviousOrderSuccessfullyPlaced {
            get {
                return ResourceManager.GetString("PreviousOrderSuccessfullyPlaced", resourceCulture);
            }
        }

        internal static string ProceedWithOrder {
            get {
                return ResourceManager.GetString("ProceedWithOrder", resourceCulture);
            }
        }

        internal static string SanAntonioTX78216 {
            get {
                return ResourceManager.GetString("SanAntonioTX78216", resourceCulture);
            }
        }

        internal static string SanAntonioTX78279 {
            get {
                return ResourceManager.GetString("SanAntonioTX78279", resourceCulture);
            }
        }

        internal static string ScheduleOrder {
            get {
                return ResourceManager.GetString("ScheduleOrder", resourceCulture);
            }
        }

        internal static string Select {
            get {
                return ResourceManager.GetString("Select", resourceCulture);
            }
        }

        internal static string SignIn {
            get {
                return ResourceManager.GetString("SignIn", resourceCulture);
            }
        }

        internal static string SignUp {
            get {
                return ResourceManager.GetString("SignUp", resourceCulture);
            }
        }

        internal static string StartNewOrder {
            get {
                return ResourceManager.GetString("StartNewOrder", resourceCulture);
            }
        }

        internal static string StepOneFirstOptionText {
            get {
                return ResourceManager.GetString("StepOneFirstOptionText", resourceCulture);
            }
        }

        internal static string StepOneSecondOptionText {
            get {
                return ResourceManager.GetString("StepOneSecondOptionText", resourceCulture);
            }
        }

        internal static string StepOneThirdOptionText {
            get {
                return ResourceManager.GetString("StepOneThirdOptionText", resourceCulture);
            }
        }

        internal static string TellMeMoreButton {
            get {
                return ResourceManager.GetString("TellMeMoreButton", resourceCulture);
            }
        }

        internal static string TwoOffersHeeading {
            get {
                return ResourceManager.GetString("TwoOffersHeeading", resourceCulture);
            }
        }

        internal static string TwoOffersMessage {
            get {
                return ResourceManager.GetString("TwoOffersMessage", resourceCulture);
            }
        }

        internal static string ViewOrder {
            get {
                return ResourceManager.GetString("ViewOrder", resourceCulture);
            }
        }

        internal static string ViewReceipt {
            get {
                return ResourceManager.GetString("ViewReceipt", resourceCulture);
            }
        }

        internal static string ViewTermsNCondition {
            get {
                return ResourceManager.GetString("ViewTermsNCondition", resourceCulture);
            }
        }

        internal static string WhatDateDidUVisit {
            get {
                return ResourceManager.GetString("WhatDateDidUVisit", resourceCulture);
            }
        }

        internal static string WhatTimeOfDayDidThisOccur {
            get {
                return ResourceManager.GetString("WhatTimeOfDayDidThisOccur", resourceCulture);
            }
        }

        internal static string WhatamealText {
            get {
                return ResourceManager.GetString("WhatamealText", resourceCulture);
            }
        }

        internal static string WithOfferRemoveRewardHeading {
            get {
                return ResourceManager.GetString("WithOfferRemoveRewardHeading", resourceCulture);
            }
        }

        internal static string WithRewardRemoveOfferHeading {
            get {
                return ResourceManager.GetString("WithRewardRemoveOfferHeading", resourceCulture);
            }
        }

        internal static string YouMayChangeYourPickupMethodNow {
            get {
                return ResourceManager.GetString("YouMayChangeYourPickupMethodNow", resourceCulture);
            }
        }
    }
}
