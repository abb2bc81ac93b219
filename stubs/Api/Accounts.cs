// Stand-in for the app's backend: accounts, sessions, new-device codes, passwords, profile,
// delivery addresses and the other /me and /accounts routes of IAccountApi.
using System.Text.RegularExpressions;

namespace OBDATEC.Stubs.Api;

public static class AccountRoutes
{
    public static void Map(WebApplication app)
    {
        app.On("POST", "/accounts/exists", c =>
        {
            var request = c.Body<UserExistsRequest>();
            if (!string.IsNullOrEmpty(request.LoginType) && !request.LoginType.Equals("Local", StringComparison.OrdinalIgnoreCase)) throw Refused();
            return new UserExistsResponse { Exists = c.S.Accounts.ContainsKey(request.AccessTokenOrEmail ?? "") };
        });
        app.On("POST", "/accounts/validate_customerInfo", c =>
        {
            var p = c.Body<List<Property>>().ToDictionary(x => x.Name, x => x.Value, StringComparer.OrdinalIgnoreCase);
            Validate(c.S, p.GetValueOrDefault("FirstName"), p.GetValueOrDefault("LastName"), p.GetValueOrDefault("Email"), p.GetValueOrDefault("ZipCode"), p.GetValueOrDefault("Password"), p.GetValueOrDefault("DateOfBirth"));
            Referrer(c.S, p.GetValueOrDefault("ReferralCode"));
            return null;
        });
        app.On("POST", "/accounts/signup/validate_request", c =>
        {
            var r = c.Body<SignupRequest>();
            Validate(c.S, r.FirstName, r.LastName, r.Email, r.ZipCode, r.Password, null);
            Referrer(c.S, r.ReferralCode);
            return null;
        });
        app.On("POST", "/accounts/signup", c =>
        {
            var r = c.Body<SignupRequest>();
            Validate(c.S, r.FirstName, r.LastName, r.Email, r.ZipCode, r.Password, null);
            var referrer = Referrer(c.S, r.ReferralCode);
            var account = new Account
            {
                Id = Guid.NewGuid().ToString(),
                Password = r.Password,
                // The app signs up only once the member has agreed to the terms it shows: the latest.
                TncVersion = c.S.Seed.TncVersion,
                ReferralCode = Store.Digits(8),
                CardNumber = "600649" + Store.Digits(10),
                User = new User
                {
                    FirstName = r.FirstName.Trim(), LastName = r.LastName.Trim(), Email = r.Email.Trim(), PhoneNumber = r.PhoneNumber, ZipCode = r.ZipCode,
                    IsEmailSubscriptionOn = r.HasSubcribedToEmail, MainAccountType = "Local", LoyaltyCardId = Store.Digits(12),
                    EditablePropertyNames = new() { "FirstName", "LastName", "PhoneNumber", "ZipCode", "DateOfBirth", "Address1", "Address2", "City", "State" }
                }
            };
            account.User.Id = account.Id;
            c.S.Accounts[account.User.Email] = account;
            c.S.Cards[account.CardNumber] = new StoredValueCard { Number = account.CardNumber, SecurityCode = Store.Digits(4) };
            if (c.DeviceId() is { } device) account.Devices.Add(device);
            account.Tags.Add(new Tag { Name = "NewMember", CreatedAtUtc = DateTime.UtcNow });
            account.AddPoints(c.S.Seed.SignUpPoints, "Welcome bonus");
            referrer?.AddPoints(c.S.Seed.ReferralPoints, $"Referral of {account.User.FirstName}");
            if (referrer != null) referrer.Referrals++;
            return SignedIn(c.S, account);
        });
        app.On("POST", "/accounts/login", c =>
        {
            var r = c.Body<LoginRequest>();
            var account = c.S.Accounts.GetValueOrDefault(r.Email ?? "");
            // LoginIntent has no member for a plain sign-in yet, so the intent counts only while a temporary password is out.
            if (r.Intent == LoginIntent.ForgotPassword && account?.TemporaryPassword != null && account.Password != r.Password)
            {
                if (account.TemporaryPassword != r.Password) throw new ApiError(401, (int)ErrorCode.IncorrectUsernameOrPassword);
                if (DateTime.UtcNow - account.TemporaryPasswordUtc > TimeSpan.FromHours(24)) throw ApiError.Bad(ErrorCode.TemporaryPasswordExpired);
            }
            else if (account == null || account.Password != r.Password) throw new ApiError(401, (int)ErrorCode.IncorrectUsernameOrPassword);
            var device = c.DeviceId();
            if (device != null && account.Devices.Count > 0 && !account.Devices.Contains(device))
            {
                var token = Store.NewToken();
                c.S.MfaTokens[token] = (account, device, null, 0);
                throw new ApiError(403, (int)ErrorCode.MultiFactorAuthenticationRequired, "This device is new to the account.",
                    new() { [AppExceptionMetadataKeys.Email] = account.User.Email, [AppExceptionMetadataKeys.Token] = token });
            }
            if (device != null) account.Devices.Add(device);
            return SignedIn(c.S, account);
        });
        app.On("POST", "/accounts/login/mfa/send", c =>
        {
            var token = c.Body<SendMFACodeRequest>().Token ?? "";
            var mfa = c.S.MfaTokens.TryGetValue(token, out var m) ? m : throw ApiError.Bad(ErrorCode.InvalidMFAToken);
            var code = Store.Digits(6);
            c.S.MfaTokens[token] = (mfa.Account, mfa.Device, code, 0);
            c.S.Outbox.Add(new Mail(mfa.Account.User.Email, "Your sign-in code", code));
            return null;
        });
        app.On("POST", "/accounts/login/mfa/confirm", c =>
        {
            var r = c.Body<MFACodeConfirmationRequest>();
            var mfa = c.S.MfaTokens.TryGetValue(r.Token ?? "", out var m) && m.Code != null ? m : throw ApiError.Bad(ErrorCode.InvalidMFAToken);
            if (mfa.Tries >= 5) throw ApiError.Bad(ErrorCode.MFATokenLockedOut);
            if (c.DeviceId() is { } device && device != mfa.Device) throw ApiError.Bad(ErrorCode.MFADeviceIdIsNotSame);
            if (r.Code != mfa.Code)
            {
                c.S.MfaTokens[r.Token] = mfa with { Tries = mfa.Tries + 1 };
                throw ApiError.Bad(ErrorCode.MFAIncorrectCode);
            }
            c.S.MfaTokens.Remove(r.Token);
            mfa.Account.Devices.Add(mfa.Device);
            return SignedIn(c.S, mfa.Account);
        });
        app.On("POST", "/accounts/reset_password", c =>
        {
            var account = c.S.Accounts.GetValueOrDefault(c.Body<EmailRequest>().Email ?? "") ?? throw ApiError.NotFound(ErrorCode.UserNotFound);
            account.TemporaryPassword = "Tmp" + Store.Digits(6) + "a";
            account.TemporaryPasswordUtc = DateTime.UtcNow;
            c.S.Outbox.Add(new Mail(account.User.Email, "Your temporary password", account.TemporaryPassword));
            return null;
        });
        app.On("POST", "/accounts/refresh_token", c =>
        {
            var token = (string)Newtonsoft.Json.Linq.JObject.Parse(c.BodyText ?? "{}")["RefreshToken"] ?? "";
            var account = c.S.RefreshTokens.GetValueOrDefault(token) ?? throw new ApiError(401, (int)ErrorCode.InvalidRefreshToken);
            c.S.RefreshTokens.Remove(token);
            return c.S.IssueTokens(account);
        });
        app.On("POST", "/accounts/mobile_advertise_data", c => { c.Body<MobileAdvertisingRequest>(); return null; });

        // Outside sign-in (Apple, Facebook, Google token exchange) is a provider this backend cannot reach.
        foreach (var route in new[] { "/accounts/signup_external", "/accounts/google_accesstoken", "/accounts/signup_external/resolve_user",
                     "/accounts/signup_external/validate_request", "/accounts/apple-sign-in/codes", "/me/link_external", "/me/unlink_external" })
            app.On("POST", route, c => throw Refused());
        app.On("POST", "/accounts/resend_confirmation", c =>
        {
            var account = c.S.Accounts.GetValueOrDefault(c.Body<EmailRequest>().Email ?? "") ?? throw ApiError.NotFound(ErrorCode.UserNotFound);
            c.S.Outbox.Add(new Mail(account.User.Email, "Confirm your email", account.Id));
            return null;
        });

        app.On("POST", "/me/logout", c => { c.S.Revoke(c.User); return null; }, auth: true);
        app.On("POST", "/me/change_password", c =>
        {
            var r = c.Body<ChangePasswordRequest>();
            if (r.Password != c.User.Password && r.Password != c.User.TemporaryPassword) throw ApiError.Bad(ErrorCode.IncorrectPassword);
            CheckPassword(r.NewPassword);
            c.User.Password = r.NewPassword;
            c.User.TemporaryPassword = null;
            return null;
        }, auth: true);
        app.On("GET", "/me/profile", c => Profile(c.S, c.User), auth: true);
        app.On("POST", "/me/profile", c =>
        {
            var u = c.User.User;
            foreach (var p in c.Body<List<Property>>())
            {
                switch (p.Name)
                {
                    case nameof(User.FirstName): u.FirstName = Required(p.Value, ErrorCode.FirstNameNotAccepted); break;
                    case nameof(User.LastName): u.LastName = Required(p.Value, ErrorCode.LastNameNotAccepted); break;
                    case nameof(User.PhoneNumber): u.PhoneNumber = p.Value; break;
                    case nameof(User.ZipCode): u.ZipCode = Regex.IsMatch(p.Value ?? "", @"^\d{5}$") ? p.Value : throw ApiError.Bad(ErrorCode.InvalidZipcode); break;
                    case nameof(User.DateOfBirth): u.DateOfBirth = p.Value == null ? null : DateTime.TryParse(p.Value, out var d) ? d : throw ApiError.Bad(ErrorCode.InvalidDOBFormat); break;
                    case nameof(User.Address1): u.Address1 = p.Value; break;
                    case nameof(User.Address2): u.Address2 = p.Value; break;
                    case nameof(User.City): u.City = p.Value; break;
                    case nameof(User.State): u.State = p.Value; break;
                    case nameof(User.IsEmailSubscriptionOn): u.IsEmailSubscriptionOn = bool.TryParse(p.Value, out var b) && b; break;
                    default: throw ApiError.Bad(ErrorCode.UserAccountNotUpdated, $"{p.Name} cannot be changed.");
                }
            }
            return null;
        }, auth: true);
        app.On("PUT", "/me/profile/zipcode", c =>
        {
            var at = c.Body<GeoCoordinate>();
            var nearest = c.S.Seed.Locations.OrderBy(s => Store.Miles(at.Latitude, at.Longitude, s.Location.Latitude, s.Location.Longitude)).First();
            c.User.User.ZipCode = nearest.Location.Zip;
            return Profile(c.S, c.User);
        }, auth: true);
        app.On("GET", "/me/tags", c => c.User.Tags, auth: true);
        app.On("GET", "/me/tncversion/latest", c => c.User.TncVersion >= c.S.Seed.TncVersion, auth: true);
        app.On("PUT", "/me/tncversion", c => { c.User.TncVersion = c.S.Seed.TncVersion; return null; }, auth: true);
        app.On("GET", "/me/quicklinks", c => c.User.QuickLinks ?? c.S.Seed.Settings.GetValueOrDefault("defaultquicklinks0"), auth: true);
        app.On("POST", "/me/quicklinks", c => { c.User.QuickLinks = c.Body<List<Newtonsoft.Json.Linq.JObject>>(); return null; }, auth: true);
        app.On("GET", "/me/summary", c => new AccountSummary { Points = c.User.Points }, auth: true);
        app.On("GET", "/me/history", c => new { Activities = c.User.History.AsEnumerable().Reverse().ToList(), Summary = new AccountSummary { Points = c.User.Points } }, auth: true);
        app.On("GET", "/me/referral-code", c => new { Code = c.User.ReferralCode, Url = $"https://obleno.example/r/{c.User.ReferralCode}", CanRefer = true, NumberOfReferralsProcessed = c.User.Referrals,
            ShareMessageContent = "Join me at Obleno with my code {0}: {1}" }, auth: true);
        app.On("DELETE", "/me/account", c =>
        {
            c.S.Revoke(c.User);
            c.S.Accounts.Remove(c.User.User.Email);
            c.S.Cards.Remove(c.User.CardNumber);
            return null;
        }, auth: true);

        app.On("POST", "/device/notifications/push", c =>
        {
            var r = c.Body<PushRegistrationRequest>();
            if (string.IsNullOrWhiteSpace(r.DeviceToken)) throw ApiError.Bad(ErrorCode.UnableToRegisterPushNotification);
            if (!c.User.PushTokens.Contains(r.DeviceToken)) c.User.PushTokens.Add(r.DeviceToken);
            c.User.User.IsPushNotificationEnabled = true;
            return null;
        }, auth: true);
        app.On("DELETE", "/me/notifications/push", c =>
        {
            c.User.PushTokens.Clear();
            c.User.User.IsPushNotificationEnabled = false;
            return null;
        }, auth: true);
        app.On("POST", "/me/notifications/email", c => { c.User.User.IsEmailSubscriptionOn = true; return null; }, auth: true);
        app.On("DELETE", "/me/notifications/email", c => { c.User.User.IsEmailSubscriptionOn = false; return null; }, auth: true);
        // Wallet passes and PopID are outside services this backend cannot reach.
        app.On("POST", "/me/passes/{passtype}", c => throw ApiError.Bad(ErrorCode.UnableToAddPassToWallet), auth: true);
        app.On("POST", "/me/passes/google", c => throw ApiError.Bad(ErrorCode.UnableToAddPassToWallet), auth: true);
        app.On("GET", "/me/popid", c => throw new ApiError(424, (int)ErrorCode.FailedDependency), auth: true);

        app.On("GET", "/me/delivery/addresses", c => c.User.Addresses, auth: true);
        app.On("POST", "/me/delivery/addresses", c =>
        {
            var a = Address(c.Body<ExpandedDeliveryAddressResponse>());
            a.Id = c.S.NextId++;
            c.User.Addresses.Add(a);
            return (long)a.Id;
        }, auth: true);
        app.On("PUT", "/me/delivery/addresses/{id}", c =>
        {
            var i = c.User.Addresses.FindIndex(a => a.Id == c.Id());
            if (i < 0) throw ApiError.NotFound(ErrorCode.NotFoundAddress);
            var a = Address(c.Body<ExpandedDeliveryAddressResponse>());
            a.Id = (int)c.Id();
            c.User.Addresses[i] = a;
            return null;
        }, auth: true);
        app.On("DELETE", "/me/delivery/addresses/{id}", c =>
        {
            if (c.User.Addresses.RemoveAll(a => a.Id == c.Id()) == 0) throw ApiError.NotFound(ErrorCode.NotFoundAddress);
            return null;
        }, auth: true);
    }

