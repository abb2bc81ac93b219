/*
 * Describes the account and profile HTTP endpoints as a Refit interface, so a generated client
 * turns each method call into a request on the route in its attribute. Routes under /accounts
 * cover sign up, login, password reset and token refresh, while /me routes work on the signed-in
 * user and carry an Authorization header. The static header values hold only the word Bearer or
 * Info; nothing in this interface supplies a token or device details.
 */
using System.Net.Http;
using Refit;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Braze;
using OBDATEC.Mobile.CX.Dtos.PopID;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Services.RestApis;

public interface IAccountApi
{
	/// <summary>
	/// Like the external sign up, login and MFA confirm calls, this returns a SignupResponse and
	/// sends a DeviceInfo header with the fixed value Info.
	/// </summary>
	[Post("/accounts/signup")]
	[Headers("DeviceInfo: Info")]
	Task<SignupResponse> CreateAccountAsync([Body] SignupRequest signupRequest);

	[Post("/accounts/signup_external")]
	[Headers("DeviceInfo: Info")]
	Task<SignupResponse> SocialLoginAsync([Body] ExternalSignupRequest signupRequest);

	[Post("/accounts/login")]
	[Headers("DeviceInfo: Info")]
	Task<SignupResponse> LoginAsync(LoginRequest loginRequest);

	/// <summary>
	/// GET and POST share the /me/profile route; the update sends a list of Property items as the
	/// body and expects no payload back.
	/// </summary>
	[Get("/me/profile")]
	[Headers("Authorization: Bearer")]
	Task<User> GetProfileAsync();

	[Post("/me/profile")]
	[Headers("Authorization: Bearer")]
	Task UpdateProfileAsync([Body] List<Property> properties);

	[Get("/me/quicklinks")]
	[Headers("Authorization: Bearer")]
	Task<List<Setting>> GetQuickLinksAsync();

	[Post("/me/quicklinks")]
	[Headers("Authorization: Bearer")]
	Task SaveQuickLinksAsync([Body] List<Setting> settings);

	/// <summary>
	/// Carries no Authorization header, unlike the password change under /me, and sends only the
	/// email request body.
	/// </summary>
	[Post("/accounts/reset_password")]
	Task ResetPasswordAsync([Body] EmailRequest emailRequest);

	[Post("/me/change_password")]
	[Headers("Authorization: Bearer")]
	Task ChangePasswordRequestAsync([Body] ChangePasswordRequest changePasswordRequest);

	[Post("/me/link_external")]
	[Headers("Authorization: Bearer")]
	Task LinkExternalAsync(ExternalTokenRequest tokenRequest);

	/// <summary>
	/// Neither string appears in the route or carries a [Body] marker, so Refit sends them as the
	/// externalUserId and loginType query parameters.
	/// </summary>
	[Post("/me/unlink_external")]
	[Headers("Authorization: Bearer")]
	Task UnlinkExternalAsync(string externalUserId, string loginType);

	[Post("/me/logout")]
	[Headers("Authorization: Bearer")]
	Task LogoutAsync(RefreshTokenRequest request);

	[Post("/accounts/exists")]
	Task<UserExistsResponse> DoesAccountExistAsync(UserExistsRequest request);

	[Post("/accounts/google_accesstoken")]
	Task<string> GetGoogleAccessTokenAsync(GoogleGrantRequest googleGrantRequest);

	[Post("/accounts/signup_external/resolve_user")]
	Task<User> ResolveSocialUserAsync(ExternalTokenRequest request);

	[Post("/accounts/signup/validate_request")]
	Task ValidateEmailSignUpRequest([Body] SignupRequest signupRequest);

	[Post("/accounts/signup_external/validate_request")]
	Task ValidateExternalSignUpRequest([Body] ExternalParams externalParams);

	[Post("/accounts/resend_confirmation")]
	Task ResendEmailValidationRequestAsync([Body] EmailRequest emailRequest);

	[Get("/me/history")]
	[Headers("Authorization: Bearer")]
	Task<AccountHistory> GetAccountHistory();

	[Get("/me/summary")]
	[Headers("Authorization: Bearer")]
	Task<AccountSummary> GetAccountSummary();

	/// <summary>
	/// isLogout goes out as a query parameter on the DELETE, since the route has no placeholder for
	/// it.
	/// </summary>
	[Delete("/me/notifications/push")]
	[Headers("Authorization: Bearer")]
	Task DeregisterPushNotificationAsync(bool isLogout);

	[Post("/device/notifications/push")]
	[Headers("Authorization: Bearer")]
	Task RegisterDevicePushNotificationAsync(PushRegistrationRequest pushRegistrationRequest);


	[Post("/me/notifications/email")]
	[Headers("Authorization: Bearer")]
	Task RegisterEmailNotificationAsync();

	[Delete("/me/notifications/email")]
	[Headers("Authorization: Bearer")]
	Task DeregisterEmailNotificationAsync();

