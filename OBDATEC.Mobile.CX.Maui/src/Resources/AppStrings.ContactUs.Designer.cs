namespace OBDATEC.Mobile.CX.Maui.Resources {
    internal partial class AppStrings {
        
        internal static string UpdateAndContinueButtonText {
            get {
                return ResourceManager.GetString("UpdateAndContinueButtonText", resourceCulture);
            }
        }
        
        internal static string SubmitFeedback {
            get {
                return ResourceManager.GetString("SubmitFeedback", resourceCulture);
            }
        }
        
        internal static string ContactUsText {
            get {
                return ResourceManager.GetString("ContactUsText", resourceCulture);
            }
        }
        
        internal static string ContactUsStepTwoTitle {
            get {
                return ResourceManager.GetString("ContactUsStepTwoTitle", resourceCulture);
            }
        }
        
        internal static string ContactUsStepTwoMessage {
            get {
                return ResourceManager.GetString("ContactUsStepTwoMessage", resourceCulture);
            }
        }
        
        internal static string ContactUsStepTwoProblemMessage {
            get {
                return ResourceManager.GetString("ContactUsStepTwoProblemMessage", resourceCulture);
            }
        }
        
        internal static string ContactUsStepTwoTimeItem1 {
            get {
                return ResourceManager.GetString("ContactUsStepTwoTimeItem1", resourceCulture);
            }
        }
        
        internal static string ContactUsStepTwoTimeItem2 {
            get {
                return ResourceManager.GetString("ContactUsStepTwoTimeItem2", resourceCulture);
            }
        }
        
        internal static string ContactUsStepTwoTimeItem3 {
            get {
                return ResourceManager.GetString("ContactUsStepTwoTimeItem3", resourceCulture);
            }
        }
        
        internal static string ContactUsStepTwoTimeItem4 {
            get {
                return ResourceManager.GetString("ContactUsStepTwoTimeItem4", resourceCulture);
            }
        }
        
        internal static string ContactUsStepTwoTimeItem5 {
            get {
                return ResourceManager.GetString("ContactUsStepTwoTimeItem5", resourceCulture);
            }
        }
        
        internal static string ContactUsStepTwoTimeItem6 {
            get {
                return ResourceManager.GetString("ContactUsStepTwoTimeItem6", resourceCulture);
            }
        }
        
        internal static string ContactUsStepTwoTimeItem7 {
            get {
                return ResourceManager.GetString("ContactUsStepTwoTimeItem7", resourceCulture);
            }
        }
        
        internal static string ContactUsStepTwoPickupMethodItem1 {
            get {
                return ResourceManager.GetString("ContactUsStepTwoPickupMethodItem1", resourceCulture);
            }
        }
        
        internal static string Step3Of4YourExperience {
            get {
                return ResourceManager.GetString("Step3Of4YourExperience", resourceCulture);
            }
        }
        
        internal static string PleaseTellUsAbout {
            get {
                return ResourceManager.GetString("PleaseTellUsAbout", resourceCulture);
            }
        }
        
        internal static string ForExampleDidWeMakeYourOrder {
            get {
                return ResourceManager.GetString("ForExampleDidWeMakeYourOrder", resourceCulture);
            }
        }
        
        internal static string UploadAnImage {
            get {
                return ResourceManager.GetString("UploadAnImage", resourceCulture);
            }
        }
        
        internal static string ForMobileAppOnlineOrder {
            get {
                return ResourceManager.GetString("ForMobileAppOnlineOrder", resourceCulture);
            }
        }
        
        internal static string Only {
            get {
                return ResourceManager.GetString("Only", resourceCulture);
            }
        }
        
        internal static string ToBestServeYouProvideYourObleno {
            get {
                return ResourceManager.GetString("ToBestServeYouProvideYourObleno", resourceCulture);
            }
        }
        
        internal static string RestaurantLocation {
            get {
                return ResourceManager.GetString("RestaurantLocation", resourceCulture);
            }
        }
        
        internal static string Problem {
            get {
                return ResourceManager.GetString("Problem", resourceCulture);
            }
        }
        
        internal static string Visited {
            get {
                return ResourceManager.GetString("Visited", resourceCulture);
            }
        }
        
        internal static string AllInformationWillBeLost {
            get {
                return ResourceManager.GetString("AllInformationWillBeLost", resourceCulture);
            }
        }
        
        internal static string SelectingDifferentTopic {
            get {
                return ResourceManager.GetString("SelectingDifferentTopic", resourceCulture);
            }
        }
        
        internal static string LeaveButton {
            get {
                return ResourceManager.GetString("LeaveButton", resourceCulture);
            }
        }
        
        internal static string FamilyMemberContact {
            get {
                return ResourceManager.GetString("FamilyMemberContact", resourceCulture);
            }
        }
        
        internal static string FurtherAssistanceNeeded {
            get {
                return ResourceManager.GetString("FurtherAssistanceNeeded", resourceCulture);
            }
        }
        
        internal static string ThankYouCustomer {
            get {
                return ResourceManager.GetString("ThankYouCustomer", resourceCulture);
            }
        }
        
        internal static string BackToCustomerCare {
            get {
                return ResourceManager.GetString("BackToCustomerCare", resourceCulture);
            }
        }
        
        internal static string Change {
            get {
                return ResourceManager.GetString("Change", resourceCulture);
            }
        }
        
        internal static string ChoosePhoto {
            get {
                return ResourceManager.GetString("ChoosePhoto", resourceCulture);
            }
        }
        
        internal static string TakePhoto {
            get {
                return ResourceManager.GetString("TakePhoto", resourceCulture);
            }
        }
        
        internal static string EmailLabel {
            get {
                return ResourceManager.GetString("EmailLabel", resourceCulture);
            }
        }
        
        internal static string PhoneLabel {
            get {
                return ResourceManager.GetString("PhoneLabel", resourceCulture);
            }
        }
        
        internal static string YesByEmail {
            get {
                return ResourceManager.GetString("YesByEmail", resourceCulture);
            }
        }
        
        internal static string YesByPhone {
            get {
                return ResourceManager.GetString("YesByPhone", resourceCulture);
            }
        }
        
        internal static string ContactUsStepFourEmailTitle {
            get {
                return ResourceManager.GetString("ContactUsStepFourEmailTitle", resourceCulture);
            }
        }
        
        internal static string WhatYourPhoneNumber {
            get {
                return ResourceManager.GetString("WhatYourPhoneNumber", resourceCulture);
            }
        }
        
        internal static string ContactUsStepFourFirstNameTitle {
            get {
                return ResourceManager.GetString("ContactUsStepFourFirstNameTitle", resourceCulture);
            }
        }
        
        internal static string ContactUsStepFourLastNameTitle {
            get {
                return ResourceManager.GetString("ContactUsStepFourLastNameTitle", resourceCulture);
            }
        }
        
        internal static string ContactUsStepFourMessage {
            get {
                return ResourceManager.GetString("ContactUsStepFourMessage", resourceCulture);
            }
        }
        
        internal static string ContactUsStepFourTitle {
            get {
                return ResourceManager.GetString("ContactUsStepFourTitle", resourceCulture);
            }
        }
        
        internal static string ImageShouldBeAJPG {
            get {
                return ResourceManager.GetString("ImageShouldBeAJPG", resourceCulture);
            }
        }
        
        internal static string AttachedImage {
            get {
                return ResourceManager.GetString("AttachedImage", resourceCulture);
            }
        }
        
        internal static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        internal static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        internal static string YourExperience {
            get {
                return ResourceManager.GetString("YourExperience", resourceCulture);
            }
        }
        
        internal static string EmptyFiledErrorMessage {
            get {
                return ResourceManager.GetString("EmptyFiledErrorMessage", resourceCulture);
            }
        }
        
        internal static string InvalidEmailAddress {
            get {
                return ResourceManager.GetString("InvalidEmailAddress", resourceCulture);
            }
        }
        
        internal static string InvalidPhoneNumber {
            get {
                return ResourceManager.GetString("InvalidPhoneNumber", resourceCulture);
            }
        }
        
        internal static string YourTpoic {
            get {
                return ResourceManager.GetString("YourTpoic", resourceCulture);
            }
        }
        
        internal static string ContactInformation {
            get {
                return ResourceManager.GetString("ContactInformation", resourceCulture);
            }
        }
        
        internal static string NoneSelected {
            get {
                return ResourceManager.GetString("NoneSelected", resourceCulture);
            }
        }
        
        internal static string DoNotContact {
            get {
                return ResourceManager.GetString("DoNotContact", resourceCulture);
            }
        }
        
        internal static string ThankYouForYourFeedbackTitle {
            get {
                return ResourceManager.GetString("ThankYouForYourFeedbackTitle", resourceCulture);
            }
        }
        
        internal static string UpdateContactInformationTitle {
            get {
                return ResourceManager.GetString("UpdateContactInformationTitle", resourceCulture);
            }
        }
        
        internal static string UpdateRestaurantLocationTitle {
            get {
                return ResourceManager.GetString("UpdateRestaurantLocationTitle", resourceCulture);
            }
        }
        
        internal static string UpdateYourExperienceTitle {
            get {
                return ResourceManager.GetString("UpdateYourExperienceTitle", resourceCulture);
            }
        }
        
        internal static string FirstNameMustContainLettersOnly {
            get {
                return ResourceManager.GetString("FirstNameMustContainLettersOnly", resourceCulture);
            }
        }
        
        internal static string LastNameMustContainLettersOnly {
            get {
                return ResourceManager.GetString("LastNameMustContainLettersOnly", resourceCulture);
            }
        }
        
        internal static string PreviusRequestSuccessfully {
            get {
                return ResourceManager.GetString("PreviusRequestSuccessfully", resourceCulture);
            }
        }
        
        internal static string FieldMustContainLettersOnly {
            get {
                return ResourceManager.GetString("FieldMustContainLettersOnly", resourceCulture);
            }
        }
        
        internal static string PhotoPermissionDeniedHeading {
            get {
                return ResourceManager.GetString("PhotoPermissionDeniedHeading", resourceCulture);
            }
        }
        
        internal static string PhotoPermissionDeniedMessage {
            get {
                return ResourceManager.GetString("PhotoPermissionDeniedMessage", resourceCulture);
            }
        }
        
        internal static string PhotoCameraPermissionDeniedHeading {
            get {
                return ResourceManager.GetString("PhotoCameraPermissionDeniedHeading", resourceCulture);
            }
        }
        
        internal static string PhotoCameraPermissionDeniedMessage {
            get {
                return ResourceManager.GetString("PhotoCameraPermissionDeniedMessage", resourceCulture);
            }
        }
        
        internal static string TutorialFAQTitle {
            get {
                return ResourceManager.GetString("TutorialFAQTitle", resourceCulture);
            }
        }
        
        internal static string LinkExpired {
            get {
                return ResourceManager.GetString("LinkExpired", resourceCulture);
            }
        }
        
        internal static string PickupTimeImmediateTitle {
            get {
                return ResourceManager.GetString("PickupTimeImmediateTitle", resourceCulture);
            }
        }
        
        internal static string PickupTimeImmediateMessage {
            get {
                return ResourceManager.GetString("PickupTimeImmediateMessage", resourceCulture);
            }
        }
        
        internal static string PickupTimeScheduledTitle {
            get {
                return ResourceManager.GetString("PickupTimeScheduledTitle", resourceCulture);
            }
        }
        
        internal static string PickupTimeScheduledMessage {
            get {
                return ResourceManager.GetString("PickupTimeScheduledMessage", resourceCulture);
            }
        }
        
        internal static string DeliveryPickupTimeImmediateMessage {
            get {
                return ResourceManager.GetString("DeliveryPickupTimeImmediateMessage", resourceCulture);
            }
        }
        
        internal static string DeliveryPickupTimeImmediateItemText {
            get {
                return ResourceManager.GetString("DeliveryPickupTimeImmediateItemText", resourceCulture);
            }
        }
        
        internal static string DeliveryPickupTimeHeader {
            get {
                return ResourceManager.GetString("DeliveryPickupTimeHeader", resourceCulture);
            }
        }
        
        internal static string SetDeliveryTime {
            get {
                return ResourceManager.GetString("SetDeliveryTime", resourceCulture);
            }
        }
        
        internal static string SetPickupTime {
            get {
                return ResourceManager.GetString("SetPickupTime", resourceCulture);
            }
        }
        
        internal static string PickupTimeHeader {
            get {
                return ResourceManager.GetString("PickupTimeHeader", resourceCulture);
            }
        }
        
        internal static string ASAPText {
            get {
                return ResourceManager.GetString("ASAPText", resourceCulture);
            }
        }
        
        internal static string YourTemporaryPasswordSentSuccessfully {
            get {
                return ResourceManager.GetString("YourTemporaryPasswordSentSuccessfully", resourceCulture);
            }
        }
        
        internal static string DateOfOrderLabel {
            get {
                return ResourceManager.GetString("DateOfOrderLabel", resourceCulture);
            }
        }
        
        internal static string OrderNumberLabel {
            get {
                return ResourceManager.GetString("OrderNumberLabel", resourceCulture);
            }
        }
        
        internal static string OrderTotalLabel {
            get {
                return ResourceManager.GetString("OrderTotalLabel", resourceCulture);
            }
        }
        
        internal static string Total {
            get {
                return ResourceManager.GetString("Total", resourceCulture);
            }
        }
        
        internal static string YourLocatioLabel {
            get {
                return ResourceManager.GetString("YourLocatioLabel", resourceCulture);
            }
        }
        
        internal static string AddYourVisitLabel {
            get {
                return ResourceManager.GetString("AddYourVisitLabel", resourceCulture);
            }
        }
        
        internal static string WhereAreLabel {
            get {
                return ResourceManager.GetString("WhereAreLabel", resourceCulture);
            }
        }
        
        internal static string PleaseNoteLabel {
            get {
                return ResourceManager.GetString("PleaseNoteLabel", resourceCulture);
            }
        }
        
        internal static string YouMayOnlyLabel {
            get {
                return ResourceManager.GetString("YouMayOnlyLabel", resourceCulture);
            }
        }
        
        internal static string SubmitDetailsLabel {
            get {
                return ResourceManager.GetString("SubmitDetailsLabel", resourceCulture);
            }
        }
        
        internal static string VisitAddedTitle {
            get {
                return ResourceManager.GetString("VisitAddedTitle", resourceCulture);
            }
        }
        
        internal static string ThanksForSubmittingDetails {
            get {
                return ResourceManager.GetString("ThanksForSubmittingDetails", resourceCulture);
            }
        }
        
        internal static string VisitAddedIssueContact {
            get {
                return ResourceManager.GetString("VisitAddedIssueContact", resourceCulture);
            }
        }
        
        internal static string BackToHomeScreen {
            get {
                return ResourceManager.GetString("BackToHomeScreen", resourceCulture);
            }
        }
        
        internal static string AccountHistory {
            get {
                return ResourceManager.GetString("AccountHistory", resourceCulture);
            }
        }
        
        internal static string ThanksForSubmittingYourDetails {
            get {
                return ResourceManager.GetString("ThanksForSubmittingYourDetails", resourceCulture);
            }
        }
        
        internal static string Within48Hours {
            get {
                return ResourceManager.GetString("Within48Hours", resourceCulture);
            }
        }
        
        internal static string IfYouHaveAnyQuestions {
            get {
                return ResourceManager.GetString("IfYouHaveAnyQuestions", resourceCulture);
            }
        }
        
        internal static string OnlyOneVisitPerDay {
            get {
                return ResourceManager.GetString("OnlyOneVisitPerDay", resourceCulture);
            }
        }
        
        internal static string SorryAddedVisitToday {
            get {
                return ResourceManager.GetString("SorryAddedVisitToday", resourceCulture);
            }
        }
        
        internal static string AddAVisitSuccessMessage {
            get {
                return ResourceManager.GetString("AddAVisitSuccessMessage", resourceCulture);
            }
        }
        
        internal static string ClaimVisitForMobileOrderIsNotAllowed {
            get {
                return ResourceManager.GetString("ClaimVisitForMobileOrderIsNotAllowed", resourceCulture);
            }
        }
        
        internal static string VisitClaimedAlreadyForSameDate {
            get {
                return ResourceManager.GetString("VisitClaimedAlreadyForSameDate", resourceCulture);
            }
        }
        
        internal static string VisitClaimIsAlreadyExist {
            get {
                return ResourceManager.GetString("VisitClaimIsAlreadyExist", resourceCulture);
            }
        }
        
        internal static string VisitClaimNotAllowedForSpecifiedDate {
            get {
                return ResourceManager.GetString("VisitClaimNotAllowedForSpecifiedDate", resourceCulture);
            }
        }
        
        internal static string InvalidOrderNumber {
            get {
                return ResourceManager.GetString("InvalidOrderNumber", resourceCulture);
            }
        }
        
        internal static string HeresWhereToFindVisitDetails {
            get {
                return ResourceManager.GetString("HeresWhereToFindVisitDetails", resourceCulture);
            }
        }
        
        internal static string AddaVisitSignupAlertMsg {
            get {
                return ResourceManager.GetString("AddaVisitSignupAlertMsg", resourceCulture);
            }
        }
        
        internal static string AddVisitReceiptLabel {
            get {
                return ResourceManager.GetString("AddVisitReceiptLabel", resourceCulture);
            }
        }
        
        internal static string HowItWorksLabel {
            get {
                return ResourceManager.GetString("HowItWorksLabel", resourceCulture);
            }
        }
        
        internal static string RewardAvailableLabel {
            get {
                return ResourceManager.GetString("RewardAvailableLabel", resourceCulture);
            }
        }
        
        internal static string Reward {
            get {
                return ResourceManager.GetString("Reward", resourceCulture);
            }
        }
        
        internal static string RedeemRewardLabel {
            get {
                return ResourceManager.GetString("RedeemRewardLabel", resourceCulture);
            }
        }
        
        internal static string BarcodeLabel {
            get {
                return ResourceManager.GetString("BarcodeLabel", resourceCulture);
            }
        }
        
        internal static string OfferAlreadyRedeemedHeading {
            get {
                return ResourceManager.GetString("OfferAlreadyRedeemedHeading", resourceCulture);
            }
        }
        
        internal static string OfferAlreadyRedeemedMessage {
            get {
                return ResourceManager.GetString("OfferAlreadyRedeemedMessage", resourceCulture);
            }
        }
        
        internal static string BlockedByFirewallHeading {
            get {
                return ResourceManager.GetString("BlockedByFirewallHeading", resourceCulture);
            }
        }
        
        internal static string BlockedByFirewallMessage {
            get {
                return ResourceManager.GetString("BlockedByFirewallMessage", resourceCulture);
            }
        }
        
        internal static string BlockedByFirewallButton {
            get {
                return ResourceManager.GetString("BlockedByFirewallButton", resourceCulture);
            }
        }
        
        internal static string SignInWithCode {
            get {
                return ResourceManager.GetString("SignInWithCode", resourceCulture);
            }
        }
        
        internal static string DidntGetCode {
            get {
                return ResourceManager.GetString("DidntGetCode", resourceCulture);
            }
        }
        
        internal static string ResendEmail {
            get {
                return ResourceManager.GetString("ResendEmail", resourceCulture);
            }
        }
        
        internal static string Code {
            get {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }
        
        internal static string CodeErrorMessage {
            get {
                return ResourceManager.GetString("CodeErrorMessage", resourceCulture);
            }
        }
        
        internal static string NewDeviceHeading {
            get {
                return ResourceManager.GetString("NewDeviceHeading", resourceCulture);
            }
        }
        
        internal static string NewDeviceMessage {
            get {
                return ResourceManager.GetString("NewDeviceMessage", resourceCulture);
            }
        }
        
        internal static string SendCodeButton {
            get {
                return ResourceManager.GetString("SendCodeButton", resourceCulture);
            }
        }
        
        internal static string SentNewCode {
            get {
                return ResourceManager.GetString("SentNewCode", resourceCulture);
            }
        }
        
        internal static string InvalidMFATokenHeadingMessage {
            get {
                return ResourceManager.GetString("InvalidMFATokenHeadingMessage", resourceCulture);
            }
        }
        
        internal static string InvalidMFATokenMessage {
            get {
                return ResourceManager.GetString("InvalidMFATokenMessage", resourceCulture);
            }
        }
        
        internal static string MFATokenAlreadyVerifiedHeadingMessage {
            get {
                return ResourceManager.GetString("MFATokenAlreadyVerifiedHeadingMessage", resourceCulture);
            }
        }
        
        internal static string MFATokenAlreadyVerifiedMessage {
            get {
                return ResourceManager.GetString("MFATokenAlreadyVerifiedMessage", resourceCulture);
            }
        }
        
        internal static string MFATokenExpiredMessage {
            get {
                return ResourceManager.GetString("MFATokenExpiredMessage", resourceCulture);
            }
        }
        
        internal static string MFATokenLockedOutHeadingMessage {
            get {
                return ResourceManager.GetString("MFATokenLockedOutHeadingMessage", resourceCulture);
            }
        }
        
        internal static string MFATokenLockedOutMessage {
            get {
                return ResourceManager.GetString("MFATokenLockedOutMessage", resourceCulture);
            }
        }
        
        internal static string MFADeviceIdIsNotSameHeadingMessage {
            get {
                return ResourceManager.GetString("MFADeviceIdIsNotSameHeadingMessage", resourceCulture);
            }
        }
        
        internal static string MFADeviceIdIsNotSameMessage {
            get {
                return ResourceManager.GetString("MFADeviceIdIsNotSameMessage", resourceCulture);
            }
        }
        
        internal static string AccountErrorMessage {
            get {
                return ResourceManager.GetString("AccountErrorMessage", resourceCulture);
            }
        }
        
        internal static string OfferNotFoundTitle {
            get {
                return ResourceManager.GetString("OfferNotFoundTitle", resourceCulture);
            }
        }
        
        internal static string HomeTitle {
            get {
                return ResourceManager.GetString("HomeTitle", resourceCulture);
            }
        }
        
        internal static string GoodTitle {
            get {
                return ResourceManager.GetString("GoodTitle", resourceCulture);
            }
        }
        
        internal static string MorningTitle {
            get {
                return ResourceManager.GetString("MorningTitle", resourceCulture);
            }
        }
        
        internal static string AfternoonTitle {
            get {
                return ResourceManager.GetString("AfternoonTitle", resourceCulture);
            }
        }
        
        internal static string EveningTitle {
            get {
                return ResourceManager.GetString("EveningTitle", resourceCulture);
            }
        }
        
        internal static string NotificationMessageTitle {
            get {
                return ResourceManager.GetString("NotificationMessageTitle", resourceCulture);
            }
        }
        
        internal static string NotificationMessagesTitle {
            get {
                return ResourceManager.GetString("NotificationMessagesTitle", resourceCulture);
            }
        }
        
        internal static string MessageCenterTitle {
            get {
                return ResourceManager.GetString("MessageCenterTitle", resourceCulture);
            }
        }
        
        internal static string RewardCardTitleDefault {
            get {
                return ResourceManager.GetString("RewardCardTitleDefault", resourceCulture);
            }
        }
        
        internal static string RewardCardTitle1 {
            get {
                return ResourceManager.GetString("RewardCardTitle1", resourceCulture);
            }
        }
        
        internal static string RewardCardTitle2 {
            get {
                return ResourceManager.GetString("RewardCardTitle2", resourceCulture);
            }
        }
        
        internal static string RewardCardTitle3 {
            get {
                return ResourceManager.GetString("RewardCardTitle3", resourceCulture);
            }
        }
        
        internal static string RewardCardTitle4 {
            get {
                return ResourceManager.GetString("RewardCardTitle4", resourceCulture);
            }
        }
        
        internal static string RewardCardTitle5 {
            get {
                return ResourceManager.GetString("RewardCardTitle5", resourceCulture);
            }
        }
        
        internal static string RewardCardDetailRewardSingular {
            get {
                return ResourceManager.GetString("RewardCardDetailRewardSingular", resourceCulture);
            }
        }
        
        internal static string RewardCardDetailRewardPlural {
            get {
                return ResourceManager.GetString("RewardCardDetailRewardPlural", resourceCulture);
            }
        }
        
        internal static string RewardCategoryDetailSingular {
            get {
                return ResourceManager.GetString("RewardCategoryDetailSingular", resourceCulture);
            }
        }
        
        internal static string RewardCategoryDetailPlural {
            get {
                return ResourceManager.GetString("RewardCategoryDetailPlural", resourceCulture);
            }
        }
        
        internal static string RewardCardDetailDefault {
            get {
                return ResourceManager.GetString("RewardCardDetailDefault", resourceCulture);
            }
        }
        
        internal static string RewardCardDetail5 {
            get {
                return ResourceManager.GetString("RewardCardDetail5", resourceCulture);
            }
        }
        
        internal static string RewardCardButton {
            get {
                return ResourceManager.GetString("RewardCardButton", resourceCulture);
            }
        }
        
        internal static string LocationsTitle {
            get {
                return ResourceManager.GetString("LocationsTitle", resourceCulture);
            }
        }
        
        internal static string MoreTitle {
            get {
                return ResourceManager.GetString("MoreTitle", resourceCulture);
            }
        }
        
        internal static string SignInWith {
            get {
                return ResourceManager.GetString("SignInWith", resourceCulture);
            }
        }
        
        internal static string SignInWithEmail {
            get {
                return ResourceManager.GetString("SignInWithEmail", resourceCulture);
            }
        }
        
        internal static string PleaseEnterYourEmailAddress {
            get {
                return ResourceManager.GetString("PleaseEnterYourEmailAddress", resourceCulture);
            }
        }
        
        internal static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        internal static string PleaseEnterYourPassword {
            get {
                return ResourceManager.GetString("PleaseEnterYourPassword", resourceCulture);
            }
        }
        
        internal static string SomethingWentWrongError {
            get {
                return ResourceManager.GetString("SomethingWentWrongError", resourceCulture);
            }
        }
        
        internal static string AppleSignInError {
            get {
                return ResourceManager.GetString("AppleSignInError", resourceCulture);
            }
        }
        
        internal static string FavoriteBannerText {
            get {
                return ResourceManager.GetString("FavoriteBannerText", resourceCulture);
            }
        }
        
        internal static string OrderStatusText {
            get {
                return ResourceManager.GetString("OrderStatusText", resourceCulture);
            }
        }
        
        internal static string AddressIncompleteText {
            get {
                return ResourceManager.GetString("AddressIncompleteText", resourceCulture);
            }
        }
        
        internal static string AddressNotFound {
            get {
                return ResourceManager.GetString("AddressNotFound", resourceCulture);
            }
        }
        
        internal static string ConfirmAddressText {
            get {
                return ResourceManager.GetString("ConfirmAddressText", resourceCulture);
            }
        }
        
        internal static string PleaseConfirmYourAddressText {
            get {
                return ResourceManager.GetString("PleaseConfirmYourAddressText", resourceCulture);
            }
        }
        
        internal static string DeliveryAddressUnavailableText {
            get {
                return ResourceManager.GetString("DeliveryAddressUnavailableText", resourceCulture);
            }
        }
        
        internal static string InvalidPhoneNumberMessage {
            get {
                return ResourceManager.GetString("InvalidPhoneNumberMessage", resourceCulture);
            }
        }
        
        internal static string ChangePickupMethodText {
            get {
                return ResourceManager.GetString("ChangePickupMethodText", resourceCulture);
            }
        }
        
        internal static string ChangeAddressText {
            get {
                return ResourceManager.GetString("ChangeAddressText", resourceCulture);
            }
        }
        
        internal static string OpenInGoogleMaps {
            get {
                return ResourceManager.GetString("OpenInGoogleMaps", resourceCulture);
            }
        }
        
        internal static string OpenInAppleMaps {
            get {
                return ResourceManager.GetString("OpenInAppleMaps", resourceCulture);
            }
        }
        
        internal static string OpenInWaze {
            get {
                return ResourceManager.GetString("OpenInWaze", resourceCulture);
            }
        }
        
        internal static string OrderReceivedStatus {
            get {
                return ResourceManager.GetString("OrderReceivedStatus", resourceCulture);
            }
        }
        
        internal static string PickupinProgressStatus {
            get {
                return ResourceManager.GetString("PickupinProgressStatus", resourceCulture);
            }
        }
        
        internal static string OutForDeliveryStatus {
            get {
                return ResourceManager.GetString("OutForDeliveryStatus", resourceCulture);
            }
        }
        
        internal static string DeliveredStatus {
            get {
                return ResourceManager.GetString("DeliveredStatus", resourceCulture);
            }
        }
        
        internal static string DriverAssignedShortly {
            get {
                return ResourceManager.GetString("DriverAssignedShortly", resourceCulture);
            }
        }
        
        internal static string FromObleno {
            get {
                return ResourceManager.GetString("FromObleno", resourceCulture);
            }
        }
        
        internal static string AtObleno {
            get {
                return ResourceManager.GetString("AtObleno", resourceCulture);
            }
        }
        
        internal static string YourDriverIs {
            get {
                return ResourceManager.GetString("YourDriverIs", resourceCulture);
            }
        }

        internal static string DuplicateOrderTitle {
            get {
                return ResourceManager.GetString("DuplicateOrderTitle", resourceCulture);
            }
        }
        
        internal static string DuplicateOrderMessage {
            get {
                return ResourceManager.GetString("DuplicateOrderMessage", resourceCulture);
            }
        }

        internal static string ViewSimilarOrder {
            get {
                return ResourceManager.GetString("ViewSimilarOrder", resourceCulture);
            }
        }

        internal static string ContinueToCheckout {
            get {
                return ResourceManager.GetString("ContinueToCheckout", resourceCulture);
            }
        }

        internal static string PlaceNewOrder {
            get {
                return ResourceManager.GetString("PlaceNewOrder", resourceCulture);
            }
        }

        internal static string FirstPointText {
            get {
                return ResourceManager.GetString("FirstPointText", resourceCulture);
            }
        }

        internal static string ArriveRestaurantText {
            get {
                return ResourceManager.GetString("ArriveRestaurantText", resourceCulture);
            }
        }

        internal static string SecondPointText {
            get {
                return ResourceManager.GetString("SecondPointText", resourceCulture);
            }
        }

        internal static string ParkAnyOpenSpaceText {
            get {
                return ResourceManager.GetString("ParkAnyOpenSpaceText", resourceCulture);
            }
        }

        internal static string ThirdPointText {
            get {
                return ResourceManager.GetString("ThirdPointText", resourceCulture);
            }
        }

        internal static string SelectSignNumberText {
            get {
                return ResourceManager.GetString("SelectSignNumberText", resourceCulture);
            }
        }

        internal static string CheckInforCurbsideText {
            get {
                return ResourceManager.GetString("CheckInforCurbsideText", resourceCulture);
            }
        }

        internal static string ThanksCheckingInText {
            get {
                return ResourceManager.GetString("ThanksCheckingInText", resourceCulture);
            }
        }

        internal static string YourOrderWillBeReadyBetweenText {
            get {
                return ResourceManager.GetString("YourOrderWillBeReadyBetweenText", resourceCulture);
            }
        }

        internal static string BringYourSoonText {
            get {
                return ResourceManager.GetString("BringYourSoonText", resourceCulture);
            }
        }

        internal static string ChangeSpaceNumberText {
            get {
                return ResourceManager.GetString("ChangeSpaceNumberText", resourceCulture);
            }
        }

        internal static string NoOpenSpaceText {
            get {
                return ResourceManager.GetString("NoOpenSpaceText", resourceCulture);
            }
        }

        internal static string CheckInNoSpace {
            get {
                return ResourceManager.GetString("CheckInNoSpace", resourceCulture);
            }
        }

        internal static string ParkAsClose {
            get {
                return ResourceManager.GetString("ParkAsClose", resourceCulture);
            }
        }

        internal static string TurnOnHazards {
            get {
                return ResourceManager.GetString("TurnOnHazards", resourceCulture);
            }
        }

        internal static string TapCheckIn {
            get {
                return ResourceManager.GetString("TapCheckIn", resourceCulture);
            }
        }

        internal static string YoureDone {
            get {
                return ResourceManager.GetString("YoureDone", resourceCulture);
            }
        }

        internal static string WellBringOrder {
            get {
                return ResourceManager.GetString("WellBringOrder", resourceCulture);
            }
        }

        internal static string PressThisHazard {
            get {
                return ResourceManager.GetString("PressThisHazard", resourceCulture);
            }
        }

        internal static string CheckInButton {
            get {
                return ResourceManager.GetString("CheckInButton", resourceCulture);
            }
        }

        internal static string PreparingYourOrderTitleText {
            get {
                return ResourceManager.GetString("PreparingYourOrderTitleText", resourceCulture);
            }
        }
    }
}
