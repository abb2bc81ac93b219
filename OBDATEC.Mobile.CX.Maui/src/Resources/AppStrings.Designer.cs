namespace OBDATEC.Mobile.CX.Maui.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class AppStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("OBDATEC.Mobile.CX.Maui.Resources.AppStrings", typeof(AppStrings).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active.
        /// </summary>
        internal static string Active {
            get {
                return ResourceManager.GetString("Active", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Condiments.
        /// </summary>
        internal static string Condiments {
            get {
                return ResourceManager.GetString("Condiments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Facebook.
        /// </summary>
        internal static string Facebook {
            get {
                return ResourceManager.GetString("Facebook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearer.
        /// </summary>
        internal static string FacebookTokenType {
            get {
                return ResourceManager.GetString("FacebookTokenType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google.
        /// </summary>
        internal static string Google {
            get {
                return ResourceManager.GetString("Google", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearer.
        /// </summary>
        internal static string GoogleTokenType {
            get {
                return ResourceManager.GetString("GoogleTokenType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inactive.
        /// </summary>
        internal static string Inactive {
            get {
                return ResourceManager.GetString("Inactive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Basic.
        /// </summary>
        internal static string LocalLogInType {
            get {
                return ResourceManager.GetString("LocalLogInType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok, got it!.
        /// </summary>
        internal static string OkGotIt {
            get {
                return ResourceManager.GetString("OkGotIt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok.
        /// </summary>
        internal static string OkButton {
            get {
                return ResourceManager.GetString("OkButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not now.
        /// </summary>
        internal static string NotNowButton {
            get {
                return ResourceManager.GetString("NotNowButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        internal static string YesButton {
            get {
                return ResourceManager.GetString("YesButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter valid order total.
        /// </summary>
        internal static string EnterValidOrderTotal {
            get {
                return ResourceManager.GetString("EnterValidOrderTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load Funds.
        /// </summary>
        internal static string LoadFundsViewTitle {
            get {
                return ResourceManager.GetString("LoadFundsViewTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        internal static string NoButton {
            get {
                return ResourceManager.GetString("NoButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Avatar.
        /// </summary>
        internal static string ProfileImageType_Avatar {
            get {
                return ResourceManager.GetString("ProfileImageType_Avatar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Facebook.
        /// </summary>
        internal static string ProfileImageType_Facebook {
            get {
                return ResourceManager.GetString("ProfileImageType_Facebook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google.
        /// </summary>
        internal static string ProfileImageType_Google {
            get {
                return ResourceManager.GetString("ProfileImageType_Google", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Almost Done.
        /// </summary>
        internal static string SignUpAlmostDoneMessage {
            get {
                return ResourceManager.GetString("SignUpAlmostDoneMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Social.
        /// </summary>
        internal static string Social {
            get {
                return ResourceManager.GetString("Social", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Password.
        /// </summary>
        internal static string BiometricInvalidPasswordTitle {
            get {
                return ResourceManager.GetString("BiometricInvalidPasswordTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Re-enable.
        /// </summary>
        internal static string BiometricReenableButton {
            get {
                return ResourceManager.GetString("BiometricReenableButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset password.
        /// </summary>
        internal static string BiometricResetPasswordButton {
            get {
                return ResourceManager.GetString("BiometricResetPasswordButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sign in with password.
        /// </summary>
        internal static string SignInWithPasswordButton {
            get {
                return ResourceManager.GetString("SignInWithPasswordButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stickers.
        /// </summary>
        internal static string Stickers {
            get {
                return ResourceManager.GetString("Stickers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obleno Love!.
        /// </summary>
        internal static string OblenoLove {
            get {
                return ResourceManager.GetString("OblenoLove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No internet connection.
        /// </summary>
        internal static string NoInternetConnectionHeading {
            get {
                return ResourceManager.GetString("NoInternetConnectionHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obleno App Error.
        /// </summary>
        internal static string SystemErrorHeading {
            get {
                return ResourceManager.GetString("SystemErrorHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account not found.
        /// </summary>
        internal static string AccountDoesNotExistsHeading {
            get {
                return ResourceManager.GetString("AccountDoesNotExistsHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account History.
        /// </summary>
        internal static string AccountHistoryHeading {
            get {
                return ResourceManager.GetString("AccountHistoryHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card already exists.
        /// </summary>
        internal static string CardExistsHeading {
            get {
                return ResourceManager.GetString("CardExistsHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Username or Password.
        /// </summary>
        internal static string InvalidUsernameOrPasswordHeading {
            get {
                return ResourceManager.GetString("InvalidUsernameOrPasswordHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Something&apos;s not working.
        /// </summary>
        internal static string LoginNotWorkingHeading {
            get {
                return ResourceManager.GetString("LoginNotWorkingHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No locations found.
        /// </summary>
        internal static string NoLocationsFoundHeading {
            get {
                return ResourceManager.GetString("NoLocationsFoundHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No locations found within {0} miles.
        /// </summary>
        internal static string NoLocationsFoundWithin {
            get {
                return ResourceManager.GetString("NoLocationsFoundWithin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account is locked.
        /// </summary>
        internal static string AccountLockedHeading {
            get {
                return ResourceManager.GetString("AccountLockedHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email address already exists.
        /// </summary>
        internal static string EmailAlreadyExistsWithSocialHeading {
            get {
                return ResourceManager.GetString("EmailAlreadyExistsWithSocialHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email already in use.
        /// </summary>
        internal static string EmailAccountAlreadyExistsHeading {
            get {
                return ResourceManager.GetString("EmailAccountAlreadyExistsHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Must be 21 years or older.
        /// </summary>
        internal static string AgeRequirementNotMetHeading {
            get {
                return ResourceManager.GetString("AgeRequirementNotMetHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to create profile.
        /// </summary>
        internal static string UnableToCreateProfileHeading {
            get {
                return ResourceManager.GetString("UnableToCreateProfileHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection timed out.
        /// </summary>
        internal static string ConnectionTimeoutHeading {
            get {
                return ResourceManager.GetString("ConnectionTimeoutHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Session timed out.
        /// </summary>
        internal static string SessionTimeoutHeading {
            get {
                return ResourceManager.GetString("SessionTimeoutHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Facebook Not Connecting.
        /// </summary>
        internal static string FacebookNotConnectingHeading {
            get {
                return ResourceManager.GetString("FacebookNotConnectingHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Not Connecting.
        /// </summary>
        internal static string GoogleNotConnectingHeading {
            get {
                return ResourceManager.GetString("GoogleNotConnectingHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date of Birth Required.
        /// </summary>
        internal static string AgeVerificationHeading {
            get {
                return ResourceManager.GetString("AgeVerificationHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email already in use.
        /// </summary>
        internal static string EmailAlreadyInUseHeading {
            get {
                return ResourceManager.GetString("EmailAlreadyInUseHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email address not found.
        /// </summary>
        internal static string EmailAddressNotFoundHeading {
            get {
                return ResourceManager.GetString("EmailAddressNotFoundHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Facebook has control over your Password.
        /// </summary>
        internal static string NoPasswordCurrentlyExistsFacebookHeading {
            get {
                return ResourceManager.GetString("NoPasswordCurrentlyExistsFacebookHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google has control over your Password.
        /// </summary>
        internal static string NoPasswordCurrentlyExistsGoogleHeading {
            get {
                return ResourceManager.GetString("NoPasswordCurrentlyExistsGoogleHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account is Linked.
        /// </summary>
        internal static string SocialAccountLinkedHeading {
            get {
                return ResourceManager.GetString("SocialAccountLinkedHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Problem sending email.
        /// </summary>
        internal static string ProblemSendingEmailHeading {
            get {
                return ResourceManager.GetString("ProblemSendingEmailHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to Forget Password.
        /// </summary>
        internal static string ForgotPasswordNotAllowedHeading {
            get {
                return ResourceManager.GetString("ForgotPasswordNotAllowedHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password has been reset.
        /// </summary>
        internal static string PasswordSuccessfullyResetHeading {
            get {
                return ResourceManager.GetString("PasswordSuccessfullyResetHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password has expired.
        /// </summary>
        internal static string TemporaryPasswordExpiredHeading {
            get {
                return ResourceManager.GetString("TemporaryPasswordExpiredHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Password.
        /// </summary>
        internal static string TemporaryPasswordInvalidHeading {
            get {
                return ResourceManager.GetString("TemporaryPasswordInvalidHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm your location.
        /// </summary>
        internal static string ConfirmYourLocation {
            get {
                return ResourceManager.GetString("ConfirmYourLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find your menu.
        /// </summary>
        internal static string FindYourMenu {
            get {
                return ResourceManager.GetString("FindYourMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location Service is disabled.
        /// </summary>
        internal static string LocationServiceDisabledHeading {
            get {
                return ResourceManager.GetString("LocationServiceDisabledHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notifications are Turned Off.
        /// </summary>
        internal static string PushNotificationServiceDisabledHeading {
            get {
                return ResourceManager.GetString("PushNotificationServiceDisabledHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location Services are currently disabled.
        ///
        ///To proceed, please change the Settings of the phone to: follow system.
        ///
        ///If you are having trouble placing an order, you can also manually choose your location..
        /// </summary>
        internal static string LocationServiceDisabledMessage {
            get {
                return ResourceManager.GetString("LocationServiceDisabledMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To get your current location, turn GPS on in your Device Settings.
        /// </summary>
        internal static string GpsDisabledMessage {
            get {
                return ResourceManager.GetString("GpsDisabledMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not ask again for this session.
        /// </summary>
        internal static string DoNotAskMessage {
            get {
                return ResourceManager.GetString("DoNotAskMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Great! Update your Current Location.
        ///
        ///Or manually choose location..
        /// </summary>
        internal static string GpsEnabledMessage {
            get {
                return ResourceManager.GetString("GpsEnabledMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password has expired. Sign in using password.
        /// </summary>
        internal static string TemporaryPasswordInvalidInlineMessage {
            get {
                return ResourceManager.GetString("TemporaryPasswordInvalidInlineMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password Not Reset.
        /// </summary>
        internal static string PasswordNotResetHeading {
            get {
                return ResourceManager.GetString("PasswordNotResetHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Profile Not Updated.
        /// </summary>
        internal static string UnableToLoadProfileHeading {
            get {
                return ResourceManager.GetString("UnableToLoadProfileHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to •.
        /// </summary>
        internal static string c {
            get {
                return ResourceManager.GetString("c", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password Not Changed.
        /// </summary>
        internal static string InvalidPasswordHeading {
            get {
                return ResourceManager.GetString("InvalidPasswordHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Profile picture not updated.
        /// </summary>
        internal static string UnableToChangePasswordHeading {
            get {
                return ResourceManager.GetString("UnableToChangePasswordHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Profile picture not updated.
        /// </summary>
        internal static string UnableToLoadProfilePictureHeading {
            get {
                return ResourceManager.GetString("UnableToLoadProfilePictureHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occured updating your profile details and your profile has not been updated..
        /// </summary>
        internal static string UnableToSaveProfileMessage {
            get {
                return ResourceManager.GetString("UnableToSaveProfileMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Profile picture not updated.
        /// </summary>
        internal static string UnableToSetProfilePictureHeading {
            get {
                return ResourceManager.GetString("UnableToSetProfilePictureHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account is Not Linked.
        /// </summary>
        internal static string UnableToLinkAccountHeading {
            get {
                return ResourceManager.GetString("UnableToLinkAccountHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account is Not Unlinked.
        /// </summary>
        internal static string UnableToUnlinkAccountHeading {
            get {
                return ResourceManager.GetString("UnableToUnlinkAccountHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card Update Failed.
        /// </summary>
        internal static string UnableToSaveCardHeading {
            get {
                return ResourceManager.GetString("UnableToSaveCardHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This card is already attached to the logged in account..
        /// </summary>
        internal static string CardExistsMessage {
            get {
                return ResourceManager.GetString("CardExistsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please double-check your internet settings..
        /// </summary>
        internal static string NoInternetConnectionMessage {
            get {
                return ResourceManager.GetString("NoInternetConnectionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please try again soon..
        /// </summary>
        internal static string SystemErrorMessage {
            get {
                return ResourceManager.GetString("SystemErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please update email or phone number, or create an account..
        /// </summary>
        internal static string AccountDoesNotExistsMessage {
            get {
                return ResourceManager.GetString("AccountDoesNotExistsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please update your credentials..
        /// </summary>
        internal static string InvalidUsernameOrPasswordMessage {
            get {
                return ResourceManager.GetString("InvalidUsernameOrPasswordMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We’re not sure what wrong; please double-check your user credentials..
        /// </summary>
        internal static string LoginNotWorkingMessage {
            get {
                return ResourceManager.GetString("LoginNotWorkingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please contact customer support for more information..
        /// </summary>
        internal static string AccountLockedMessage {
            get {
                return ResourceManager.GetString("AccountLockedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please try another email or, if you already have an account, sign in using the &apos;forgot your password?&apos; button below..
        /// </summary>
        internal static string EmailAlreadyExistsWithSocialMessage {
            get {
                return ResourceManager.GetString("EmailAlreadyExistsWithSocialMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Try another email or, if you already have an account, sign in using the &apos;forgot your password?&apos; button below..
        /// </summary>
        internal static string EmailAccountAlreadyExistsMessage {
            get {
                return ResourceManager.GetString("EmailAccountAlreadyExistsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only individuals age 21 or older may set up account.
        ///
        ///You may also wish to review our Terms of Service..
        /// </summary>
        internal static string AgeRequirementNotMetMessage {
            get {
                return ResourceManager.GetString("AgeRequirementNotMetMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred creating your profile. Please try again..
        /// </summary>
        internal static string UnableToCreateProfileMessage {
            get {
                return ResourceManager.GetString("UnableToCreateProfileMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please check your connection, then try again..
        /// </summary>
        internal static string ConnectionTimeoutMessage {
            get {
                return ResourceManager.GetString("ConnectionTimeoutMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your login session has expired. Please log in again..
        /// </summary>
        internal static string SessionTimeoutMessage {
            get {
                return ResourceManager.GetString("SessionTimeoutMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please close Facebook and try again or try again later..
        /// </summary>
        internal static string FacebookNotConnectingMessage {
            get {
                return ResourceManager.GetString("FacebookNotConnectingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please close Google and try again or try again later..
        /// </summary>
        internal static string GoogleNotConnectingMessage {
            get {
                return ResourceManager.GetString("GoogleNotConnectingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, but we are unable to create your account without a valid date of birth..
        /// </summary>
        internal static string AgeVerificationMessage {
            get {
                return ResourceManager.GetString("AgeVerificationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please change or remove the email address, or if you already have an account sign in using the ‘Forgot Password’ button..
        /// </summary>
        internal static string EmailAlreadyInUseMessage {
            get {
                return ResourceManager.GetString("EmailAlreadyInUseMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please try another email or sign up for an account..
        /// </summary>
        internal static string EmailAddressNotFoundMessage {
            get {
                return ResourceManager.GetString("EmailAddressNotFoundMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This password cannot be changed because your password is managed by Facebook..
        /// </summary>
        internal static string NoPasswordCurrentlyExistsFacebookMessage {
            get {
                return ResourceManager.GetString("NoPasswordCurrentlyExistsFacebookMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This password cannot be changed because your password is managed by Google..
        /// </summary>
        internal static string NoPasswordCurrentlyExistsGoogleMessage {
            get {
                return ResourceManager.GetString("NoPasswordCurrentlyExistsGoogleMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This password cannot be changed because your password is managed by Apple..
        /// </summary>
        internal static string NoPasswordCurrentlyExistsAppleMessage {
            get {
                return ResourceManager.GetString("NoPasswordCurrentlyExistsAppleMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This account has already been linked..
        /// </summary>
        internal static string SocialAccountLinkedMessage {
            get {
                return ResourceManager.GetString("SocialAccountLinkedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weâ€™re having trouble sending an email right now. Please try again soon..
        /// </summary>
        internal static string ProblemSendingEmailMessage {
            get {
                return ResourceManager.GetString("ProblemSendingEmailMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We are unable to update this password because it must be changed there..
        /// </summary>
        internal static string ForgotPasswordNotAllowedMessage {
            get {
                return ResourceManager.GetString("ForgotPasswordNotAllowedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You may now use your new password to sign in..
        /// </summary>
        internal static string PasswordSuccessfullyResetMessage {
            get {
                return ResourceManager.GetString("PasswordSuccessfullyResetMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your temporary password is not valid. Please sign in using your normal password..
        /// </summary>
        internal static string TemporaryPasswordInvalidMessage {
            get {
                return ResourceManager.GetString("TemporaryPasswordInvalidMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your temporary password is no longer valid. To restore access, please use the “sign in using password” button below..
        /// </summary>
        internal static string TemporaryPasswordExpiredMessage {
            get {
                return ResourceManager.GetString("TemporaryPasswordExpiredMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please try again..
        /// </summary>
        internal static string PasswordNotResetMessage {
            get {
                return ResourceManager.GetString("PasswordNotResetMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred updating your Profile…our team has been alerted. Please try again..
        /// </summary>
        internal static string UnableToLoadProfileMessage {
            get {
                return ResourceManager.GetString("UnableToLoadProfileMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Congratulations! Please sign in again with your new password..
        /// </summary>
        internal static string InvalidPasswordMessage {
            get {
                return ResourceManager.GetString("InvalidPasswordMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Congratulations! Please sign in again with your new password..
        /// </summary>
        internal static string UnableToChangePasswordMessage {
            get {
                return ResourceManager.GetString("UnableToChangePasswordMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We are unable to set the image at this time. We apologize for the inconvenience. Please check network connection or try again later..
        /// </summary>
        internal static string UnableToLoadProfilePictureMessage {
            get {
                return ResourceManager.GetString("UnableToLoadProfilePictureMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We are unable to set the image at this time. We apologize for the inconvenience. Please try again later or choose another image..
        /// </summary>
        internal static string UnableToSetProfilePictureMessage {
            get {
                return ResourceManager.GetString("UnableToSetProfilePictureMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error has occurred and profile has not been updated. Please try again..
        /// </summary>
        internal static string UnableToLinkAccountMessage {
            get {
                return ResourceManager.GetString("UnableToLinkAccountMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adjust your search and tap refresh to try again..
        /// </summary>
        internal static string NoLocationsFoundMessage {
            get {
                return ResourceManager.GetString("NoLocationsFoundMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error has occurred and profile has not been updated. Please try again..
        /// </summary>
        internal static string UnableToUnlinkAccountMessage {
            get {
                return ResourceManager.GetString("UnableToUnlinkAccountMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok There&apos;s Been A Problem.
        /// </summary>
        internal static string UnableToReadCardHeading {
            get {
                return ResourceManager.GetString("UnableToReadCardHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We are unable to process the image at this time. We apologize for the inconvenience. Please check network connection or try again later..
        /// </summary>
        internal static string UnableToReadCardMessage {
            get {
                return ResourceManager.GetString("UnableToReadCardMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok There&apos;s Been A Problem.
        /// </summary>
        internal static string UnableToLinkPaypalHeading {
            get {
                return ResourceManager.GetString("UnableToLinkPaypalHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to enable camera.
        /// </summary>
        internal static string CameraPermissionDeniedHeading {
            get {
                return ResourceManager.GetString("CameraPermissionDeniedHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We are unable to link your account to Paypal at this time. We apologize for the inconvenience. Please try again later or pick another payment type..
        /// </summary>
        internal static string UnableToLinkPaypalMessage {
            get {
                return ResourceManager.GetString("UnableToLinkPaypalMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok There&apos;s Been A Problem.
        /// </summary>
        internal static string PaymentUnauthorizedHeading {
            get {
                return ResourceManager.GetString("PaymentUnauthorizedHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To authorize this transaction, you will need to change which day you use your Wallet in this app.
        ///
        ///Example: If you typically use your MasterCard on Tuesday and Friday, you will need to choose Tuesday or Friday in order to complete your order today….
        /// </summary>
        internal static string PaymentUnauthorizedMessage {
            get {
                return ResourceManager.GetString("PaymentUnauthorizedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok There&apos;s Been A Problem.
        /// </summary>
        internal static string CardErrorHeading {
            get {
                return ResourceManager.GetString("CardErrorHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please review the expiration date of your card. Try again with a different card, if problem persists..
        /// </summary>
        internal static string CardErrorMessage {
            get {
                return ResourceManager.GetString("CardErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok There&apos;s Been A Problem.
        /// </summary>
        internal static string UnableToLoadPaymentOnGiftCardHeading {
            get {
                return ResourceManager.GetString("UnableToLoadPaymentOnGiftCardHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We are unable to to define your gift card location at this time. We apologize for the inconvenience. Please check network connection or try again later..
        /// </summary>
        internal static string UnableToLoadPaymentOnGiftCardMessage {
            get {
                return ResourceManager.GetString("UnableToLoadPaymentOnGiftCardMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We are unable to retrieve your payment methods at this time. We apologize for the inconvenience. Please check network connection or try again later..
        /// </summary>
        internal static string UnableToRetrievePaymentMethodsHeading {
            get {
                return ResourceManager.GetString("UnableToRetrievePaymentMethodsHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We are unable to retrieve your payment methods at this time. We apologize for the inconvenience. Please check network connection or try again later..
        /// </summary>
        internal static string UnableToRetrievePaymentMethodsMessage {
            get {
                return ResourceManager.GetString("UnableToRetrievePaymentMethodsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok There&apos;s Been A Problem.
        /// </summary>
        internal static string DeleteCardHeading {
            get {
                return ResourceManager.GetString("DeleteCardHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We are unable to process this at this time. We apologize for the inconvenience. Please check network connection or try again later..
        /// </summary>
        internal static string DeleteCardMessage {
            get {
                return ResourceManager.GetString("DeleteCardMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There&apos;s Been a Problem.
        /// </summary>
        internal static string UnableToRetrieveCreditCardHeading {
            get {
                return ResourceManager.GetString("UnableToRetrieveCreditCardHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please double-check the card number, and the expiration date of your card. Try again with a different card, if problem persists..
        /// </summary>
        internal static string UnableToRetrieveCreditCardMessage {
            get {
                return ResourceManager.GetString("UnableToRetrieveCreditCardMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok There&apos;s Been A Problem.
        /// </summary>
        internal static string UnableToSaveAutoReloadHeading {
            get {
                return ResourceManager.GetString("UnableToSaveAutoReloadHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We are not able to reload your gift card at the moment. We apologize for the inconvenience. Please try again later..
        /// </summary>
        internal static string UnableToSaveAutoReloadMessage {
            get {
                return ResourceManager.GetString("UnableToSaveAutoReloadMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Try Again.
        /// </summary>
        internal static string UnableToRetrievePaymentMethodHeading {
            get {
                return ResourceManager.GetString("UnableToRetrievePaymentMethodHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please double-check your payment method..
        /// </summary>
        internal static string UnableToRetrievePaymentMethodMessage {
            get {
                return ResourceManager.GetString("UnableToRetrievePaymentMethodMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InvalidGiftCardAndPINCombination.
        /// </summary>
        internal static string InvalidGiftCardAndPINCombinationHeading {
            get {
                return ResourceManager.GetString("InvalidGiftCardAndPINCombinationHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please double-check your Gift Card details via the link included with the email.
        /// </summary>
        internal static string InvalidGiftCardAndPINCombinationMessage {
            get {
                return ResourceManager.GetString("InvalidGiftCardAndPINCombinationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok There&apos;s Been A Problem.
        /// </summary>
        internal static string UnableToRetrieveGiftCardNumberAndPINHeading {
            get {
                return ResourceManager.GetString("UnableToRetrieveGiftCardNumberAndPINHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please double-check all the numbers of your card and try again..
        /// </summary>
        internal static string UnableToRetrieveGiftCardNumberAndPINMessage {
            get {
                return ResourceManager.GetString("UnableToRetrieveGiftCardNumberAndPINMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok There&apos;s Been A Problem.
        /// </summary>
        internal static string TransferAmountExceedsBalanceLimitHeading {
            get {
                return ResourceManager.GetString("TransferAmountExceedsBalanceLimitHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TransferAmountExceedsBalanceLimit.
        /// </summary>
        internal static string TransferAmountExceedsBalanceLimitMessage {
            get {
                return ResourceManager.GetString("TransferAmountExceedsBalanceLimitMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok There&apos;s Been A Problem.
        /// </summary>
        internal static string UnableToTransferBalanceHeading {
            get {
                return ResourceManager.GetString("UnableToTransferBalanceHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please double-check all the details of your Info Card and try again..
        /// </summary>
        internal static string UnableToTransferBalanceMessage {
            get {
                return ResourceManager.GetString("UnableToTransferBalanceMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok There&apos;s Been A Problem.
        /// </summary>
        internal static string UnableToRetrieveGiftCardNumberHeading {
            get {
                return ResourceManager.GetString("UnableToRetrieveGiftCardNumberHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We are unable to update your Gift Card Number at this time. We apologize for the inconvenience. Please check network connection or try again later..
        /// </summary>
        internal static string UnableToRetrieveGiftCardNumberMessage {
            get {
                return ResourceManager.GetString("UnableToRetrieveGiftCardNumberMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok There&apos;s Been A Problem.
        /// </summary>
        internal static string UpdateAutomaticReloadSettingsHeading {
            get {
                return ResourceManager.GetString("UpdateAutomaticReloadSettingsHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We are unable to update the settings at this time. We apologize for the inconvenience. Please check network connection or try again later..
        /// </summary>
        internal static string UpdateAutomaticReloadSettingsMessage {
            get {
                return ResourceManager.GetString("UpdateAutomaticReloadSettingsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have selected options that go beyond the set balance limit.
        ///
        ///Please change the amount you would like to load, or update your balance settings..
        /// </summary>
        internal static string AutoReloadWhenBelowExceedBalanceHeading {
            get {
                return ResourceManager.GetString("AutoReloadWhenBelowExceedBalanceHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please change the amount you would like to load, or update your balance settings..
        /// </summary>
        internal static string AutoReloadWhenBelowExceedBalanceMessage {
            get {
                return ResourceManager.GetString("AutoReloadWhenBelowExceedBalanceMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load {0} into your account?.
        /// </summary>
        internal static string GiftCardLoadXIntoYourAccount {
            get {
                return ResourceManager.GetString("GiftCardLoadXIntoYourAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} will be charged.
        /// </summary>
        internal static string GiftCardLoadYourCardWillBeCharged {
            get {
                return ResourceManager.GetString("GiftCardLoadYourCardWillBeCharged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your PayPal account will be charged {0}..
        /// </summary>
        internal static string GiftCardLoadYourPayPalWillBeCharged {
            get {
                return ResourceManager.GetString("GiftCardLoadYourPayPalWillBeCharged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load.
        /// </summary>
        internal static string LoadTitle {
            get {
                return ResourceManager.GetString("LoadTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage.
        /// </summary>
        internal static string ManageTitle {
            get {
                return ResourceManager.GetString("ManageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer Obleno Gift Card Balance.
        /// </summary>
        internal static string TransferOblenoGiftCardBalanceTitle {
            get {
                return ResourceManager.GetString("TransferOblenoGiftCardBalanceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add to Apple Wallet.
        /// </summary>
        internal static string AddToAppleWalletTitle {
            get {
                return ResourceManager.GetString("AddToAppleWalletTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gift card has been loaded!.
        /// </summary>
        internal static string YourAccountHasBeenLoaded {
            get {
                return ResourceManager.GetString("YourAccountHasBeenLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card has been added to your Apple wallet!.
        /// </summary>
        internal static string BalanceUpdatedSuccesful {
            get {
                return ResourceManager.GetString("BalanceUpdatedSuccesful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load Funds.
        /// </summary>
        internal static string LoadFunds {
            get {
                return ResourceManager.GetString("LoadFunds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turn on your camera to use the QR code payment. Go to your settings and change the #TextMagicSetting.Camera# setting to enabled?.
        /// </summary>
        internal static string CameraPermissionDeniedMessage {
            get {
                return ResourceManager.GetString("CameraPermissionDeniedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Settings.
        /// </summary>
        internal static string UpdateSettingsButton {
            get {
                return ResourceManager.GetString("UpdateSettingsButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok, thanks.
        /// </summary>
        internal static string OkThanks {
            get {
                return ResourceManager.GetString("OkThanks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No thanks.
        /// </summary>
        internal static string NoThanksButton {
            get {
                return ResourceManager.GetString("NoThanksButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        internal static string SettingsButton {
            get {
                return ResourceManager.GetString("SettingsButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        internal static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to edit order button.
        /// </summary>
        internal static string RegionalModifierEditOrderButton {
            get {
                return ResourceManager.GetString("RegionalModifierEditOrderButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to start new order button.
        /// </summary>
        internal static string RegionalItemChooseNewButton {
            get {
                return ResourceManager.GetString("RegionalItemChooseNewButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to start new order button.
        /// </summary>
        internal static string RegionalSelectNewLocationButton {
            get {
                return ResourceManager.GetString("RegionalSelectNewLocationButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Looks like this location doesn&apos;t offer something you added. Please select a different location above or pick another.
        ///
        ///You can also edit your order or cancel it next..
        /// </summary>
        internal static string RegionalModifierTitle {
            get {
                return ResourceManager.GetString("RegionalModifierTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to #\xD83D\xDE12# sorry for the inconvenience.
        ///
        ///Looks like this location doesn&apos;t offer something you added. Please select a different location above or pick another.
        ///
        ///You can also edit your order or cancel..
        /// </summary>
        internal static string RegionalModifierMessage {
            get {
                return ResourceManager.GetString("RegionalModifierMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to looks like this location is currently unavailable..
        /// </summary>
        internal static string RegionalRedMessage {
            get {
                return ResourceManager.GetString("RegionalRedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to we can&apos;t find an item.
        /// </summary>
        internal static string RegionalItemTitle {
            get {
                return ResourceManager.GetString("RegionalItemTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to #\xD83D\xDE12# sorry for the inconvenience.
        ///
        ///Looks like we can&apos;t find an item for this location. Please select a different location above or start a new order..
        /// </summary>
        internal static string RegionalItemMessage {
            get {
                return ResourceManager.GetString("RegionalItemMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string CancelButton {
            get {
                return ResourceManager.GetString("CancelButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Try again.
        /// </summary>
        internal static string TryAgainButton {
            get {
                return ResourceManager.GetString("TryAgainButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok, got it!.
        /// </summary>
        internal static string OkGotItButton {
            get {
                return ResourceManager.GetString("OkGotItButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok, see you then!.
        /// </summary>
        internal static string OkSeeYouThenButton {
            get {
                return ResourceManager.GetString("OkSeeYouThenButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resend Email.
        /// </summary>
        internal static string ResendEmailButton {
            get {
                return ResourceManager.GetString("ResendEmailButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Agree.
        /// </summary>
        internal static string AgreeButton {
            get {
                return ResourceManager.GetString("AgreeButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disagree.
        /// </summary>
        internal static string DisagreeButton {
            get {
                return ResourceManager.GetString("DisagreeButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have #REWARDS POINTS# points from a recent purchase. Log in and sign up for deals, rewards and all your orders..
        /// </summary>
        internal static string RewardsPushMessage {
            get {
                return ResourceManager.GetString("RewardsPushMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resend temporary password.
        /// </summary>
        internal static string ResendPasswordButton {
            get {
                return ResourceManager.GetString("ResendPasswordButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sign in.
        /// </summary>
        internal static string SignInButton {
            get {
                return ResourceManager.GetString("SignInButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maybe later.
        /// </summary>
        internal static string SignUpLaterButton {
            get {
                return ResourceManager.GetString("SignUpLaterButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        internal static string CloseButton {
            get {
                return ResourceManager.GetString("CloseButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Details.
        /// </summary>
        internal static string Details {
            get {
                return ResourceManager.GetString("Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        internal static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm your email.
        /// </summary>
        internal static string AuthenticateEmailToContinueTitle {
            get {
                return ResourceManager.GetString("AuthenticateEmailToContinueTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string Default {
            get {
                return ResourceManager.GetString("Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Card?.
        /// </summary>
        internal static string DeleteCardTitle {
            get {
                return ResourceManager.GetString("DeleteCardTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Card.
        /// </summary>
        internal static string DeleteCardYesButton {
            get {
                return ResourceManager.GetString("DeleteCardYesButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Information.
        /// </summary>
        internal static string PaymentContactInfo {
            get {
                return ResourceManager.GetString("PaymentContactInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AmericanExpress.
        /// </summary>
        internal static string AmericanExpress {
            get {
                return ResourceManager.GetString("AmericanExpress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apple Pay.
        /// </summary>
        internal static string ApplePay {
            get {
                return ResourceManager.GetString("ApplePay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discover.
        /// </summary>
        internal static string Discover {
            get {
                return ResourceManager.GetString("Discover", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MasterCard.
        /// </summary>
        internal static string MasterCard {
            get {
                return ResourceManager.GetString("MasterCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PayPal.
        /// </summary>
        internal static string PayPal {
            get {
                return ResourceManager.GetString("PayPal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visa.
        /// </summary>
        internal static string Visa {
            get {
                return ResourceManager.GetString("Visa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obleno Gift Card.
        /// </summary>
        internal static string OblenoGiftCard {
            get {
                return ResourceManager.GetString("OblenoGiftCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Egg.
        /// </summary>
        internal static string Egg {
            get {
                return ResourceManager.GetString("Egg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fish.
        /// </summary>
        internal static string Fish {
            get {
                return ResourceManager.GetString("Fish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gluten.
        /// </summary>
        internal static string Gluten {
            get {
                return ResourceManager.GetString("Gluten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Milk.
        /// </summary>
        internal static string Milk {
            get {
                return ResourceManager.GetString("Milk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MSG.
        /// </summary>
        internal static string MSG {
            get {
                return ResourceManager.GetString("MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Peanuts.
        /// </summary>
        internal static string Peanuts {
            get {
                return ResourceManager.GetString("Peanuts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soy.
        /// </summary>
        internal static string Soy {
            get {
                return ResourceManager.GetString("Soy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Treenuts.
        /// </summary>
        internal static string Treenuts {
            get {
                return ResourceManager.GetString("Treenuts", resourceCulture);
            }
        }
    }
}