    private static ApiError Refused() => new(401, (int)ErrorCode.InvalidExternalTokenType, "Outside sign-in is not available.");

    private static SignupResponse SignedIn(Store s, Account account) => new() { User = Profile(s, account), TokenInfo = s.IssueTokens(account) };

    private static User Profile(Store s, Account account)
    {
        account.User.IsOnLatestTermsAndConditions = account.TncVersion >= s.Seed.TncVersion;
        return account.User;
    }

    private static Account Referrer(Store s, string code) =>
        string.IsNullOrWhiteSpace(code) ? null : s.Accounts.Values.FirstOrDefault(a => a.ReferralCode == code.Trim()) ?? throw ApiError.Bad(ErrorCode.InvalidReferralCode);

    private static string Required(string value, ErrorCode code) => string.IsNullOrWhiteSpace(value) || value.Length > 50 ? throw ApiError.Bad(code) : value.Trim();

    private static void CheckPassword(string password)
    {
        if (password == null || password.Length < 8 || !password.Any(char.IsLetter) || !password.Any(char.IsDigit)) throw ApiError.Bad(ErrorCode.InvalidPassword);
    }

    /// <summary>The sign-up checks; a null value is one the caller did not send.</summary>
    private static void Validate(Store s, string first, string last, string email, string zip, string password, string dateOfBirth)
    {
        if (first != null) Required(first, ErrorCode.FirstNameNotAccepted);
        if (last != null) Required(last, ErrorCode.LastNameNotAccepted);
        if (email != null)
        {
            if (!Regex.IsMatch(email.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$")) throw ApiError.Bad(ErrorCode.EmailNotAllowed);
            if (s.Accounts.ContainsKey(email.Trim())) throw ApiError.Bad(ErrorCode.EmailAlreadyInUse);
        }
        if (!string.IsNullOrEmpty(zip) && !Regex.IsMatch(zip, @"^\d{5}$")) throw ApiError.Bad(ErrorCode.InvalidZipcode);
        if (password != null) CheckPassword(password);
        if (dateOfBirth != null && (!DateTime.TryParse(dateOfBirth, out var dob) || dob > DateTime.Today.AddYears(-13))) throw ApiError.Bad(ErrorCode.AgeNotAppropriate);
    }

    private static ExpandedDeliveryAddressResponse Address(ExpandedDeliveryAddressResponse a)
    {
        if (string.IsNullOrWhiteSpace(a.Line1) || string.IsNullOrWhiteSpace(a.City) || string.IsNullOrWhiteSpace(a.State) || !Regex.IsMatch(a.ZipCode ?? "", @"^\d{5}$"))
            throw ApiError.Bad(ErrorCode.IncompleteAddress);
        a.State = a.State.Trim().ToUpperInvariant();
        a.IsSavedAddress = true;
        return a;
    }
}
