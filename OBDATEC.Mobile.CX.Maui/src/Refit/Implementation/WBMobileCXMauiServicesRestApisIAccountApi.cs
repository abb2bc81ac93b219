/*
 * Sends each account operation as an HTTP request through Refit by turning an interface call into
 * a prebuilt request delegate. Every method follows the same three steps. It boxes its parameters
 * into an object array in declaration order. It asks requestBuilder for a delegate that matches
 * the interface method by name and parameter types. It then invokes that delegate with the shared
 * Client and awaits the Task it returns. The delegate returns a plain object, so each method casts
 * it to the exact Task type its interface signature declares. The only state the methods touch is
 * requestBuilder and Client; nothing here makes one call depend on another.
 */
#pragma warning restore

#pragma warning disable
namespace Refit.Implementation {
    internal static partial class Generated {
        private partial class WBMobileCXMauiServicesRestApisIAccountApi : global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi {
            /// <summary>
            /// Sends a signup request and yields the SignupResponse that Refit builds from the
            /// response body. Read this method closely, because every method below repeats its
            /// exact shape and differs only in the name string, the parameter types, the argument
            /// array and the Task type in the cast.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.SignupResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.CreateAccountAsync(global::OBDATEC.Mobile.CX.Dtos.SignupRequest signupRequest)
            {
                // The array order must match the parameter order in the type array below. Refit
                // binds arguments by position against the interface method's parameters, so
                // swapping entries would send values to the wrong slots.
                var ______arguments = new object[] { signupRequest };
                // The name string and the type array together select the interface method whose
                // attributes describe the request. If the interface method is renamed or a
                // parameter type changes, both must be updated here as well. Otherwise the lookup
                // fails at call time, and because this line sits outside the try, that failure
                // reaches the caller directly.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("CreateAccountAsync", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.SignupRequest) });
                // Only invoking the delegate and awaiting its Task are inside the try. Building
                // the delegate on the previous line is not covered by this catch.
                try {
                    // The delegate's object result must be a Task<SignupResponse>, matching the
                    // declared return type; a mismatch would surface as an invalid cast here.
                    // ConfigureAwait(false) lets the rest of this method run without returning to
                    // the caller's synchronization context, such as the UI thread.
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.SignupResponse>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    // The catch passes on the very exception object it caught. Callers therefore
                    // see the same exception types Refit raises, such as its API exception for a
                    // non-success status or an HttpRequestException from the transport.
                    throw ex;
                }
            }

