/*
 * Implements the account and application REST client interfaces by turning each interface call
 * into a Refit request. Every method takes the same path: it packs its parameters in order into an
 * object array and asks the shared IRequestBuilder for the request function that matches the
 * method name and parameter types. It then invokes that function with the HttpClient and the
 * arguments, casts the returned object to the expected Task type, and awaits it. The builder and
 * HttpClient come in through the constructor and serve every call on an instance. Each
 * IApplicationApi operation appears twice, once as a public method and once as an explicit
 * implementation, and both copies have the same body.
 */
#pragma warning disable
#nullable enable annotations
#nullable disable warnings

namespace Refit.Implementation
{
    internal static partial class Generated
    {
        private partial class WBMobileCXMauiServicesRestApisIAccountApi : global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi
        {
            /// <summary>
            /// This is an explicit implementation, so it can only be reached through an IAccountApi
            /// reference. It has no result: completing the awaited task, or throwing, is the whole
            /// outcome. It uses the requestBuilder and Client members declared in another part of
            /// this partial class.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.DeletePopIdFaceIdAsync()
            {
                // The empty array matches the empty parameter list. The built function expects one
                // entry per interface parameter, in declaration order.
                var arguments = new object[] { };
                // Refit finds the interface method by this name plus the parameter type list,
                // which is empty here, and returns a function that takes the HttpClient and the
                // argument array. This call sits outside the try, so a lookup or build failure
                // reaches the caller without passing through the catch below.
                var func = requestBuilder.BuildRestResultFuncForMethod("DeletePopIdFaceIdAsync", global::System.Array.Empty<global::System.Type>());
                try
                {
                    // The function returns object, so it is cast to the non-generic Task because
                    // nothing comes back. ConfigureAwait(false) lets the rest of this method run
                    // off the caller's synchronization context, such as the MAUI UI thread. The
                    // caller's own await still resumes on its own context.
                    await ((global::System.Threading.Tasks.Task)func(Client, arguments)).ConfigureAwait(false);
                }
                catch (global::System.Exception ex)
                {
                    // Any exception from the function, the cast or the awaited request reaches the
                    // caller as the same exception object; the catch neither logs nor wraps it.
                    throw ex;
                }
            }