	[Post("/accounts/mobile_advertise_data")]
	Task SendMobileAdvertiserIDAsync(MobileAdvertisingRequest mobileAdvertisingRequest);

	/// <summary>
	/// pageNumber defaults to 1 and pageSize to null; both are sent as query parameters.
	/// </summary>
	[Get("/me/messages")]
	[Headers("Authorization: Bearer")]
	Task<PagedMessages> LoadMessagesAsync(int pageNumber = 1, int? pageSize = null);

	[Post("/me/messages/mark_read")]
	[Headers("Authorization: Bearer")]
	Task MarkMessagesAsReadAsync(string[] messageIds);

	[Post("/me/messages/mark_deleted")]
	[Headers("Authorization: Bearer")]
	Task DeleteMessagesAsync(string[] messageIds);

	[Get("/me/tncversion/latest")]
	[Headers("Authorization: Bearer")]
	Task<bool> GetIsLatestTermsAndConditionsAsync();

	[Put("/me/tncversion")]
	[Headers("Authorization: Bearer")]
	Task AcceptTermsAndConditionsAsync();

	/// <summary>
	/// Returns the raw HttpContent of the response rather than a deserialized object, so the caller
	/// has to read the content itself.
	/// </summary>
	[Post("/me/passes/{passtype}/")]
	[Headers("Authorization: Bearer")]
	Task<HttpContent> AddApplePassAsync(string passType);

	[Post("/accounts/validate_customerInfo")]
	Task ValidateCustomerInfoAsync([Body] List<Property> customerInfo);

	[Post("/me/passes/google")]
	[Headers("Authorization: Bearer")]
	Task<string> AddGooglePassAsync();

	/// <summary>
	/// MFA confirmation answers with a SignupResponse like login, while sending a code returns
	/// nothing.
	/// </summary>
	[Post("/accounts/login/mfa/confirm")]
	[Headers("DeviceInfo: Info")]
	Task<SignupResponse> MFAConfirmAsync(MFACodeConfirmationRequest codeConfirmationRequest);

	[Post("/accounts/login/mfa/send")]
	Task MFASendEmailAsync(SendMFACodeRequest sendMFACodeRequest);

	[Post("/accounts/apple-sign-in/codes")]
	Task<AppleTokenResponse> SaveAppleSignInCodeAsync(AppleSignInCodeRequest appleSignInCodeRequest);

	[Put("/me/profile/zipcode")]
	[Headers("Authorization: Bearer")]
	Task<User> UpdateZipCodeAsync([Body] GeoCoordinate geoCoordinate);

	[Get("/me/tags")]
	[Headers("Authorization: Bearer")]
	Task<List<Tag>> GetUserTagsAsync();

	[Get("/me/delivery/addresses")]
	[Headers("Authorization: Bearer")]
	Task<List<ExpandedDeliveryAddressResponse>> GetDeliveryAddressesAsync();

	[Post("/me/delivery/addresses")]
	[Headers("Authorization: Bearer")]
	Task<long> SaveDeliveryAddressAsync(ExpandedDeliveryAddress deliveryAddress);

	/// <summary>
	/// Create returns a long, and update and delete take a long {id} in the route.
	/// </summary>
	[Put("/me/delivery/addresses/{id}")]
	[Headers("Authorization: Bearer")]
	Task UpdateDeliveryAddressAsync(long id, ExpandedDeliveryAddress deliveryAddress);
	
	[Delete("/me/delivery/addresses/{id}")]
	[Headers("Authorization: Bearer")]
	Task DeleteDeliveryAddressAsync(long id);


	[Delete("/me/account")]
	[Headers("Authorization: Bearer")]
	Task DeleteAccountAsync();

	[Get("/me/braze/users")]
	[Headers("Authorization: Bearer")]
	Task<UserExportResponse> GetBrazeUserInfoAsync();

	[Get("/me/popid")]
	[Headers("Authorization: Bearer")]
	Task<PopIdTokenResponse> GetPopIdTokenAsync();

	[Post("/me/popid")]
	[Headers("Authorization: Bearer")]
	Task SavePopIdFaceIdAsync(PopIdTokenRequest request);

	[Delete("/me/popid")]
	[Headers("Authorization: Bearer")]
	Task DeletePopIdFaceIdAsync();

	/// <summary>
	/// The query string is part of the route template, so campaignId is substituted into it instead
	/// of being appended by Refit.
	/// </summary>
	[Get("/me/web-campaign?campaignId={campaignId}")]
	[Headers("Authorization: Bearer")]
	Task<WebCampaignResponse> GetWebCampaignAsync(string campaignId);

	[Get("/me/referral-code")]
	[Headers("Authorization: Bearer")]
	Task<UserReferralInfo> GetReferralCodeAsync();

	/// <summary>
	/// Unlike the other token calls, this one has no Authorization header and posts a
	/// RefreshTokenRequest, the same type the logout call takes.
	/// </summary>
	[Post("/accounts/refresh_token")]
	Task<TokenInfo> RefreshTokenAsync(RefreshTokenRequest refreshTokenRequest);
}
