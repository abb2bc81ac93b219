/*
 * Wraps the account REST client with connectivity checks, error handling and a local cache, and
 * keeps SecurityContext.User and the cached profile in step. Most remote methods check
 * connectivity, call the client inside a try block and pass any exception to
 * HandleApiExceptionAsync; if that returns instead of throwing, the method either returns a
 * default value or calls itself again with the same arguments. Sign-up, login and MFA confirmation
 * call InvalidateSession after a successful call and only then store the returned user and token.
 * Several cache keys are shared: profile is written by InsertProfileToCacheAsync and read by
 * GetProfileAsync(true), and accounthistory holds both the history and the summary. Delivery
 * addresses are kept in a saved list, a recent list and a separate selected entry.
 */
using Microsoft.Maui.ApplicationModel;
using Newtonsoft.Json;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Braze;
using OBDATEC.Mobile.CX.Dtos.PopID;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Helpers;
using OBDATEC.Mobile.CX.Maui.Services.Base;
using OBDATEC.Mobile.CX.Maui.Services.RestApis;
using MFACodeConfirmationRequest = OBDATEC.Mobile.CX.Dtos.MFACodeConfirmationRequest;
using SendMFACodeRequest = OBDATEC.Mobile.CX.Dtos.SendMFACodeRequest;

namespace OBDATEC.Mobile.CX.Maui.Services.Account;

/// <summary>
/// Handles all external api calls
/// </summary>
public class AccountService : BaseService, IAccountService
{
    /// <summary>
    /// Time span passed along each time the messages list is written under UserMessagesCacheKey,
    /// both in UpdateMessagesLocalAsync and in DeleteMessagesAsync; the other keys in this class
    /// are written without one.
    /// </summary>
    private static readonly TimeSpan MessagesCacheTime = TimeSpan.FromDays(30);

    /// <summary>
    /// Key shared by GetMessagesLocalAsync, UpdateMessagesLocalAsync and DeleteMessagesAsync, so
    /// all three read and write the same stored PagedMessages.
    /// </summary>
    private const string UserMessagesCacheKey = "UserMessages";

    /// <summary>
    /// Every remote call in this class goes through this client; it is assigned once in the
    /// constructor and not replaced afterwards.
    /// </summary>
    private readonly IAccountApi accountApi;

    /// <summary>
    /// Initializes a new instance of the <see cref="AccountService"/> class.
    /// </summary>
    /// <param name="accountApi">The service agent</param>
    public AccountService(IAccountApi accountApi)
    {
        // Stored as given, with no null check, so a null client only surfaces when a remote method
        // first uses it.
        this.accountApi = accountApi;
    }

    /// <summary>
    /// Creates a mobile account.
    /// </summary>
    /// <param name="signupRequest">the signup info.</param>
    /// <returns>throws Exception if there is a failed call</returns>
    public async Task CreateAccountAsync(SignupRequest signupRequest)
    {
        // The argument is checked before connectivity, so a null request throws
        // ArgumentNullException even when the device is offline.
        _ = signupRequest ?? throw new ArgumentNullException(nameof(signupRequest));

        // ThrowIfNotConnectedAsync sits outside the try block, so its exception goes straight to
        // the caller and is never passed to HandleApiExceptionAsync.
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        // Stays null when the API call throws and the handler returns, which makes
        // UpdateLocalCacheAsync at the end do nothing.
        SignupResponse result = null;
        try
        {
            result = await accountApi.CreateAccountAsync(signupRequest).ConfigureAwait(false);

            // Runs only after the API has accepted the signup, and before UpdateLocalCacheAsync,
            // so the new user and token are written after the session has been invalidated.
            await InvalidateSession().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            // Unlike many calls in this class, a failed signup is not retried; if the handler
            // returns, the method falls through with a null result.
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }

        // Saves the returned user as SecurityContext.User and under the profile key, then stores
        // the token info.
        await UpdateLocalCacheAsync(result).ConfigureAwait(false);
    }

    /// <summary>
    /// attempt to sign in via an external provider, API will handle flow
    /// </summary>
    /// <param name="externalSignupRequest">the external provider signup request info</param>
    /// <returns>throws Exception if there is a failed call</returns>
    public async Task SocialLoginAsync(ExternalSignupRequest externalSignupRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        SignupResponse result = null;
        try
        {
            // Same flow as CreateAccountAsync, but the request is not checked for null before it
            // is handed to the client.
            result = await accountApi.SocialLoginAsync(externalSignupRequest).ConfigureAwait(false);
            await InvalidateSession().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }

        // Profile and token are written only when the social login call itself succeeded.
        await UpdateLocalCacheAsync(result).ConfigureAwait(false);
    }

    /// <summary>
    /// Logs in.
    /// </summary>
    /// <param name="loginRequest">Login parameters</param>
    /// <returns>Security token is saved in SecurityContext.User</returns>
    public async Task LoginAsync(LoginRequest loginRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        SignupResponse result = null;
        try
        {
            // CheckPasswordAsync sends the same request type to the same endpoint, but only this
            // method invalidates the session and caches the returned user and token.
            result = await accountApi.LoginAsync(loginRequest).ConfigureAwait(false);
            await InvalidateSession().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            // The only call site in this class that also hands the request to
            // HandleApiExceptionAsync.
            await HandleApiExceptionAsync(ex, loginRequest).ConfigureAwait(false);
        }

        await UpdateLocalCacheAsync(result).ConfigureAwait(false);
    }

    /// <summary>
    ///  Checks the password.
    /// </summary>
    /// <param name="loginRequest">Login parameters.</param>
    /// <returns> False if the password is empty, if the account is locked, if the password has expired or if the user is not found.
    /// Throws the handled exception for any other failure.</returns>
    public async Task<bool> CheckPasswordAsync(LoginRequest loginRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            // A null or empty password returns false at once, with no API call.
            if (!string.IsNullOrEmpty(loginRequest.Password))
            {
                // The login response is discarded: no session change and no caching, so true only
                // means the API accepted the credentials.
                await accountApi.LoginAsync(loginRequest).ConfigureAwait(false);
                return true;
            }

            return false;
        }
        catch (Exception ex)
        {
            // The handler is wrapped so that three specific error codes in its AppException become
            // false for the caller instead of an exception.
            try
            {
                await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            }
            catch (AppException appException)
            {
                // ignore account is locked|password expired|user not found exception since it is not a valid password for the login page
                var code = appException.ErrorCode;
                if (code is ErrorCode.UserAccountLocked or ErrorCode.TemporaryPasswordExpired or ErrorCode.UserNotFound)
                {
                    return false;
                }

                // Any other AppException code is rethrown with its original stack; exceptions of
                // other types coming out of the handler are not caught here.
                throw;
            }
        }