            /// <summary>
            /// This sends campaignId and returns the response as a WebCampaignResponse. Where the
            /// id lands in the request is set by attributes on the interface method, which the
            /// request builder reads.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.WebCampaignResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.GetWebCampaignAsync(string campaignId)
            {
                // The single slot holds campaignId. A null id is stored and passed on with no
                // check here.
                var arguments = new object[] { campaignId };
                // The type list { string } has to line up with the array above and with the
                // interface signature, or the builder will not resolve the method.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetWebCampaignAsync", new global::System.Type[] { typeof(string) });
                try
                {
                    // The cast fixes the result type. If the function produced a task of another
                    // type, the InvalidCastException is thrown inside the try and leaves through
                    // the catch. ConfigureAwait(false) only wraps the task, so the request is not
                    // awaited until the next line.
                    var ret = ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.WebCampaignResponse>)func(Client, arguments)).ConfigureAwait(false);
                    // Awaiting the configured task yields the deserialized response, or rethrows
                    // what the request threw.
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// This takes no input. Its result is a model from the Maui models namespace, while the
            /// other account calls here return Dtos types.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Maui.Models.UserReferralInfo> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.GetReferralCodeAsync()
            {
                var arguments = new object[] { };
                // With no parameters, the type list is Array.Empty, a shared instance. The
                // argument array above is still allocated as a new empty array on every call.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetReferralCodeAsync", global::System.Array.Empty<global::System.Type>());
                try
                {
                    // The cast has to name exactly the interface's result type, UserReferralInfo,
                    // because the function returns only an object.
                    var ret = ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Maui.Models.UserReferralInfo>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// The caller builds the whole refreshTokenRequest object. It is passed to the builder
            /// as the only argument, and the TokenInfo result is read from the response.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.TokenInfo> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IAccountApi.RefreshTokenAsync(global::OBDATEC.Mobile.CX.Dtos.RefreshTokenRequest refreshTokenRequest)
            {
                // The request object is stored by reference. Changes the caller makes to it before
                // the request is serialized would appear in what is sent.
                var arguments = new object[] { refreshTokenRequest };
                // The type list names the Dtos request type in full, matching the interface
                // parameter, so the builder picks this method even if another method shares the
                // name with different parameters.
                var func = requestBuilder.BuildRestResultFuncForMethod("RefreshTokenAsync", new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.RefreshTokenRequest) });
                try
                {
                    // A failed refresh surfaces as an exception from this await rather than as a
                    // null TokenInfo, because the catch rethrows everything.
                    var ret = ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.TokenInfo>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// These attributes keep the class out of code-coverage figures, mark it as non-user code
        /// so the debugger steps over it, and hide it from editor completion. Preserve is an
        /// attribute from the app's own namespace.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::OBDATEC.Mobile.CX.MauiRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class WBMobileCXMauiServicesRestApisIApplicationApi : global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IApplicationApi
        {
            /// <summary>
            /// Every method on this instance uses this builder to look up its request function by
            /// name. It is set once in the constructor and never replaced.
            /// </summary>
            private readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }
            /// <inheritdoc />
            public WBMobileCXMauiServicesRestApisIApplicationApi(global::System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
            {
                // Both values are stored as given, with no null check. The same HttpClient and
                // builder then serve every call made on this instance.
                Client = client;
                // The this qualifier is needed because the parameter has the same name as the
                // field.
                this.requestBuilder = requestBuilder;
            }


            /// <summary>
            /// This public method has the same signature as the explicit
            /// IApplicationApi.GetSettings further down. Calls through the interface reach the
            /// explicit copy; this one runs only when the reference is typed as this class.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.Setting>> GetSettings(string collection)
            {
                // collection fills the only slot. The builder places it in the request according
                // to the interface attributes.
                var arguments = new object[] { collection };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSettings", new global::System.Type[] { typeof(string) });
                try
                {
                    // The declared result is IEnumerable<Setting>. The concrete collection behind
                    // it depends on how the response is deserialized.
                    var ret = ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.Setting>>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// Both parameters are strings, so the type list { string, string } cannot catch a
            /// swap. The array must keep collection first and slug second, as in the interface
            /// signature.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Setting> GetSetting(string collection, string slug)
            {
                var arguments = new object[] { collection, slug };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSetting", new global::System.Type[] { typeof(string), typeof(string) });
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Setting>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// This is a parameterless fetch whose result is a sequence of Faq items.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.Faq>> GetFaqs()
            {
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFaqs", global::System.Array.Empty<global::System.Type>());
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.Faq>>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// The nullable annotation on DashboardCardResponse, enabled by the directive at the
            /// top, signals that the awaited result may be null. Callers should check before use.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Home.DashboardCardResponse?> GetDashboardCards()
            {
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDashboardCards", global::System.Array.Empty<global::System.Type>());
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Home.DashboardCardResponse?>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// This returns the same Setting sequence as GetSettings and also takes a collection.
            /// Only the method name given to the builder, and the interface attributes behind it,
            /// tell the two requests apart.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.Setting>> GetHomeLinks(string collection)
            {
                var arguments = new object[] { collection };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetHomeLinks", new global::System.Type[] { typeof(string) });
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.Setting>>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// Coordinates are passed as doubles. The builder formats them into the request as the
            /// interface attributes describe.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.MobileImage>> GetMobileImages(double lat, double lng)
            {
                // Both values are boxed into the object array. For lat 51.5 and lng -0.12 the
                // array is { 51.5, -0.12 }, and the type list below is { double, double }.
                var arguments = new object[] { lat, lng };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetMobileImages", new global::System.Type[] { typeof(double), typeof(double) });
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.MobileImage>>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// Because the result is Task&lt;string&gt;, Refit returns the response body as text
            /// instead of deserializing it into an object.
            /// </summary>
            public async global::System.Threading.Tasks.Task<string> GetTermsContent(string slug)
            {
                var arguments = new object[] { slug };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetTermsContent", new global::System.Type[] { typeof(string) });
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<string>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// This returns the same MobileImage sequence type as GetMobileImages but sends no
            /// location.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.MobileImage>> GetOrderBanner()
            {
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetOrderBanner", global::System.Array.Empty<global::System.Type>());
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.MobileImage>>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// The sequence element is OrderStatusImage, a different type from the MobileImage
            /// items of the banner call.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.OrderStatusImage>> GetOrderStatusImages()
            {
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetOrderStatusImages", global::System.Array.Empty<global::System.Type>());
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.OrderStatusImage>>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// A single OrderConfig object is returned rather than a sequence.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.OrderConfig> GetOrderConfig()
            {
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetOrderConfig", global::System.Array.Empty<global::System.Type>());
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.OrderConfig>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// The result type is FeedbackValues, so callers read the categories from that object.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.FeedbackValues> GetContactUsProblemCategories()
            {
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetContactUsProblemCategories", global::System.Array.Empty<global::System.Type>());
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.FeedbackValues>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// ByteArrayPart is Refit's type for sending a byte array as one part of a multipart
            /// request. The interface attributes decide how it and the data string are placed in
            /// the request.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.FeedbackResponse> UploadData(ByteArrayPart @file, string data)
            {
                var arguments = new object[] { @file, data };
                // The type list must name ByteArrayPart, not byte[], to match the interface
                // parameter.
                var func = requestBuilder.BuildRestResultFuncForMethod("UploadData", new global::System.Type[] { typeof(ByteArrayPart), typeof(string) });
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.FeedbackResponse>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// This explicit IApplicationApi implementation, not the public GetSettings above, runs
            /// when the call goes through the interface. Because the two bodies are separate, a
            /// change to one request has to be made in both.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.Setting>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IApplicationApi.GetSettings(string collection)
            {
                var arguments = new object[] { collection };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSettings", new global::System.Type[] { typeof(string) });
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.Setting>>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// This is the interface-facing copy of GetSetting. The collection-then-slug order must
            /// match its public twin and the interface.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Setting> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IApplicationApi.GetSetting(string collection, string slug)
            {
                var arguments = new object[] { collection, slug };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSetting", new global::System.Type[] { typeof(string), typeof(string) });
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Setting>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// This is the interface-facing copy of GetFaqs, with the same empty argument array and
            /// type list.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.Faq>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IApplicationApi.GetFaqs()
            {
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFaqs", global::System.Array.Empty<global::System.Type>());
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.Faq>>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// This is the interface-facing copy of GetDashboardCards. It can also return null, as
            /// the annotation on the cast shows.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Home.DashboardCardResponse?> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IApplicationApi.GetDashboardCards()
            {
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDashboardCards", global::System.Array.Empty<global::System.Type>());
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Home.DashboardCardResponse?>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// This is the interface-facing copy of GetHomeLinks. It differs from GetSettings only
            /// in the method name it passes to the builder.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.Setting>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IApplicationApi.GetHomeLinks(string collection)
            {
                var arguments = new object[] { collection };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetHomeLinks", new global::System.Type[] { typeof(string) });
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.Setting>>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// This is the interface-facing copy of GetMobileImages. lat and lng are boxed in that
            /// order, matching { double, double }.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.MobileImage>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IApplicationApi.GetMobileImages(double lat, double lng)
            {
                var arguments = new object[] { lat, lng };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetMobileImages", new global::System.Type[] { typeof(double), typeof(double) });
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.MobileImage>>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// This is the interface-facing copy of GetTermsContent. slug is sent, and the raw
            /// response text comes back.
            /// </summary>
            async global::System.Threading.Tasks.Task<string> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IApplicationApi.GetTermsContent(string slug)
            {
                var arguments = new object[] { slug };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetTermsContent", new global::System.Type[] { typeof(string) });
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<string>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// This is the interface-facing copy of GetOrderBanner and needs no arguments.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.MobileImage>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IApplicationApi.GetOrderBanner()
            {
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetOrderBanner", global::System.Array.Empty<global::System.Type>());
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.MobileImage>>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// This is the interface-facing copy of GetOrderStatusImages and needs no arguments.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.OrderStatusImage>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IApplicationApi.GetOrderStatusImages()
            {
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetOrderStatusImages", global::System.Array.Empty<global::System.Type>());
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.OrderStatusImage>>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// This is the interface-facing copy of GetOrderConfig, returning one OrderConfig.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.OrderConfig> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IApplicationApi.GetOrderConfig()
            {
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetOrderConfig", global::System.Array.Empty<global::System.Type>());
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.OrderConfig>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// This is the interface-facing copy of GetContactUsProblemCategories, returning
            /// FeedbackValues.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.FeedbackValues> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IApplicationApi.GetContactUsProblemCategories()
            {
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetContactUsProblemCategories", global::System.Array.Empty<global::System.Type>());
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.FeedbackValues>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    throw ex;
                }
            }


            /// <summary>
            /// This is the interface-facing copy of UploadData. The file part goes first and the
            /// data string second, as in the type list.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.FeedbackResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IApplicationApi.UploadData(ByteArrayPart @file, string data)
            {
                var arguments = new object[] { @file, data };
                var func = requestBuilder.BuildRestResultFuncForMethod("UploadData", new global::System.Type[] { typeof(ByteArrayPart), typeof(string) });
                try
                {
                    var ret = ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.FeedbackResponse>)func(Client, arguments)).ConfigureAwait(false);
                    return await ret;
                }
                catch (global::System.Exception ex)
                {
                    // As in every method here, the caught exception is rethrown as the same object
                    // to whoever awaited the upload.
                    throw ex;
                }
            }
        }
    }
}
#pragma warning restore
