/*
 * Asynchronous contract for account work: sign-up, sign-in and social linking, profile and
 * password changes, push and email registration, messages, delivery addresses, wallet passes and
 * per-user counters. Every member returns a Task, and many reads take a fromCache or useCache flag
 * that the caller chooses on each call. Several members form Get/Update or Save/Delete pairs over
 * one type, such as completed order ids, the completed order count, delivery address lists and the
 * selected delivery address.
 */
using System.Collections.Generic;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Braze;
using OBDATEC.Mobile.CX.Dtos.PopID;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Services.Account;

public interface IAccountService
{
    /// <summary>
    /// Task is written as global::System.Threading.Tasks.Task so that the name binds to the
    /// framework type whatever other Task the using directives bring in.
    /// </summary>
    global::System.Threading.Tasks.Task CreateAccountAsync(SignupRequest signupRequest);
    global::System.Threading.Tasks.Task SocialLoginAsync(ExternalSignupRequest externalSignupRequest);
    global::System.Threading.Tasks.Task LoginAsync(LoginRequest loginRequest);
    /// <summary>
    /// Takes the same LoginRequest as LoginAsync, but returns a bool instead of completing with no
    /// result.
    /// </summary>
    global::System.Threading.Tasks.Task<bool> CheckPasswordAsync(LoginRequest loginRequest);
    /// <summary>
    /// fromCache defaults to true, so a call with no argument passes true;
    /// InsertProfileToCacheAsync takes the same User type that this returns.
    /// </summary>
    global::System.Threading.Tasks.Task<User> GetProfileAsync(bool fromCache = true);
    global::System.Threading.Tasks.Task UpdateProfileAsync(List<Property> properties);
    global::System.Threading.Tasks.Task ChangePasswordRequestAsync(ChangePasswordRequest changePasswordRequest);
    global::System.Threading.Tasks.Task ResetPasswordAsync(EmailRequest emailRequest);
    global::System.Threading.Tasks.Task LinkAccountAsync(ExternalTokenRequest tokenRequest);
    global::System.Threading.Tasks.Task UnlinkAccountAsync(string id, string issuer);
    global::System.Threading.Tasks.Task LogoutAsync();
    global::System.Threading.Tasks.Task<UserExistsResponse> DoesAccountExistAsync(UserExistsRequest request);
    global::System.Threading.Tasks.Task<string> GetGoogleAccessTokenAsync(GoogleGrantRequest googleGrantRequest);
    /// <summary>
    /// Takes the same ExternalTokenRequest as LinkAccountAsync, but yields a User.
    /// </summary>
    global::System.Threading.Tasks.Task<User> ResolveSocialUserAsync(ExternalTokenRequest request);
    /// <summary>
    /// The two validation methods take the request types used by CreateAccountAsync and by external
    /// sign-up, and return no value, so they report nothing beyond the task completing or faulting.
    /// </summary>
    global::System.Threading.Tasks.Task ValidateEmailSignUpRequestAsync(SignupRequest signupRequest);
    global::System.Threading.Tasks.Task ValidateExternalSignUpRequestAsync(ExternalParams externalParams);
    global::System.Threading.Tasks.Task ResendEmailValidationRequestAsync(EmailRequest emailRequest);
    /// <summary>
    /// Unlike GetProfileAsync, fromCache has no default here and must be passed on every call.
    /// </summary>
    global::System.Threading.Tasks.Task<AccountHistory> GetAccountHistoryAsync(bool fromCache);
    global::System.Threading.Tasks.Task<AccountSummary> GetAccountSummaryAsync(bool fromCache);
    global::System.Threading.Tasks.Task<bool> GetIsTermsAndConditionLatestAsync();
    global::System.Threading.Tasks.Task AcceptTermsAndConditionsAsync();
    global::System.Threading.Tasks.Task InsertProfileToCacheAsync(User user);
    global::System.Threading.Tasks.Task<PushRegistrationResponse> RegisterPushNotificationAsync(
        PushRegistrationRequest pushRegistrationRequest);
    global::System.Threading.Tasks.Task DeregisterPushNotificationAsync(bool isLogout);
    global::System.Threading.Tasks.Task RegisterEmailNotificationAsync();
    global::System.Threading.Tasks.Task DeregisterEmailNotificationAsync();
    global::System.Threading.Tasks.Task SendMobileAdvertiserIDAsync(MobileAdvertisingRequest mobileAdvertisingRequest);
    global::System.Threading.Tasks.Task UpdateEnableFeedbackAsync(bool isFeedbackEnabled);
    global::System.Threading.Tasks.Task<bool> GetEnableFeedbackAsync();
    /// <summary>
    /// Completed order ids are passed as a Dictionary keyed by long with bool values, and the
    /// getter returns the same shape, while the order count is a plain int pair.
    /// </summary>
    global::System.Threading.Tasks.Task UpdateCompletedOrderIdsAsync(Dictionary<long, bool> orderIds);
    global::System.Threading.Tasks.Task<Dictionary<long, bool>> GetCompletedOrderIdsAsync();
    global::System.Threading.Tasks.Task UpdateCompletedOrderCountAsync(int orderCount);
    global::System.Threading.Tasks.Task<int> GetCompletedOrderCountAsync();
    /// <summary>
    /// Local and remote reads return the same PagedMessages type; delete and mark-read take arrays
    /// of string ids.
    /// </summary>
    global::System.Threading.Tasks.Task<PagedMessages> GetMessagesLocalAsync();
    global::System.Threading.Tasks.Task<PagedMessages> GetMessagesRemoteAsync();
    global::System.Threading.Tasks.Task DeleteMessagesAsync(string[] messageIds);
    global::System.Threading.Tasks.Task MarkMessagesAsReadAsync(string[] messageIds);
    global::System.Threading.Tasks.Task<CustomerInfo> GetCustomerInfoAsync();
    global::System.Threading.Tasks.Task SaveCustomerInfoAsync(CustomerInfo guestUserInfo);
    /// <summary>
    /// The Apple pass comes back as raw bytes, while the Google pass method returns a string.
    /// </summary>
    global::System.Threading.Tasks.Task<byte[]> AddAppleStorePass();
    global::System.Threading.Tasks.Task ValidateCustomerInfoAsync(List<Property> customerInfo);
    global::System.Threading.Tasks.Task<string> AddGooglePassAsync();
    global::System.Threading.Tasks.Task MFAConfirmAsync(MFACodeConfirmationRequest codeConfirmationRequest);
    global::System.Threading.Tasks.Task MFASendEmailAsync(string token);
    global::System.Threading.Tasks.Task<AppleTokenResponse> SaveAppleSignInCodeAsync(AppleSignInCodeRequest appleSignInCodeRequest);
    global::System.Threading.Tasks.Task UpdateZipCodeAsync(GeoCoordinate geoCoordinate);
    global::System.Threading.Tasks.Task<List<Tag>> GetUserTagsAsync(bool fromCache);
    global::System.Threading.Tasks.Task UpdatedFeedbackOrderCountAsync(long orderId);
    global::System.Threading.Tasks.Task<List<ExpandedDeliveryAddressResponse>> GetDeliveryAddressListAsync(bool fromCache);
    /// <summary>
    /// Returns a long, the same type that DeleteDeliveryAddressAsync and
    /// GetDeliveryAddressFromCacheAsync take as their id.
    /// </summary>
    global::System.Threading.Tasks.Task<long> SaveDeliveryAddressAsync(ExpandedDeliveryAddress deliveryAddress);
    global::System.Threading.Tasks.Task<bool> DeleteDeliveryAddressAsync(long id);
    /// <summary>
    /// Cache writes take a whole list or a single ExpandedDeliveryAddressResponse, the same types
    /// the matching cache getters return.
    /// </summary>
    global::System.Threading.Tasks.Task UpdateDeliveryAddressListFromCacheAsync(
        List<ExpandedDeliveryAddressResponse> deliveryAddresses);
    global::System.Threading.Tasks.Task<List<ExpandedDeliveryAddressResponse>> GetDeliveryAddressListFromCacheAsync();
    global::System.Threading.Tasks.Task<ExpandedDeliveryAddressResponse> GetDeliveryAddressFromCacheAsync(long id);
    global::System.Threading.Tasks.Task UpdateSelectedDeliveryAddressCacheAsync(
        ExpandedDeliveryAddressResponse expandedDeliveryAddress);
    global::System.Threading.Tasks.Task<ExpandedDeliveryAddressResponse> GetSelectedDeliveryAddressCacheAsync();
    /// <summary>
    /// Takes the response type rather than ExpandedDeliveryAddress and reports a bool, as delete
    /// does.
    /// </summary>
    global::System.Threading.Tasks.Task<bool> UpdateDeliveryAddressAsync(ExpandedDeliveryAddressResponse deliveryAddress);
    global::System.Threading.Tasks.Task<bool> DeleteAccountAsync();
    global::System.Threading.Tasks.Task<UserExportResponse> GetBrazeUserInfoAsync(bool useCache);
    global::System.Threading.Tasks.Task<BrazePropertyList> GetBrazePropertiesToUpdateAsync(User user,string language);
    global::System.Threading.Tasks.Task<PopIdTokenResponse> GetPopIdTokenAsync();
    global::System.Threading.Tasks.Task SavePopIdFaceIdAsync(PopIdTokenRequest request);
    global::System.Threading.Tasks.Task DeletePopIdFaceIdAsync();
    global::System.Threading.Tasks.Task<WebCampaignResponse> GetWebCampaignAsync(string campaignId);
    global::System.Threading.Tasks.Task<UserReferralInfo> GetReferralCodeAsync();
    global::System.Threading.Tasks.Task RefreshTokenAsync(RefreshTokenRequest refreshTokenRequest);
    /// <summary>
    /// Recent addresses are read back as RecentDeliveryAddress but written as
    /// ExpandedDeliveryAddressResponse, and the favorite update also takes an isAddNew flag from
    /// the caller.
    /// </summary>
    global::System.Threading.Tasks.Task<List<RecentDeliveryAddress>> GetRecentDeliveryAddressesAsync();
    global::System.Threading.Tasks.Task SaveUpdateRecentDeliveryAddressAsync(ExpandedDeliveryAddressResponse deliveryAddress);
    global::System.Threading.Tasks.Task UpdateRecentDeliveryAddressFavoriteAsync(ExpandedDeliveryAddressResponse deliveryAddress, bool isAddNew);
}