            /// <summary>
            /// Uses the same SignupResponse result as CreateAccountAsync but takes an
            /// ExternalSignupRequest. Naming that type in the type array is what ties this call to
            /// the social login method in the interface.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.SignupResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.SocialLoginAsync(global::OBDATEC.Mobile.CX.Dtos.ExternalSignupRequest signupRequest)
            {
                var ______arguments = new object[] { signupRequest };
                // The name differs from CreateAccountAsync, so the lookup resolves to a different
                // interface method even though the result type is shared.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SocialLoginAsync", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.ExternalSignupRequest) });
                try {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.SignupResponse>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Login also resolves to SignupResponse, so the cast below must stay
            /// Task&lt;SignupResponse&gt; for as long as the interface keeps that return type. The
            /// request body type here is LoginRequest.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.SignupResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.LoginAsync(global::OBDATEC.Mobile.CX.Dtos.LoginRequest loginRequest)
            {
                var ______arguments = new object[] { loginRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("LoginAsync", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.LoginRequest) });
                try {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.SignupResponse>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Takes no parameters, so the argument array and the type array are both empty. The
            /// empty type array selects the parameterless GetProfileAsync overload.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.User> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.GetProfileAsync()
            {
                var ______arguments = new object[] {  };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetProfileAsync", new global::System.Type[] {  });
                try {
                    // The result is deserialized into a User; the cast must match the interface's
                    // Task<User>.
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.User>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Returns a plain Task. The caller learns only that the request finished without an
            /// exception, and no response value is surfaced.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.UpdateProfileAsync(global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.Property> properties)
            {
                var ______arguments = new object[] { properties };
                // A generic List<Property> must be written out with its type argument here.
                // Writing a bare List or a different element type would not match the interface
                // parameter.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateProfileAsync", new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.Property>) });
                try {
                    // The delegate's result is cast to non-generic Task because the interface
                    // method returns no value. Awaiting it still rethrows any failure from the
                    // request.
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Fetches the user's quick links as a List&lt;Setting&gt;. The element type in the
            /// cast must stay the same as the interface's return type.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.Setting>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.GetQuickLinksAsync()
            {
                var ______arguments = new object[] {  };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetQuickLinksAsync", new global::System.Type[] {  });
                try {
                    return await (global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.Setting>>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// The whole settings list travels as one argument. An empty list is still one element
            /// in the array, not zero arguments.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.SaveQuickLinksAsync(global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.Setting> settings)
            {
                var ______arguments = new object[] { settings };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SaveQuickLinksAsync", new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.Setting>) });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// ResendEmailValidationRequestAsync takes the same EmailRequest type. Only the name
            /// string on the next lines tells the two requests apart.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.ResetPasswordAsync(global::OBDATEC.Mobile.CX.Dtos.EmailRequest emailRequest)
            {
                var ______arguments = new object[] { emailRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("ResetPasswordAsync", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.EmailRequest) });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Sends a ChangePasswordRequest and awaits completion only. Any error status reaches
            /// the caller through the rethrow below.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.ChangePasswordRequestAsync(global::OBDATEC.Mobile.CX.Dtos.ChangePasswordRequest changePasswordRequest)
            {
                var ______arguments = new object[] { changePasswordRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("ChangePasswordRequestAsync", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.ChangePasswordRequest) });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Sends an ExternalTokenRequest and returns no value. ResolveSocialUserAsync uses the
            /// same parameter type but a different name, so each resolves to its own interface
            /// method.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.LinkExternalAsync(global::OBDATEC.Mobile.CX.Dtos.ExternalTokenRequest tokenRequest)
            {
                var ______arguments = new object[] { tokenRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("LinkExternalAsync", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.ExternalTokenRequest) });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Takes two strings. Because they share a type, the compiler cannot catch the two
            /// being swapped.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.UnlinkExternalAsync(string externalUserId, string loginType)
            {
                // externalUserId comes first and loginType second. This must match the interface
                // parameter order, since a reorder would silently swap the values sent.
                var ______arguments = new object[] { externalUserId, loginType };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UnlinkExternalAsync", new global::System.Type[] { typeof(string), typeof(string) });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Sends a RefreshTokenRequest and returns only completion.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.LogoutAsync(global::OBDATEC.Mobile.CX.Dtos.RefreshTokenRequest request)
            {
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("LogoutAsync", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.RefreshTokenRequest) });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Returns a UserExistsResponse deserialized from the body. A missing account is
            /// reported through that object's contents or through an error status, depending on how
            /// the service answers.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.UserExistsResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.DoesAccountExistAsync(global::OBDATEC.Mobile.CX.Dtos.UserExistsRequest request)
            {
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("DoesAccountExistAsync", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.UserExistsRequest) });
                try {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.UserExistsResponse>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Returns Task&lt;string&gt;. For a string result Refit hands back the response body
            /// as text instead of deserializing it into an object.
            /// </summary>
            async global::System.Threading.Tasks.Task<string> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.GetGoogleAccessTokenAsync(global::OBDATEC.Mobile.CX.Dtos.GoogleGrantRequest googleGrantRequest)
            {
                var ______arguments = new object[] { googleGrantRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetGoogleAccessTokenAsync", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.GoogleGrantRequest) });
                try {
                    // The cast must stay Task<string>. Changing the interface to a DTO return type
                    // means changing this cast too.
                    return await (global::System.Threading.Tasks.Task<string>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Sends an ExternalTokenRequest and returns the matching User.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.User> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.ResolveSocialUserAsync(global::OBDATEC.Mobile.CX.Dtos.ExternalTokenRequest request)
            {
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("ResolveSocialUserAsync", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.ExternalTokenRequest) });
                try {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.User>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Returns only completion. Whether validation passed shows up only as success or a
            /// thrown exception, since no result object comes back.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.ValidateEmailSignUpRequest(global::OBDATEC.Mobile.CX.Dtos.SignupRequest signupRequest)
            {
                var ______arguments = new object[] { signupRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("ValidateEmailSignUpRequest", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.SignupRequest) });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Sends an ExternalParams object and returns completion only. As with email signup
            /// validation, a failed check surfaces as an exception from the await.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.ValidateExternalSignUpRequest(global::OBDATEC.Mobile.CX.Dtos.ExternalParams externalParams)
            {
                var ______arguments = new object[] { externalParams };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("ValidateExternalSignUpRequest", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.ExternalParams) });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Shares the EmailRequest parameter type with ResetPasswordAsync. The name string
            /// below must be exactly this method's name to reach the right interface entry.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.ResendEmailValidationRequestAsync(global::OBDATEC.Mobile.CX.Dtos.EmailRequest emailRequest)
            {
                var ______arguments = new object[] { emailRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("ResendEmailValidationRequestAsync", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.EmailRequest) });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Parameterless, with empty argument and type arrays. Returns an AccountHistory built
            /// from the response body.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.AccountHistory> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.GetAccountHistory()
            {
                var ______arguments = new object[] {  };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAccountHistory", new global::System.Type[] {  });
                try {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.AccountHistory>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Parameterless and returns an AccountSummary. Its shape matches GetAccountHistory
            /// except for the name and result type.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.AccountSummary> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.GetAccountSummary()
            {
                var ______arguments = new object[] {  };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAccountSummary", new global::System.Type[] {  });
                try {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.AccountSummary>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// The bool is boxed into the argument array. The type array names typeof(bool) to
            /// match the value-type parameter.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.DeregisterPushNotificationAsync(bool isLogout)
            {
                // Both true and false are sent as real values. Unlike a nullable, a bool can never
                // be boxed as null here.
                var ______arguments = new object[] { isLogout };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("DeregisterPushNotificationAsync", new global::System.Type[] { typeof(bool) });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Sends a PushRegistrationRequest and awaits completion only.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.RegisterDevicePushNotificationAsync(global::OBDATEC.Mobile.CX.Dtos.PushRegistrationRequest pushRegistrationRequest)
            {
                var ______arguments = new object[] { pushRegistrationRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("RegisterDevicePushNotificationAsync", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.PushRegistrationRequest) });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Takes no parameters and returns no value. Everything the request needs must come
            /// from the interface method's attributes or from Client itself.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.RegisterEmailNotificationAsync()
            {
                var ______arguments = new object[] {  };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("RegisterEmailNotificationAsync", new global::System.Type[] {  });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Parameterless like RegisterEmailNotificationAsync. Only the name string decides
            /// which interface method is called.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.DeregisterEmailNotificationAsync()
            {
                var ______arguments = new object[] {  };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("DeregisterEmailNotificationAsync", new global::System.Type[] {  });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Sends a MobileAdvertisingRequest and returns completion only.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.SendMobileAdvertiserIDAsync(global::OBDATEC.Mobile.CX.Dtos.MobileAdvertisingRequest mobileAdvertisingRequest)
            {
                var ______arguments = new object[] { mobileAdvertisingRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SendMobileAdvertiserIDAsync", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.MobileAdvertisingRequest) });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// pageNumber is always sent as a value. pageSize is nullable, so the caller can leave
            /// it out.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.PagedMessages> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.LoadMessagesAsync(int pageNumber, int? pageSize)
            {
                // A null pageSize is boxed as null in the array. How a null is sent depends on how
                // the interface method binds that parameter. For example, with pageNumber 2 and
                // pageSize null, the array holds 2 and null.
                var ______arguments = new object[] { pageNumber, pageSize };
                // typeof(int?) must be used rather than typeof(int). A plain int here would fail
                // to match the interface method's nullable parameter.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("LoadMessagesAsync", new global::System.Type[] { typeof(int), typeof(int?) });
                try {
                    // The result is a PagedMessages object, so paging details come from the
                    // response body rather than from these arguments.
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.PagedMessages>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Takes an array of message ids and returns completion only.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.MarkMessagesAsReadAsync(string[] messageIds)
            {
                // The string array is a single element of the outer object array, so for three ids
                // the outer array has length one. It is not spread into separate arguments.
                var ______arguments = new object[] { messageIds };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("MarkMessagesAsReadAsync", new global::System.Type[] { typeof(string[]) });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Same shape as MarkMessagesAsReadAsync, including the single string[] argument. Only
            /// the name string sends it to the delete method.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.DeleteMessagesAsync(string[] messageIds)
            {
                var ______arguments = new object[] { messageIds };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("DeleteMessagesAsync", new global::System.Type[] { typeof(string[]) });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Returns a bool read from the response body. The cast must stay Task&lt;bool&gt; to
            /// match the declared value type.
            /// </summary>
            async global::System.Threading.Tasks.Task<bool> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.GetIsLatestTermsAndConditionsAsync()
            {
                var ______arguments = new object[] {  };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetIsLatestTermsAndConditionsAsync", new global::System.Type[] {  });
                try {
                    return await (global::System.Threading.Tasks.Task<bool>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Parameterless and returns completion only.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.AcceptTermsAndConditionsAsync()
            {
                var ______arguments = new object[] {  };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("AcceptTermsAndConditionsAsync", new global::System.Type[] {  });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Returns the raw HttpContent. Refit does not deserialize content for this return
            /// type, so the caller gets the body unread and decides how to read it.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Net.Http.HttpContent> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.AddApplePassAsync(string passType)
            {
                var ______arguments = new object[] { passType };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("AddApplePassAsync", new global::System.Type[] { typeof(string) });
                try {
                    // The cast to Task<HttpContent> must match the interface exactly. Changing the
                    // interface to a byte array or a stream requires changing this cast as well.
                    return await (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpContent>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Takes the same List&lt;Property&gt; parameter type as UpdateProfileAsync. The two
            /// differ only by name and by the interface attributes they resolve to.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.ValidateCustomerInfoAsync(global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.Property> customerInfo)
            {
                var ______arguments = new object[] { customerInfo };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("ValidateCustomerInfoAsync", new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.Property>) });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Parameterless and returns Task&lt;string&gt;, so the body comes back as text in the
            /// same way as GetGoogleAccessTokenAsync.
            /// </summary>
            async global::System.Threading.Tasks.Task<string> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.AddGooglePassAsync()
            {
                var ______arguments = new object[] {  };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("AddGooglePassAsync", new global::System.Type[] {  });
                try {
                    return await (global::System.Threading.Tasks.Task<string>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Returns a SignupResponse, the same result type as signup and login, so the cast
            /// below must match that shared type.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.SignupResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.MFAConfirmAsync(global::OBDATEC.Mobile.CX.Dtos.MFACodeConfirmationRequest codeConfirmationRequest)
            {
                var ______arguments = new object[] { codeConfirmationRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("MFAConfirmAsync", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.MFACodeConfirmationRequest) });
                try {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.SignupResponse>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Sends a SendMFACodeRequest and awaits completion only. Any code that results is not
            /// returned here.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.MFASendEmailAsync(global::OBDATEC.Mobile.CX.Dtos.SendMFACodeRequest sendMFACodeRequest)
            {
                var ______arguments = new object[] { sendMFACodeRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("MFASendEmailAsync", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.SendMFACodeRequest) });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Sends an AppleSignInCodeRequest and returns an AppleTokenResponse deserialized from
            /// the body.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.AppleTokenResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.SaveAppleSignInCodeAsync(global::OBDATEC.Mobile.CX.Dtos.AppleSignInCodeRequest appleSignInCodeRequest)
            {
                var ______arguments = new object[] { appleSignInCodeRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SaveAppleSignInCodeAsync", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.AppleSignInCodeRequest) });
                try {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.AppleTokenResponse>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Sends a GeoCoordinate and returns the User object the response carries.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.User> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.UpdateZipCodeAsync(global::OBDATEC.Mobile.CX.Dtos.GeoCoordinate geoCoordinate)
            {
                var ______arguments = new object[] { geoCoordinate };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateZipCodeAsync", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.GeoCoordinate) });
                try {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.User>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Parameterless and returns a List&lt;Tag&gt;. An empty list and a missing list are
            /// both possible outcomes of deserialization, so callers should handle both.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.Tag>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.GetUserTagsAsync()
            {
                var ______arguments = new object[] {  };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetUserTagsAsync", new global::System.Type[] {  });
                try {
                    return await (global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.Tag>>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Returns a list of ExpandedDeliveryAddressResponse, which is a different type from
            /// the ExpandedDeliveryAddress that the save and update methods send.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.ExpandedDeliveryAddressResponse>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.GetDeliveryAddressesAsync()
            {
                var ______arguments = new object[] {  };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetDeliveryAddressesAsync", new global::System.Type[] {  });
                try {
                    return await (global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.ExpandedDeliveryAddressResponse>>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Returns a long read from the response body. The cast must be Task&lt;long&gt;
            /// because the interface declares a value-type result.
            /// </summary>
            async global::System.Threading.Tasks.Task<long> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.SaveDeliveryAddressAsync(global::OBDATEC.Mobile.CX.Dtos.ExpandedDeliveryAddress deliveryAddress)
            {
                var ______arguments = new object[] { deliveryAddress };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SaveDeliveryAddressAsync", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.ExpandedDeliveryAddress) });
                try {
                    // Casting to Task<long> requires the delegate's Task to carry exactly long. A
                    // Task of any other result type would fail this cast.
                    return await (global::System.Threading.Tasks.Task<long>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Takes an id and an address, returning completion only. The id is boxed as a long.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.UpdateDeliveryAddressAsync(long id, global::OBDATEC.Mobile.CX.Dtos.ExpandedDeliveryAddress deliveryAddress)
            {
                // id comes first and the address second, matching the type array order.
                var ______arguments = new object[] { id, deliveryAddress };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateDeliveryAddressAsync", new global::System.Type[] { typeof(long), typeof(global::OBDATEC.Mobile.CX.Dtos.ExpandedDeliveryAddress) });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Takes only the long id. The type array must say typeof(long); typeof(int) would not
            /// match.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.DeleteDeliveryAddressAsync(long id)
            {
                var ______arguments = new object[] { id };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("DeleteDeliveryAddressAsync", new global::System.Type[] { typeof(long) });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Parameterless and returns completion only. A failure surfaces as an exception from
            /// the await and the rethrow.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.DeleteAccountAsync()
            {
                var ______arguments = new object[] {  };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("DeleteAccountAsync", new global::System.Type[] {  });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Returns a UserExportResponse from a separate Dtos namespace. The fully qualified
            /// name in the cast must stay in step with the interface.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Braze.UserExportResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.GetBrazeUserInfoAsync()
            {
                var ______arguments = new object[] {  };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetBrazeUserInfoAsync", new global::System.Type[] {  });
                try {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Braze.UserExportResponse>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Parameterless and returns a PopIdTokenResponse deserialized from the body.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.PopID.PopIdTokenResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.GetPopIdTokenAsync()
            {
                var ______arguments = new object[] {  };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetPopIdTokenAsync", new global::System.Type[] {  });
                try {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.PopID.PopIdTokenResponse>)______func(Client, ______arguments).ConfigureAwait(false);
                } catch(global::System.Exception ex) {
                    throw ex;
                }
            }

            /// <summary>
            /// Sends a PopIdTokenRequest and awaits completion only.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.SavePopIdFaceIdAsync(global::OBDATEC.Mobile.CX.Dtos.PopID.PopIdTokenRequest request)
            {
                var ______arguments = new object[] { request };
                // The type array names the PopID request type with its full namespace, the same
                // way the interface signature has to resolve it.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SavePopIdFaceIdAsync", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.PopID.PopIdTokenRequest) });
                try {
                    await (global::System.Threading.Tasks.Task)______func(Client, ______arguments).ConfigureAwait(false);
                    return;
                } catch(global::System.Exception ex) {
                    // Like every other catch in this class, this passes the caught exception
                    // object on to the caller.
                    throw ex;
                }
            }
        }
    }
}
#pragma warning restore