        // Reached only when HandleApiExceptionAsync returned without throwing.
        return false;
    }

    /// <summary>
    /// Gets the profile.
    /// </summary>
    /// <param name="fromCache">if set to <c>true</c> [from cache].</param>
    /// <returns>Profile</returns>
    public async Task<User> GetProfileAsync(bool fromCache)
    {
        User result = null;
        // The cached branch skips the connectivity check and makes no API call, so it works
        // offline.
        if (fromCache)
        {
            // Reads the profile key written by InsertProfileToCacheAsync, with a new empty User as
            // the fetch fallback.
            result = await LocalCache.GetOrFetchObjectAsync("profile", () => Task.FromResult(new User()))
                .ConfigureAwait(false);
            return result;
        }

        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            result = await accountApi.GetProfileAsync().ConfigureAwait(false);
            // A null API result is returned as it is and leaves SecurityContext.User and the
            // cached profile unchanged.
            if (result is not null)
            {
                await InsertProfileToCacheAsync(result).ConfigureAwait(false);
            }

            return result;
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            // fromCache is false on this path, so the retry repeats the connectivity check and the
            // remote call instead of reading the cache.
            return await GetProfileAsync(fromCache).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Updates the profile.
    /// </summary>
    /// <param name="properties">The fields to update</param>
    /// <returns>throws Exception if there is a failed call</returns>
    public async Task UpdateProfileAsync(List<Property> properties)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            // Only the given properties are sent; neither SecurityContext.User nor the cached
            // profile is updated by this method.
            await accountApi.UpdateProfileAsync(properties).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            // When the handler returns, the same property list is sent again.
            await UpdateProfileAsync(properties).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Does the account exist.
    /// </summary>
    /// <param name="request">The request</param>
    /// <returns>UserExists response</returns>
    public async Task<UserExistsResponse> DoesAccountExistAsync(UserExistsRequest request)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        // Pre-filled with an empty response so the caller gets a non-null object when the call
        // fails and the handler returns.
        var accountExists = new UserExistsResponse();
        try
        {
            accountExists = await accountApi.DoesAccountExistAsync(request).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }

        return accountExists;
    }

    /// <summary>
    /// Resolve social user
    /// </summary>
    /// <param name="request">Resolve user request</param>
    /// <returns>The user</returns>
    public async Task<User> ResolveSocialUserAsync(ExternalTokenRequest request)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        // Likewise starts as an empty User, returned unchanged when the call fails and the handler
        // returns.
        var externalUser = new User();
        try
        {
            externalUser = await accountApi.ResolveSocialUserAsync(request).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }

        return externalUser;
    }

    /// <summary>
    /// Changes the password request
    /// </summary>
    /// <param name="changePasswordRequest">the change password request params</param>
    /// <returns>throws Exception if there is a failed call</returns>
    public async Task ChangePasswordRequestAsync(ChangePasswordRequest changePasswordRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            // Nothing is cached after a password change; the method only forwards the request.
            await accountApi.ChangePasswordRequestAsync(changePasswordRequest).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            // Retried with the same request after the handler returns.
            await ChangePasswordRequestAsync(changePasswordRequest).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Resets the password request
    /// </summary>
    /// <param name="emailRequest">email address</param>
    /// <returns>throws Exception if there is a failed call</returns>
    public async Task ResetPasswordAsync(EmailRequest emailRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            // No retry: a failed reset request ends once the handler returns.
            await accountApi.ResetPasswordAsync(emailRequest).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Links the external login to the account
    /// </summary>
    /// <param name="tokenRequest">token request info</param>
    /// <returns>throws exception if failed call</returns>
    public async Task LinkAccountAsync(ExternalTokenRequest tokenRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            // The external token is linked on the server only; the local profile is not refreshed
            // here.
            await accountApi.LinkExternalAsync(tokenRequest).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            // Retried recursively with the same token request, while UnlinkAccountAsync below does
            // not retry.
            await LinkAccountAsync(tokenRequest).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Unlinks the external login to the account
    /// </summary>
    /// <param name="id">the id</param>
    /// <param name="issuer">the provider issuer</param>
    /// <returns>throws exception if failed call</returns>
    public async Task UnlinkAccountAsync(string id, string issuer)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            // Sends the id and issuer as given, with no local check on either value.
            await accountApi.UnlinkExternalAsync(id, issuer).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Close the session, delete all local data, then pop back to the login page
    /// </summary>
    /// <returns>Task</returns>
    public async Task LogoutAsync()
    {
        // Only invalidates the session: no API call and no connectivity check, so it also works
        // offline.
        await InvalidateSession().ConfigureAwait(false);
    }

    /// <summary>
    /// Validates the email sign up request
    /// </summary>
    /// <param name="signupRequest">email signup request info</param>
    /// <returns>throws Exception if there is a failed call</returns>
    public async Task ValidateEmailSignUpRequestAsync(SignupRequest signupRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            // Validation only; nothing is cached and the session is not touched.
            await accountApi.ValidateEmailSignUpRequest(signupRequest).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Validates the external sign up request
    /// </summary>
    /// <param name="externalParams">external params</param>
    /// <returns>throws Exception if there is a failed call</returns>
    public async Task ValidateExternalSignUpRequestAsync(ExternalParams externalParams)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            // Validation only, like the email variant; failures end after the handler with no
            // retry.
            await accountApi.ValidateExternalSignUpRequest(externalParams).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Resend email validation request
    /// </summary>
    /// <param name="emailRequest">email request object</param>
    /// <returns>task tracking</returns>
    public async Task ResendEmailValidationRequestAsync(EmailRequest emailRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            // A handled failure ends here without a retry.
            await accountApi.ResendEmailValidationRequestAsync(emailRequest).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Gets the account history
    /// </summary>
    /// <param name="fromLocalCache">Should be load from local cache</param>
    /// <returns>Account history</returns>
    public async Task<AccountHistory> GetAccountHistoryAsync(bool fromLocalCache)
    {
        AccountHistory result = null;
        if (fromLocalCache)
        {
            // The local path reads the accounthistory key and rounds the summary balance before
            // returning.
            result = await GetAccountHistoryLocalAsync().ConfigureAwait(false);
        }
        else
        {
            // The remote path refreshes the cached history and falls back to it when the API
            // returns nothing usable.
            result = await GetAccountHistoryRemoteAsync().ConfigureAwait(false);
        }

        return result;
    }

    /// <summary>
    /// Gets the account summary
    /// </summary>
    /// <param name="fromLocalCache">Should be load from local cache</param>
    /// <returns>Account summary</returns>
    public async Task<AccountSummary> GetAccountSummaryAsync(bool fromLocalCache)
    {
        AccountSummary result = null;
        if (fromLocalCache)
        {
            // Reads the summary stored inside the cached history.
            result = await GetAccountSummaryLocalAsync().ConfigureAwait(false);
        }
        else
        {
            // The remote path writes the summary into the cached history before returning it.
            result = await GetAccountSummaryRemoteAsync().ConfigureAwait(false);
        }

        return result;
    }

    /// <summary>
    /// Gets the account history from remote source
    /// </summary>
    /// <returns>account history</returns>
    private async Task<AccountHistory> GetAccountHistoryRemoteAsync()
    {
        // Connectivity is checked on each pass, including every retry started from the catch
        // block.
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        AccountHistory history = null;

        try
        {
            history = await accountApi.GetAccountHistory().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            // The retry's result replaces history and then goes through the same normalization and
            // caching below.
            history = await GetAccountHistoryRemoteAsync().ConfigureAwait(false);
        }

        // History is cached only when both it and its Activities list are non-null; otherwise the
        // previously cached copy is returned.
        if (history is not null && history.Activities is not null)
        {
            foreach (var activity in history.Activities)
            {
                // SpecifyKind only relabels the value and keeps the clock time, so 14:00 with
                // Unspecified kind becomes 14:00 Utc rather than a converted time.
                activity.DateTime = DateTime.SpecifyKind(activity.DateTime, DateTimeKind.Utc);
                activity.DateTimeUtc = DateTime.SpecifyKind(activity.DateTimeUtc, DateTimeKind.Utc);
            }

            // This write replaces the whole cached object, including whatever Summary the API
            // returned inside this history.
            await LocalCache.InsertObjectAsync("accounthistory", history).ConfigureAwait(false);
        }
        else
        {
            // Falls back to the cached copy, whose balance is rounded in
            // GetAccountHistoryLocalAsync.
            history = await GetAccountHistoryLocalAsync().ConfigureAwait(false);
        }

        return history;
    }

    /// <summary>
    /// Gets the account summary from remote source
    /// </summary>
    /// <returns>account summary</returns>
    private async Task<AccountSummary> GetAccountSummaryRemoteAsync()
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        AccountSummary summary = null;

        try
        {
            // Failure handling mirrors the history method: handle, then retry and take the retry's
            // result.
            summary = await accountApi.GetAccountSummary().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            summary = await GetAccountSummaryRemoteAsync().ConfigureAwait(false);
        }

        if (summary is not null)
        {
            // The summary is not stored on its own key; it is placed inside the cached
            // AccountHistory under accounthistory, with a new empty history as the fetch fallback.
            var history = await LocalCache.GetOrFetchObjectAsync("accounthistory", () => Task.FromResult(new AccountHistory())).ConfigureAwait(false);
            if (history is not null)
            {
                history.Summary = summary;
                await LocalCache.InsertObjectAsync("accounthistory", history).ConfigureAwait(false);
            }
        }
        else
        {
            // A null summary from the API falls back to the one held in the cached history.
            summary = await GetAccountSummaryLocalAsync().ConfigureAwait(false);
        }

        return summary;
    }

    /// <summary>
    /// Gets the account summary from local cache
    /// </summary>
    /// <returns>account summary</returns>
    private async Task<AccountSummary> GetAccountSummaryLocalAsync()
    {
        // Shares the accounthistory key with the history methods; unlike
        // GetAccountHistoryLocalAsync, this path applies no rounding.
        var history = await LocalCache.GetOrFetchObjectAsync("accounthistory", () => Task.FromResult(new AccountHistory())).ConfigureAwait(false);
        // When the cached history has no summary, a new empty AccountSummary is returned instead
        // of null.
        return history.Summary ?? new AccountSummary();
    }

    /// <summary>
    /// Gets the account history
    /// </summary>
    /// <returns>The account history</returns>
    private async Task<AccountHistory> GetAccountHistoryLocalAsync()
    {
        var accountHistory = await LocalCache.GetOrFetchObjectAsync("accounthistory", () => Task.FromResult(new AccountHistory()))
            .ConfigureAwait(false);

        if (accountHistory.Summary is not null)
        {
            // Rounds to two decimals with midpoints away from zero: 12.345 becomes 12.35, -12.345
            // becomes -12.35 and 12.344 becomes 12.34. The rounded value is set on the object
            // returned by the cache read.
            accountHistory.Summary.Balance = Math.Round(accountHistory.Summary.Balance * 1.00m, 2, MidpointRounding.AwayFromZero);
        }

        return accountHistory;
    }

    /// <summary>
    /// Gets the google access token
    /// </summary>
    /// <param name="googleGrantRequest">Google access token grant request</param>
    /// <returns>Access token to be used for fetching user profile</returns>
    public async Task<string> GetGoogleAccessTokenAsync(GoogleGrantRequest googleGrantRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        // Returned as string.Empty when the call fails and the handler returns.
        var googleAccessCode = string.Empty;
        try
        {
            googleAccessCode = await accountApi.GetGoogleAccessTokenAsync(googleGrantRequest).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }

        return googleAccessCode;
    }

    /// <summary>
    /// register device push notification
    /// </summary>
    /// <param name="pushRegistrationRequest">parameters for registration</param>
    public async Task<PushRegistrationResponse> RegisterPushNotificationAsync(PushRegistrationRequest pushRegistrationRequest)
    {
        // Reads deviceTokenv2, which a successful registration sets and deregistration resets to
        // string.Empty.
        var deviceToken = await GetDeviceTokenFromLocalCacheAsync().ConfigureAwait(false);

        // Just resubscribe without calling API if the device token is same.
        if (deviceToken == pushRegistrationRequest.DeviceToken)
        {
            // When the tokens match, no connectivity check and no API call are made; only the
            // enabled flag on the profile is restored.
            await SetIsPushNotificationEnabledLocalCacheAsync(true);
            // IsRefreshToken keeps its default here and is set to true only after a real API
            // registration, which distinguishes this path from the one below.
            return new PushRegistrationResponse { success = true };
        }

        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        PushRegistrationResponse result = null;
        try
        {
            // The API result is not read; a new success response is built once the call completes.
            await accountApi.RegisterDevicePushNotificationAsync(pushRegistrationRequest).ConfigureAwait(false);
            result = new PushRegistrationResponse { success = true, IsRefreshToken = true };
            await SetIsPushNotificationEnabledLocalCacheAsync(true);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            // The retry runs the whole method again, including the token comparison and its own
            // token write, after which the write below repeats with the same value.
            result = await RegisterPushNotificationAsync(pushRegistrationRequest).ConfigureAwait(false);
        }

        // Update device token
        await UpdateDeviceTokenInLocalCacheAsync(pushRegistrationRequest.DeviceToken).ConfigureAwait(false);

        // By this point the token has been stored, so a later call with the same token takes the
        // early return.
        return result;
    }

    /// <summary>
    /// Deregister push notification
    /// </summary>
    /// <param name="isLogout">isLogout</param>
    /// <returns>task</returns>
    public async Task DeregisterPushNotificationAsync(bool isLogout)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            // The local state is cleared only after the API accepts the deregistration; with the
            // cached token reset, the next registration with a real token calls the API again.
            await accountApi.DeregisterPushNotificationAsync(isLogout).ConfigureAwait(false);
            await UpdateDeviceTokenInLocalCacheAsync(string.Empty).ConfigureAwait(false);
            await SetIsPushNotificationEnabledLocalCacheAsync(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            // Retried with the same isLogout value after the handler returns.
            await DeregisterPushNotificationAsync(isLogout).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// SetIsPushNotificationEnabledLocalCache
    /// </summary>
    /// <param name="value">value</param>
    private async Task SetIsPushNotificationEnabledLocalCacheAsync(bool value)
    {
        // Writes only when a user is signed in and the flag actually changes, so repeated calls
        // with the same value do not rewrite the profile.
        if (SecurityContext.User is not null &&
            SecurityContext.User.IsPushNotificationEnabled != value)
        {
            SecurityContext.User.IsPushNotificationEnabled = value;
            // Goes through InsertProfileToCacheAsync so the profile cache key is rewritten with
            // the updated in-memory user.
            await InsertProfileToCacheAsync(SecurityContext.User);
        }
    }

    /// <summary>
    /// Register email notification
    /// </summary>
    /// <returns>task</returns>
    public async Task RegisterEmailNotificationAsync()
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            // On a handled failure the registration is sent again.
            await accountApi.RegisterEmailNotificationAsync().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            await RegisterEmailNotificationAsync().ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Deregister email notification
    /// </summary>
    /// <returns>task</returns>
    public async Task DeregisterEmailNotificationAsync()
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            // Retried on a handled failure, like the registration above.
            await accountApi.DeregisterEmailNotificationAsync().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            await DeregisterEmailNotificationAsync().ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Send mobile advertiser id
    /// </summary>
    /// <param name="mobileAdvertisingRequest">mobile advertising request</param>
    /// <returns>task</returns>
    public async Task SendMobileAdvertiserIDAsync(MobileAdvertisingRequest mobileAdvertisingRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            // No retry: the advertiser id is sent once per call.
            await accountApi.SendMobileAdvertiserIDAsync(mobileAdvertisingRequest).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Save the signup/login response from the service in cache
    /// </summary>
    /// <param name="signupResponse">Login Response</param>
    /// <returns>Task</returns>
    private async Task UpdateLocalCacheAsync(SignupResponse signupResponse)
    {
        if (signupResponse is not null)
        {
            // User then token, in that order; a null User inside the response is still written as
            // the profile.
            await InsertProfileToCacheAsync(signupResponse.User).ConfigureAwait(false);
            await UpdateTokenAsync(signupResponse.TokenInfo).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Updates the profile in local cache
    /// </summary>
    /// <param name="user">The user</param>
    /// <returns>Task</returns>
    public async Task InsertProfileToCacheAsync(User user)
    {
        // SecurityContext.User is assigned before the cache write, so it holds the new user even
        // if the write throws.
        SecurityContext.User = user;

        // GetProfileAsync(true) and AcceptTermsAndConditionsAsync read this key back.
        await LocalCache.InsertObjectAsync("profile", user).ConfigureAwait(false);
    }

    /// <summary>
    /// Updates the app feedback
    /// </summary>
    /// <param name="isFeedbackEnabled">User's feedback preference</param>
    /// <returns>Task</returns>
    public async Task UpdateEnableFeedbackAsync(bool isFeedbackEnabled)
    {
        // Read back by GetEnableFeedbackAsync, which has false as its fetch fallback.
        await LocalCache.InsertObjectAsync("enablefeedback", isFeedbackEnabled).ConfigureAwait(false);
    }

    /// <summary>
    /// Gets users feedack preference
    /// </summary>
    /// <returns>Boolean</returns>
    public async Task<bool> GetEnableFeedbackAsync()
    {
        return await LocalCache.GetOrFetchObjectAsync("enablefeedback", () => Task.FromResult(false))
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Updates the completed orders
    /// </summary>
    /// <param name="orderIds">Completed Order Ids</param>
    public async Task UpdateCompletedOrderIdsAsync(Dictionary<long, bool> orderIds)
    {
        // The dictionary maps an order id to a flag that UpdatedFeedbackOrderCountAsync sets to
        // true.
        await LocalCache.InsertObjectAsync("completedorderids", orderIds).ConfigureAwait(false);

        // Feedback is enabled only when exactly one id is stored: storing the first order gives
        // Count 1 and sets enablefeedback to true, while a second order (Count 2) leaves the flag
        // as it is.
        if (orderIds.Count == 1)
        {
            await UpdateEnableFeedbackAsync(true).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Gets completed orders
    /// </summary>
    /// <returns>Completed orders</returns>
    public async Task<Dictionary<long, bool>> GetCompletedOrderIdsAsync()
    {
        // A new empty dictionary is the fetch fallback.
        return await LocalCache.GetOrFetchObjectAsync("completedorderids", () => Task.FromResult(new Dictionary<long, bool>()))
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Updates App review count
    /// </summary>
    /// <param name="orderCount">Completed Order review count</param>
    /// <returns>Task</returns>
    public async Task UpdateCompletedOrderCountAsync(int orderCount)
    {
        await LocalCache.InsertObjectAsync("completedordercount", orderCount).ConfigureAwait(false);

        // Same rule for the counter: storing 1 enables feedback, while storing 0 or 2 leaves the
        // flag alone.
        if (orderCount == 1)
        {
            await UpdateEnableFeedbackAsync(true).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Gets App review count
    /// </summary>
    /// <returns>Integer</returns>
    public async Task<int> GetCompletedOrderCountAsync()
    {
        // Zero is the fetch fallback.
        return await LocalCache.GetOrFetchObjectAsync("completedordercount", () => Task.FromResult(0))
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Updates device token to local cache
    /// </summary>
    /// <param name="deviceToken">device token</param>
    /// <returns>void</returns>
    private async Task UpdateDeviceTokenInLocalCacheAsync(string deviceToken)
    {
        // Key shared with GetDeviceTokenFromLocalCacheAsync and read by
        // RegisterPushNotificationAsync for its early return.
        await LocalCache.InsertObjectAsync("deviceTokenv2", deviceToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Gets device token from local cache
    /// </summary>
    /// <returns>string</returns>
    private async Task<string> GetDeviceTokenFromLocalCacheAsync()
    {
        // string.Empty is the fetch fallback.
        return await LocalCache.GetOrFetchObjectAsync("deviceTokenv2", () => Task.FromResult(string.Empty))
             .ConfigureAwait(false);
    }

    /// <summary>
    /// Gets is latest terms and condition
    /// </summary>
    /// <returns>is latest term and condition</returns>
    public async Task<bool> GetIsTermsAndConditionLatestAsync()
    {
        // No connectivity check is made before this call, unlike most remote methods here.
        var result = false;
        try
        {
            result = await accountApi.GetIsLatestTermsAndConditionsAsync().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            // The retry's value replaces result and is returned.
            result = await GetIsTermsAndConditionLatestAsync().ConfigureAwait(false);
        }

        return result;
    }

    /// <summary>
    /// Accepts terms and conditions
    /// </summary>
    /// <returns>Task tracking</returns>
    public async Task AcceptTermsAndConditionsAsync()
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        try
        {
            await accountApi.AcceptTermsAndConditionsAsync().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            // A failure absorbed by the handler does not stop the local update below, so the flag
            // is set locally even when the API call failed.
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }

        if (SecurityContext.User is not null)
        {
            SecurityContext.User.IsOnLatestTermsAndConditions = true;
            // The cached profile, not SecurityContext.User, is the object marked and saved;
            // InsertProfileToCacheAsync then makes it the new SecurityContext.User.
            var profile = await GetProfileAsync(true).ConfigureAwait(false);
            profile.IsOnLatestTermsAndConditions = true;
            await InsertProfileToCacheAsync(profile).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Get This User's latest messages from cache
    /// </summary>
    /// <returns>Task</returns>
    public async Task<PagedMessages> GetMessagesLocalAsync()
    {
        // The ?? covers a null stored under the key, so this method returns a non-null object.
        return await LocalCache.GetOrFetchObjectAsync(UserMessagesCacheKey, () => Task.FromResult(new PagedMessages())).ConfigureAwait(false) ?? new PagedMessages();
    }

    /// <summary>
    /// Gets all the messages for the current user
    /// </summary>
    /// <returns>Task</returns>
    public async Task<PagedMessages> GetMessagesRemoteAsync()
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        PagedMessages result = null;
        try
        {
            // A length of int.MaxValue asks for all messages in one call instead of paging.
            const int length = int.MaxValue;
            const int offset = 1;
            // A null response becomes an empty PagedMessages before it is cached and returned.
            result = await accountApi.LoadMessagesAsync(offset, length).ConfigureAwait(false) ?? new PagedMessages();

            // Cached only on success; UpdateMessagesLocalAsync normalizes the dates first.
            await UpdateMessagesLocalAsync(result).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            // The retry's result replaces result and is returned.
            result = await GetMessagesRemoteAsync().ConfigureAwait(false);
        }

        return result;
    }

    /// <summary>
    /// Deletes the messages.
    /// </summary>
    /// <param name="messageIds">The message ids.</param>
    /// <returns>void</returns>
    public async Task DeleteMessagesAsync(string[] messageIds)
    {
        // The null check runs before connectivity, so a null array throws even when offline.
        _ = messageIds ?? throw new ArgumentNullException(nameof(messageIds));
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            // The server delete comes first; the local copy is edited only after it succeeds.
            await accountApi.DeleteMessagesAsync(messageIds).ConfigureAwait(false);

            // Cache errors are swallowed here so they cannot reach the outer catch, which would
            // otherwise run the whole method again and send the delete a second time.
            try
            {
                var pagedMessages = await GetMessagesLocalAsync().ConfigureAwait(false);
                if (pagedMessages is not null)
                {
                    //Update local
                    var messages = pagedMessages.Items as List<Message> ?? new List<Message>(pagedMessages.Items ?? Enumerable.Empty<Message>());
                    // Items is reused when it already is a List<Message>, else copied into a new
                    // list (empty for null Items); RemoveAll then drops every message whose Id is
                    // in messageIds, so ids a and b remove those two and keep c.
                    messages.RemoveAll(x => messageIds.Contains(x.Id));
                    pagedMessages.Items = messages;
                    // Stored directly with MessagesCacheTime rather than through
                    // UpdateMessagesLocalAsync, so the dates are not normalized again here.
                    await LocalCache.InsertObjectAsync(UserMessagesCacheKey, pagedMessages, MessagesCacheTime).ConfigureAwait(false);
                }
            }
            catch
            {
                // ignored
            }
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            // Retried with the same ids after the handler returns.
            await DeleteMessagesAsync(messageIds).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Marks the messages as read.
    /// </summary>
    /// <param name="messageIds">The message ids.</param>
    /// <returns>void</returns>
    public async Task MarkMessagesAsReadAsync(string[] messageIds)
    {
        _ = messageIds ?? throw new ArgumentNullException(nameof(messageIds));
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            // Same structure as DeleteMessagesAsync: server first, then a local update whose
            // errors are swallowed.
            await accountApi.MarkMessagesAsReadAsync(messageIds).ConfigureAwait(false);

            try
            {
                var pagedMessages = await GetMessagesLocalAsync().ConfigureAwait(false);
                if (pagedMessages is not null)
                {
                    //Update local
                    pagedMessages.Items.Where(x => messageIds.Contains(x.Id))
                        .Select(x => x.Status = MessageStatus.Read).Any();

                    // Saved through UpdateMessagesLocalAsync, which normalizes dates and applies
                    // MessagesCacheTime.
                    await UpdateMessagesLocalAsync(pagedMessages).ConfigureAwait(false);
                }
            }
            catch
            {
                // ignored
            }
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            // Retried with the same ids after the handler returns.
            await MarkMessagesAsReadAsync(messageIds).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Gets the customer info async.
    /// </summary>
    /// <returns>void</returns>
    public async Task<CustomerInfo> GetCustomerInfoAsync()
    {
        // Local only; no API call, with a new CustomerInfo as the fetch fallback.
        return await LocalCache.GetOrFetchObjectAsync("CustomerInfo", () => Task.FromResult(new CustomerInfo())).ConfigureAwait(false);
    }

    /// <summary>
    /// Saves the customer info async.
    /// </summary>
    /// <param name="customerInfo">The customer info.</param>
    /// <returns>Task.</returns>
    public async Task SaveCustomerInfoAsync(CustomerInfo customerInfo)
    {
        // Overwrites the cached CustomerInfo that GetCustomerInfoAsync reads.
        await LocalCache.InsertObjectAsync("CustomerInfo", customerInfo).ConfigureAwait(false);
    }

    /// <summary>
    /// Add the Apple Store Pass
    /// </summary>
    /// <returns>the response in x-pkpas format</returns>
    public async Task<byte[]> AddAppleStorePass()
    {
        byte[] byteArray = null;
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        try
        {
            // The pass type id depends on how the app is provisioned; the response body is then
            // read fully into a byte array.
            var response = await accountApi.AddApplePassAsync(GetApplePayDigitalWalletIdForEnvironment()).ConfigureAwait(false);
            byteArray = await response.ReadAsByteArrayAsync().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            // The retried bytes are returned.
            byteArray = await AddAppleStorePass().ConfigureAwait(false);
        }

        return byteArray;
    }

    /// <summary>
    /// GetApplePayDigitalWalletIdForEnvironment
    /// </summary>
    /// <returns>the pass type id for the current provisioning</returns>
    private string GetApplePayDigitalWalletIdForEnvironment()
    {
        // The enterprise style gets its own id; ad hoc, App Store and any other style share the
        // same one.
        switch (DeviceInfo.GetProvisioningStyle())
        {
            case ProvisioningStyle.iOSAdHoc:
                return "pass.com.example";
            case ProvisioningStyle.iOSEnterprise:
                return "pass.com.example.enterprise";
            case ProvisioningStyle.iOSAppStore:
                return "pass.com.example";
            default:
                return "pass.com.example";
        }
    }

    /// <summary>
    /// Add the Google Pass
    /// </summary>
    /// <returns>the jwt</returns>
    public async Task<string> AddGooglePassAsync()
    {
        string jwt = null;
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        try
        {
            // The string from the API is returned unchanged.
            jwt = await accountApi.AddGooglePassAsync().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            // The retried token is returned.
            jwt = await AddGooglePassAsync().ConfigureAwait(false);
        }

        return jwt;
    }

    /// <summary>
    /// Validates the customer info async.
    /// </summary>
    /// <param name="customerInfo">The customer info.</param>
    /// <returns>Task.</returns>
    public async Task ValidateCustomerInfoAsync(List<Property> customerInfo)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            // Validation only; on a handled failure the same list is validated again.
            await accountApi.ValidateCustomerInfoAsync(customerInfo).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            await ValidateCustomerInfoAsync(customerInfo).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Relabels each message date as Utc and stores the set under UserMessagesCacheKey with
    /// MessagesCacheTime. Items must be non-null, since the loop runs over it directly.
    /// </summary>
    private async Task UpdateMessagesLocalAsync(PagedMessages pagedMessages)
    {
        foreach (var message in pagedMessages.Items)
        {
            // SpecifyKind keeps the clock time and only changes the kind.
            message.DateTime = DateTime.SpecifyKind(message.DateTime, DateTimeKind.Utc);
        }
        await LocalCache.InsertObjectAsync(UserMessagesCacheKey, pagedMessages, MessagesCacheTime).ConfigureAwait(false);
    }

    /// <summary>
    /// Confirming MFA code.
    /// </summary>
    /// <returns>throws Exception if there is a failed call</returns>
    public async Task MFAConfirmAsync(MFACodeConfirmationRequest codeConfirmationRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        SignupResponse result = null;
        try
        {
            result = await accountApi.MFAConfirmAsync(codeConfirmationRequest).ConfigureAwait(false);
            // Same order as the login flows: the session is invalidated after the confirmation
            // succeeds, and the returned user and token are cached afterwards.
            await InvalidateSession().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            // No retry: if the handler returns, result stays null and nothing is cached.
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }

        await UpdateLocalCacheAsync(result).ConfigureAwait(false);
    }


    /// <summary>
    /// Sending MFA code to email.
    /// </summary>
    /// <returns>throws Exception if there is a failed call</returns>
    public async Task MFASendEmailAsync(string token)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            // The token is the only field set on the request.
            await accountApi.MFASendEmailAsync(new SendMFACodeRequest
            {
                Token = token
            }).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Sends the Apple sign-in code and returns the token response, or null when the call fails and
    /// the handler returns.
    /// </summary>
    public async Task<AppleTokenResponse> SaveAppleSignInCodeAsync(AppleSignInCodeRequest appleSignInCodeRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        AppleTokenResponse appleTokenResponse = null;
        try
        {
            appleTokenResponse = await accountApi.SaveAppleSignInCodeAsync(appleSignInCodeRequest).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }

        return appleTokenResponse;
    }

    /// <summary>
    /// Sends the coordinate and caches the user the API returns as the new profile.
    /// </summary>
    public async Task UpdateZipCodeAsync(GeoCoordinate geoCoordinate)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        User result = null;
        try
        {
            result = await accountApi.UpdateZipCodeAsync(geoCoordinate).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);

            // The retry caches its own result; in this frame result stays null, so the cache write
            // below is skipped.
            await UpdateZipCodeAsync(geoCoordinate).ConfigureAwait(false);
        }

        // A null user from the API leaves the current profile untouched.
        if (result is not null)
        {
            await InsertProfileToCacheAsync(result).ConfigureAwait(false);
        }
    }

    // user tags

    public async Task<List<Tag>> GetUserTagsAsync(bool fromLocalCache)
    {
        List<Tag> tags;
        if (fromLocalCache)
        {
            // Local path: no connectivity check and no API call.
            tags = await GetUserTagsLocalAsync().ConfigureAwait(false);
        }
        else
        {
            // The remote path checks connectivity here and again inside GetUserTagsRemoteAsync.
            await ThrowIfNotConnectedAsync().ConfigureAwait(false);

            tags = await GetUserTagsRemoteAsync().ConfigureAwait(false);
        }

        return tags;
    }

    private async Task<List<Tag>> GetUserTagsLocalAsync()
    {
        // The ?? gives an empty list when null was stored under activeUserTags.
        return await LocalCache.GetOrFetchObjectAsync("activeUserTags", () => Task.FromResult(new List<Tag>())).ConfigureAwait(false) ?? new List<Tag>();
    }

    private async Task<List<Tag>> GetUserTagsRemoteAsync()
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        List<Tag> tags = null;
        try
        {
            tags = await accountApi.GetUserTagsAsync().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            // The retry's list replaces tags and then goes through the same normalization and
            // caching below.
            tags = await GetUserTagsRemoteAsync().ConfigureAwait(false);
        }

        if (tags is not null)
        {
            foreach (var tag in tags)
            {
                // Relabels the creation time as Utc without converting it.
                tag.CreatedAtUtc = DateTime.SpecifyKind(tag.CreatedAtUtc, DateTimeKind.Utc);
            }

            // The full tag list replaces the cached one.
            await LocalCache.InsertObjectAsync("activeUserTags", tags).ConfigureAwait(false);
        }
        else
        {
            // We could not get the response from API, so get it from local cache instead.
            tags = await GetUserTagsLocalAsync().ConfigureAwait(false);
        }

        return tags;
    }

    /// <summary>
    /// Marks a completed order as having had feedback; only ids already in the dictionary are
    /// updated, and an unknown id stores nothing.
    /// </summary>
    public async Task UpdatedFeedbackOrderCountAsync(long orderId)
    {
        var completedOrderIds = await GetCompletedOrderIdsAsync();

        if (completedOrderIds.ContainsKey(orderId))
        {
            completedOrderIds[orderId] = true;
            // Goes back through UpdateCompletedOrderIdsAsync, so a dictionary holding exactly one
            // id also sets enablefeedback to true again.
            await UpdateCompletedOrderIdsAsync(completedOrderIds);
        }
    }

    #region Delivery Addresses

    /// <summary>
    /// Get All Recent Delivery Addresses
    /// </summary>
    public async Task<List<RecentDeliveryAddress>> GetRecentDeliveryAddressesAsync()
    {
        // Local-only list with no API behind it; a null stored value or the null fetch fallback
        // gives an empty list.
        return await LocalCache.GetOrFetchObjectAsync("CacheRecentDeliveryAddresses", () => Task.FromResult((List<RecentDeliveryAddress>)null)).ConfigureAwait(false) ?? new List<RecentDeliveryAddress>();
    }

    /// <summary>
    /// Save All Recent Delivery Addresses With the latest value
    /// </summary>
    public async Task SaveRecentDeliveryAddressAsync(List<RecentDeliveryAddress> recentDeliveryAddresses)
    {
        await LocalCache.InsertObjectAsync("CacheRecentDeliveryAddresses", recentDeliveryAddresses).ConfigureAwait(false);
    }

    /// <summary>
    /// Update Recent Delivery Address if already saved else do not update
    /// </summary>
    public async Task UpdateRecentDeliveryAddressFavoriteAsync(ExpandedDeliveryAddressResponse deliveryAddress, bool isAddNew)
    {
        // Null addresses and ids of 0 or below are ignored, since removing a favorite below writes
        // Id 0 into the recent entry.
        if (deliveryAddress is null || deliveryAddress.Id <= 0)
        {
            return;
        }

        var recentDeliveryAddresses = await GetRecentDeliveryAddressesAsync().ConfigureAwait(false);
        // Matches by Id; when adding, an entry with the same address also matches, so a recent
        // address the user favorites picks up the new Id.
        var recentIndex = recentDeliveryAddresses.FindIndex(x => x.Id == deliveryAddress.Id ||
             (isAddNew && x.IsSameAddress(deliveryAddress)));
        if (recentIndex is -1)
        {
            return;
        }

        // Adding writes the favorite's Id and removing writes 0: favoriting id 42 sets the entry's
        // Id to 42, and a later call for 42 with isAddNew false finds it by Id and sets 0. The
        // title is copied in both cases.
        recentDeliveryAddresses[recentIndex].Id = isAddNew ? deliveryAddress.Id : 0;
        recentDeliveryAddresses[recentIndex].Title = deliveryAddress.Title;
        await SaveRecentDeliveryAddressAsync(recentDeliveryAddresses).ConfigureAwait(false);
    }

    /// <summary>
    /// Check and Save/Update Recent Delivery Address with
    /// Recent Delivery Address list that has unique combination of:
    ///     Line1 + Line2 + City + State + ZipCode
    /// </summary>
    public async Task SaveUpdateRecentDeliveryAddressAsync(ExpandedDeliveryAddressResponse deliveryAddress)
    {
        var recentDeliveryAddresses = await GetRecentDeliveryAddressesAsync().ConfigureAwait(false);
        // Recent entries are kept unique by address as compared by IsSameAddress; a match is
        // refreshed instead of added.
        var oldIndex = recentDeliveryAddresses.FindIndex(x => x.IsSameAddress(deliveryAddress));
        if (oldIndex > -1)
        {
            // Refreshes the timestamp to UtcNow and overwrites Id, phone and instructions; the
            // address lines stay as they were.
            recentDeliveryAddresses[oldIndex].CreatedDateTime = DateTime.UtcNow;
            recentDeliveryAddresses[oldIndex].Id = deliveryAddress.Id;
            recentDeliveryAddresses[oldIndex].PhoneNumber = deliveryAddress.PhoneNumber;
            recentDeliveryAddresses[oldIndex].Instructions = deliveryAddress.Instructions;
            await SaveRecentDeliveryAddressAsync(recentDeliveryAddresses).ConfigureAwait(false);
            return;
        }

        // Save New Delivery Address
        var recentDeliveryAddress = new RecentDeliveryAddress();
        // New entries are appended; this method removes nothing, so the list only grows here.
        recentDeliveryAddress.SetProperties(deliveryAddress);
        recentDeliveryAddresses.Add(recentDeliveryAddress);
        await SaveRecentDeliveryAddressAsync(recentDeliveryAddresses).ConfigureAwait(false);
    }

    /// <summary>
    /// Gets Favorited Delivery Address List
    /// </summary>
    public async Task<List<ExpandedDeliveryAddressResponse>> GetDeliveryAddressListAsync(bool fromLocalCache)
    {
        // Chooses between the cached saved list and a remote fetch that refreshes it.
        return fromLocalCache ? await GetDeliveryAddressListFromCacheAsync().ConfigureAwait(false)
            : await GetDeliveryAddressListRemoteAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Get remote Delivery address list
    /// </summary>
    private async Task<List<ExpandedDeliveryAddressResponse>> GetDeliveryAddressListRemoteAsync()
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        List<ExpandedDeliveryAddressResponse> deliveryAddresses = null;
        try
        {
            deliveryAddresses = await accountApi.GetDeliveryAddressesAsync().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            // The retried result is assigned, so after a retry this method goes on with the
            // list from the retry.
            deliveryAddresses = await GetDeliveryAddressListRemoteAsync().ConfigureAwait(false);
        }

        // Cached only when the list has entries, so an empty or null API result leaves the
        // previous cache in place while still being returned.
        if (deliveryAddresses?.Any() == true)
        {
            // Sorted by Id descending before caching: ids 3, 10, 7 become 10, 7, 3.
            deliveryAddresses = deliveryAddresses.OrderByDescending(x => x.Id).ToList();
            await UpdateDeliveryAddressListFromCacheAsync(deliveryAddresses).ConfigureAwait(false);
        }

        return deliveryAddresses;
    }

    /// <summary>
    /// Save Favorite Delivery Address
    /// </summary>
    public async Task<long> SaveDeliveryAddressAsync(ExpandedDeliveryAddress deliveryAddress)
    {
        // Null input returns 0 without a connectivity check or API call.
        if (deliveryAddress == null)
        {
            return 0;
        }

        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        // Starts at -1 so the cache update below runs only when the API returned an id of 0 or
        // more.
        var id = -1L;
        try
        {
            id = await accountApi.SaveDeliveryAddressAsync(deliveryAddress).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            // On a handled failure the retry's id is returned directly, and the retry performs its
            // own cache append.
            return await SaveDeliveryAddressAsync(deliveryAddress).ConfigureAwait(false);
        }

        // Update Local Cache with new update data, w/o API call
        if (id > -1)
        {
            // Appends a locally built entry to the cached saved list instead of refetching it; the
            // entry goes to the end, outside the descending Id order of the remote fetch.
            var deliveryAddressList = await GetDeliveryAddressListFromCacheAsync().ConfigureAwait(false);
            var newDeliveryAddress = GetExpandedDeliveryAddressResponse(id, deliveryAddress);
            deliveryAddressList.Add(newDeliveryAddress);
            await UpdateDeliveryAddressListFromCacheAsync(deliveryAddressList);
        }
        return id;
    }

    /// <summary>
    /// Update Favorited Delivery Address
    /// </summary>
    public async Task<bool> UpdateDeliveryAddressAsync(ExpandedDeliveryAddressResponse deliveryAddress)
    {
        if (deliveryAddress == null)
        {
            return false;
        }

        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        // On failure the retry's result is returned; the retry updates the cache itself.
        var result = true;
        try
        {
            // The address's own Id selects the record to update on the server.
            await accountApi.UpdateDeliveryAddressAsync(deliveryAddress.Id, deliveryAddress).ConfigureAwait(false);
            result = true;
        }
        catch (Exception ex)
        {
            result = false;
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            return await UpdateDeliveryAddressAsync(deliveryAddress).ConfigureAwait(false);
        }

        if (result)
        {
            var deliveryAddressList = await GetDeliveryAddressListFromCacheAsync().ConfigureAwait(false);
            // Looks up the cached entry by Id; when it is missing the index is -1, nothing is
            // written, and true is still returned.
            var deliveryAddressIndex = deliveryAddressList?.FindIndex(x => x.Id.Equals(deliveryAddress.Id)) ?? -1;

            if (deliveryAddressIndex > -1)
            {
                var expandedDeliveryAddress = deliveryAddressList.ElementAt(deliveryAddressIndex);
                // The existing cached object is updated in place with the new fields and Id, then
                // put back at the same index.
                expandedDeliveryAddress = GetExpandedDeliveryAddressResponse(deliveryAddress.Id, deliveryAddress, expandedDeliveryAddress);
                deliveryAddressList[deliveryAddressIndex] = expandedDeliveryAddress;
                await UpdateDeliveryAddressListFromCacheAsync(deliveryAddressList);
            }
        }

        return result;
    }

    /// <summary>
    /// Delete Favorited Delivery Address
    /// </summary>
    public async Task<bool> DeleteDeliveryAddressAsync(long id)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        var result = false;
        try
        {
            await accountApi.DeleteDeliveryAddressAsync(id).ConfigureAwait(false);
            // The return value comes from the local removal: if the API delete succeeds but the id
            // is not in the cached list, the method returns false.
            result = await DeleteDeliveryAddressFromLocalCacheAsync(id).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            // The retry's result is returned as it is.
            return await DeleteDeliveryAddressAsync(id).ConfigureAwait(false);
        }

        return result;
    }

    /// <summary>
    /// Delete Delivery Address From Cache
    /// </summary>
    public async Task<bool> DeleteDeliveryAddressFromLocalCacheAsync(long id)
    {
        var result = false;
        var deliveryAddressList = await GetDeliveryAddressListFromCacheAsync().ConfigureAwait(false);
        if (deliveryAddressList?.Any() == true)
        {
            var deliveryAddress = deliveryAddressList.FirstOrDefault(d => d.Id.Equals(id));
            // Removes only the first entry with that Id; the cache is rewritten only when
            // something was removed.
            result = deliveryAddress is not null && deliveryAddressList.Remove(deliveryAddress);

            if (result)
            {
                await UpdateDeliveryAddressListFromCacheAsync(deliveryAddressList);
            }
        }

        return result;
    }

    /// <summary>
    /// Cache Selected Delivery Address
    /// </summary>
    public async Task UpdateSelectedDeliveryAddressCacheAsync(ExpandedDeliveryAddressResponse expandedDeliveryAddress)
    {
        // Stores the chosen address on its own key, separate from the saved and recent lists.
        await LocalCache.InsertObjectAsync("deliveryaddress", expandedDeliveryAddress).ConfigureAwait(false);
    }

    /// <summary>
    /// Get Selected Delivery Address From Cache
    /// </summary>
    public async Task<ExpandedDeliveryAddressResponse> GetSelectedDeliveryAddressCacheAsync()
    {
        // Returns null when nothing is stored, since the fetch fallback is null.
        return await LocalCache.GetOrFetchObjectAsync("deliveryaddress", () => Task.FromResult((ExpandedDeliveryAddressResponse)null)).ConfigureAwait(false);
    }

    /// <summary>
    /// Cache Delivery Address List From API Call
    /// </summary>
    public async Task UpdateDeliveryAddressListFromCacheAsync(List<ExpandedDeliveryAddressResponse> deliveryAddresses)
    {
        // Writes the saved list under CacheSavedDeliveryAddresses, replacing the previous one;
        // used by the remote fetch and by each local add, update and delete.
        await LocalCache.InsertObjectAsync("CacheSavedDeliveryAddresses", deliveryAddresses).ConfigureAwait(false);
    }

    /// <summary>
    /// Get Delivery Address List From Cache
    /// </summary>
    public async Task<List<ExpandedDeliveryAddressResponse>> GetDeliveryAddressListFromCacheAsync()
    {
        // A null stored value gives an empty list, so callers can Add to the result directly.
        return await LocalCache.GetOrFetchObjectAsync("CacheSavedDeliveryAddresses", () => Task.FromResult((List<ExpandedDeliveryAddressResponse>)null)).ConfigureAwait(false) ?? new List<ExpandedDeliveryAddressResponse>();
    }

    /// <summary>
    /// Get Favorited Delivery Address From Cache
    /// </summary>
    public async Task<ExpandedDeliveryAddressResponse> GetDeliveryAddressFromCacheAsync(long id)
    {
        ExpandedDeliveryAddressResponse deliveryAddress = null;
        var deliveryAddressList = await GetDeliveryAddressListFromCacheAsync().ConfigureAwait(false);
        if (deliveryAddressList?.Any() == true)
        {
            // First entry with the id, or null when none matches or the list is empty.
            deliveryAddress = deliveryAddressList.FirstOrDefault(d => d.Id.Equals(id));
        }

        return deliveryAddress;
    }

    #endregion

    /// <summary>
    /// Returns true only when the API call completes; no session or cache data is cleared here.
    /// </summary>
    public async Task<bool> DeleteAccountAsync()
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        var wasDeletionSuccessful = false;
        try
        {
            await accountApi.DeleteAccountAsync().ConfigureAwait(false);

            wasDeletionSuccessful = true;
        }
        catch (Exception ex)
        {
            wasDeletionSuccessful = false;

            // No retry: a handled failure leaves the result at false.
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }

        return wasDeletionSuccessful;
    }

    /// <summary>
    /// Copies the address fields and the given id onto a response object. When an existing object
    /// is passed it is changed in place, so any fields not listed here keep their old values;
    /// otherwise a new object is created.
    /// </summary>
    private ExpandedDeliveryAddressResponse GetExpandedDeliveryAddressResponse(long id, ExpandedDeliveryAddress expandedDeliveryAddress, ExpandedDeliveryAddressResponse expandedDeliveryAddressResponse = null)
    {
        var response = expandedDeliveryAddressResponse ?? new ExpandedDeliveryAddressResponse();
        response.Id = id;
        response.Line1 = expandedDeliveryAddress.Line1;
        response.Line2 = expandedDeliveryAddress.Line2;
        response.City = expandedDeliveryAddress.City;
        response.State = expandedDeliveryAddress.State;
        response.ZipCode = expandedDeliveryAddress.ZipCode;
        response.PhoneNumber = expandedDeliveryAddress.PhoneNumber;
        response.Instructions = expandedDeliveryAddress.Instructions;
        response.Title = expandedDeliveryAddress.Title;
        response.IsSavedAddress = expandedDeliveryAddress.IsSavedAddress;
        return response;
    }

    // Braze

    public Task<UserExportResponse> GetBrazeUserInfoAsync(bool useLocalCache)
    {
        // Chooses without awaiting: the local path reads BrazeUserInfo, the remote path fetches
        // and overwrites it.
        return useLocalCache ? GetBrazeUserInfoLocalAsync() : GetBrazeUserInfoRemoteAsync();
    }

    private async Task<UserExportResponse> GetBrazeUserInfoRemoteAsync()
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            var userInfo = await accountApi.GetBrazeUserInfoAsync().ConfigureAwait(false);

            // The API result is cached as it is, null included.
            await SetBrazeUserInfoLocalAsync(userInfo).ConfigureAwait(false);

            return userInfo;
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            // No retry here: a handled failure returns null and leaves the cache alone.
            return null;
        }
    }

    private async Task<UserExportResponse> GetBrazeUserInfoLocalAsync()
    {
        return await LocalCache.GetOrFetchObjectAsync("BrazeUserInfo", () => Task.FromResult((UserExportResponse)null)).ConfigureAwait(false);
    }

    private async Task SetBrazeUserInfoLocalAsync(UserExportResponse userInfo)
    {
        await LocalCache.InsertObjectAsync("BrazeUserInfo", userInfo).ConfigureAwait(false);
    }

    public async Task<BrazePropertyList> GetBrazePropertiesToUpdateAsync(User user, string language)
    {
        // Cache first; the remote call is made only when no snapshot is cached.
        var userInfo = await GetBrazeUserInfoLocalAsync();
        if(userInfo is null)
        {
            userInfo = await GetBrazeUserInfoRemoteAsync();
        }

        // Finds the snapshot entry for this user by matching ExternalId to user.Id; a null
        // snapshot or field list gives null here.
        var userExportField = userInfo?.UserExportFields?.FirstOrDefault(p => p.ExternalId == user.Id);
        if (userExportField is null)
        {
            // When no entry exists, one with only the ExternalId is added, creating the snapshot
            // object itself if neither the cache nor the API gave one; its Message is set to
            // manual.
            userInfo ??= new UserExportResponse { UserExportFields = [], Message = "manual" };
            userExportField = new UserExportField { ExternalId = user.Id };
            userInfo.UserExportFields.Add(userExportField);
        }

        var changedProperties = new BrazePropertyList();

        // Each AddIfChanged result is assigned back to the snapshot field, so the snapshot saved
        // below holds the values passed in here.
        userExportField.Email = changedProperties.AddIfChanged(BrazePropertyType.Email, userExportField.Email, user.Email);
        userExportField.Phone = changedProperties.AddIfChanged(BrazePropertyType.Phone, userExportField.Phone, user.PhoneNumber);
        userExportField.FirstName = changedProperties.AddIfChanged(BrazePropertyType.FirstName, userExportField.FirstName, user.FirstName);
        userExportField.LastName = changedProperties.AddIfChanged(BrazePropertyType.LastName, userExportField.LastName, user.LastName);
        // HomeCity is compared with the user's ZipCode.
        userExportField.HomeCity = changedProperties.AddIfChanged(BrazePropertyType.HomeCity, userExportField.HomeCity, user.ZipCode);
        userExportField.Language = changedProperties.AddIfChanged(BrazePropertyType.Language, userExportField.Language, language);
        // Both sides are cut to their Date part, so only the calendar day reaches AddIfChanged and
        // the time of day plays no part.
        userExportField.DateOfBirth = changedProperties.AddIfChanged(BrazePropertyType.DateOfBirth, userExportField.DateOfBirth?.Date, user.DateOfBirth?.Date);

        // The snapshot is saved only when the list has entries; with nothing listed the cache is
        // not written.
        if (changedProperties.Any())
        {
            await SetBrazeUserInfoLocalAsync(userInfo);
        }

        return changedProperties;
    }

    public async Task<PopIdTokenResponse> GetPopIdTokenAsync()
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        PopIdTokenResponse response = null;
        try
        {
            // null is returned when the call fails and the handler returns.
            response = await accountApi.GetPopIdTokenAsync().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }

        return response;
    }

    public async Task SavePopIdFaceIdAsync(PopIdTokenRequest request)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        try
        {
            // No retry and no local state change after saving.
            await accountApi.SavePopIdFaceIdAsync(request).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }
    }

    public async Task DeletePopIdFaceIdAsync()
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        try
        {
            await accountApi.DeletePopIdFaceIdAsync().ConfigureAwait(false);
            // Only the in-memory user is updated; the cached profile keeps its old PopIdLinked
            // value until it is next written.
            if (SecurityContext.User?.PopIdLinked == true)
            {
                SecurityContext.User.PopIdLinked = false;
            }
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }
    }

    public async Task<WebCampaignResponse> GetWebCampaignAsync(string campaignId)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        WebCampaignResponse response = null;
        try
        {
            // The campaign id is passed through unchecked; null comes back after a handled
            // failure.
            response = await accountApi.GetWebCampaignAsync(campaignId).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }

        return response;
    }

    public async Task<UserReferralInfo> GetReferralCodeAsync()
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            // Returns the API result directly; the null below is reached only after a handled
            // failure.
            return await accountApi.GetReferralCodeAsync().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }

        return null;
    }

    /// <summary>
    /// No connectivity check; the new token is assigned straight to SecurityContext.Token.
    /// </summary>
    public async Task RefreshTokenAsync(RefreshTokenRequest refreshTokenRequest)
    {
        try
        {
            // If the call throws, the assignment never happens and SecurityContext.Token keeps its
            // previous value.
            SecurityContext.Token = await accountApi.RefreshTokenAsync(refreshTokenRequest).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
        }
    }
}
