/*
 * Implements the app's REST API interfaces by forwarding every call to the Refit library. Each
 * class takes an HttpClient and a Refit IRequestBuilder in its constructor and keeps both for its
 * whole lifetime. A request method packs its parameters into an object array and asks the builder
 * for the request function that matches the method's name and parameter types. It then invokes
 * that function with the stored client and awaits the returned Task, cast to the method's declared
 * result type. Each request method appears twice with identical bodies: as a public method on the
 * class and as an explicit interface implementation, so both ways of calling take the same path.
 */
namespace Refit.Implementation
{
    /// <inheritdoc />
    internal static partial class Generated
    {
        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::OBDATEC.Mobile.CX.MauiRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class WBMobileCXMauiServicesRestApisIApplicationVersionApi : global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IApplicationVersionApi
        {
            /// <inheritdoc />
            public WBMobileCXMauiServicesRestApisIApplicationVersionApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                // Every request function in this class receives this same client, so its
                // configuration decides where and how requests are sent. The constructor does not
                // check for null; a null client only surfaces later, when a request function tries
                // to use it.
                Client = client;
                // The builder is the only source of request functions for this instance. It must
                // describe the same interface this class implements, or the name-and-type lookups
                // in the methods below will not find their methods.
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Read-only after construction, so concurrent calls on one instance share the builder
            /// without ever replacing it.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.AppVersionStatus> GetAppVersionStatus(string name, string version)
            {
                // The order of the values must match the type array on the next line and the
                // interface signature. For GetAppVersionStatus("app", "1.2") the array is ["app",
                // "1.2"], and swapping them would send each value as the other parameter.
                var ______arguments = new object[] { name, version };
                // The lookup uses both the method name and the exact parameter types, so two
                // overloads with the same name resolve to different functions. The call runs on
                // every invocation and sits outside the try block, so an error from the lookup
                // reaches the caller directly.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAppVersionStatus", new global::System.Type[] { typeof(string), typeof(string) });
                try
                {
                    // The function returns a plain object; the cast recovers the Task of the
                    // declared result type. If the builder produced a Task of another type, the
                    // cast throws InvalidCastException inside the try block.
                    var ______task = (global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.AppVersionStatus>)______func(Client, ______arguments);
                    // ConfigureAwait(false) lets the continuation run without returning to a
                    // captured context such as the UI thread. Code after this await, and the
                    // caller's result, may therefore arrive on a thread-pool thread.
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    // The caught exception, whether from invoking the function or from the awaited request, is
    // thrown again unchanged in type; nothing is logged, wrapped or swallowed here.
    throw ex;
                }
            }
            /// <summary>
            /// This explicit implementation is the one that runs when the object is used through
            /// the IApplicationVersionApi interface. The public method above runs only when the
            /// concrete class is called directly, so a change to one body must be copied to the
            /// other.
            /// </summary>
            async global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.AppVersionStatus> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IApplicationVersionApi.GetAppVersionStatus(string name, string version)
            {
                // The same two-string argument array as in the public method, built fresh on every
                // call, so concurrent calls never share argument storage.
                var ______arguments = new object[] { name, version };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAppVersionStatus", new global::System.Type[] { typeof(string), typeof(string) });
                try
                {
                    var ______task = (global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.AppVersionStatus>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::OBDATEC.Mobile.CX.MauiRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class WBMobileCXMauiServicesRestApisICarousalApi : global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ICarousalApi
        {
            /// <inheritdoc />
            public WBMobileCXMauiServicesRestApisICarousalApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                // Like the other classes, this one holds the client and builder as its only state;
                // no response data is cached between calls.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Assigned once in the constructor and used by both copies of GetCarousal.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<OBDATEC.Mobile.CX.Dtos.Setting>> GetCarousal(string collection)
            {
                // A single-element array: GetCarousal("home") produces ["home"], matching the one
                // typeof(string) entry in the lookup.
                var ______arguments = new object[] { collection };
                // The name string must equal the interface method's name exactly; renaming the
                // method without updating this literal would make the lookup fail at call time,
                // not at compile time.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetCarousal", new global::System.Type[] { typeof(string) });
                try
                {
                    // The declared result is a List of Setting, so the function's Task must have
                    // exactly that result type; a Task of IEnumerable of Setting would not pass
                    // this cast.
                    var ______task = (global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<OBDATEC.Mobile.CX.Dtos.Setting>>)______func(Client, ______arguments);
                    // Returns whatever list the awaited request yields; this code adds no null
                    // check or empty-list substitution.
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <summary>
            /// Reached through the ICarousalApi interface; its body mirrors the public GetCarousal
            /// step for step.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<OBDATEC.Mobile.CX.Dtos.Setting>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ICarousalApi.GetCarousal(string collection)
            {
                var ______arguments = new object[] { collection };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetCarousal", new global::System.Type[] { typeof(string) });
                try
                {
                    // Same cast as the public copy, so both copies fail the same way on a
                    // mismatched result type.
                    var ______task = (global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<OBDATEC.Mobile.CX.Dtos.Setting>>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::OBDATEC.Mobile.CX.MauiRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class WBMobileCXMauiServicesRestApisIFavoritesApi : global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IFavoritesApi
        {
            /// <inheritdoc />
            public WBMobileCXMauiServicesRestApisIFavoritesApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                // All fourteen favorites requests in this class use this one client, so every
                // request made through this instance shares its settings.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Shared read-only by the fourteen public methods and their fourteen explicit twins.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<OBDATEC.Mobile.CX.Dtos.MealInfo>> GetFavoriteMealsAsync()
            {
                // With no parameters, Array.Empty supplies a shared zero-length array instead of
                // allocating a new one on each call.
                var ______arguments = global::System.Array.Empty<object>();
                // An empty type array selects the overload of GetFavoriteMealsAsync that takes no
                // parameters.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFavoriteMealsAsync", global::System.Array.Empty<global::System.Type>());
                try
                {
                    // The result type here is IEnumerable of MealInfo, unlike the UserMealInfo
                    // returned by the single-meal methods below.
                    var ______task = (global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<OBDATEC.Mobile.CX.Dtos.MealInfo>>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.UserMealInfo> CreateMealAsync(OBDATEC.Mobile.CX.Dtos.UserMeal meal)
            {
                // The meal object is passed by reference in the array; this method neither copies
                // nor validates it before the request function receives it.
                var ______arguments = new object[] { meal };
                // typeof(UserMeal) is the declared parameter type; the lookup uses it even when
                // the runtime object is a subclass.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("CreateMealAsync", new global::System.Type[] { typeof(OBDATEC.Mobile.CX.Dtos.UserMeal) });
                try
                {
                    // CreateMealAsync sends a UserMeal and expects a UserMealInfo back, so the
                    // awaited Task carries a different type from the argument.
                    var ______task = (global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.UserMealInfo>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.UserMealInfo> UpdateMealAsync(string id, OBDATEC.Mobile.CX.Dtos.UserMeal meal)
            {
                // For UpdateMealAsync("42", meal) the array is ["42", meal]: the id first and the
                // meal second, in interface order.
                var ______arguments = new object[] { id, meal };
                // The types (string, UserMeal) must stay aligned with the argument array above,
                // position by position.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateMealAsync", new global::System.Type[] { typeof(string), typeof(OBDATEC.Mobile.CX.Dtos.UserMeal) });
                try
                {
                    // Same UserMealInfo result type as CreateMealAsync; only the lookup name and
                    // the arguments differ.
                    var ______task = (global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.UserMealInfo>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task RenameMealAsync(string id, string name)
            {
                // Two strings, id then name; RenameMealAsync("42", "Lunch") yields ["42",
                // "Lunch"].
                var ______arguments = new object[] { id, name };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("RenameMealAsync", new global::System.Type[] { typeof(string), typeof(string) });
                try
                {
                    // A method with no result casts to the non-generic Task, and the await below
                    // only waits for completion or failure.
                    var ______task = (global::System.Threading.Tasks.Task)______func(Client, ______arguments);
                    // There is no return value; success is signalled only by this await finishing
                    // without an exception.
                    await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task DeleteMealAsync(string id)
            {
                // One string id; DeleteMealAsync("42") produces ["42"].
                var ______arguments = new object[] { id };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("DeleteMealAsync", new global::System.Type[] { typeof(string) });
                try
                {
                    // Non-generic Task again, so a failed request is reported only as an exception
                    // from the await.
                    var ______task = (global::System.Threading.Tasks.Task)______func(Client, ______arguments);
                    await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task FavoriteOrderMealAsync(string orderId, string name)
            {
                // The first value is orderId, not a meal id; its position must match the first
                // typeof(string) entry in the lookup.
                var ______arguments = new object[] { orderId, name };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("FavoriteOrderMealAsync", new global::System.Type[] { typeof(string), typeof(string) });
                try
                {
                    // Non-generic cast; the call yields nothing beyond completion.
                    var ______task = (global::System.Threading.Tasks.Task)______func(Client, ______arguments);
                    await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.UserMealInfo> GetFavoriteMealAsync(long id)
            {
                // The long id is boxed into the object array; GetFavoriteMealAsync(42L) stores a
                // boxed long, not a string.
                var ______arguments = new object[] { id };
                // typeof(long) distinguishes this lookup from the string-id methods; a caller
                // passing an int is widened to long by the compiler before reaching here.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFavoriteMealAsync", new global::System.Type[] { typeof(long) });
                try
                {
                    // The single-meal result comes back as a UserMealInfo, the same type
                    // CreateMealAsync and UpdateMealAsync return.
                    var ______task = (global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.UserMealInfo>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.UserMealInfo> GetFavoriteMealWithHashAsync(string id, string concurrencyStamp)
            {
                // Both values are strings: the id and the concurrencyStamp, in that order.
                var ______arguments = new object[] { id, concurrencyStamp };
                // Both entries are typeof(string), so only the argument order keeps id and
                // concurrencyStamp from being swapped.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFavoriteMealWithHashAsync", new global::System.Type[] { typeof(string), typeof(string) });
                try
                {
                    // Same UserMealInfo result type as GetFavoriteMealAsync, although that method
                    // takes a long id and this one a string.
                    var ______task = (global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.UserMealInfo>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task SortFavoritesAsync(string[] favoriteIdsSorted)
            {
                // The whole string array becomes one element of the argument array. For ["7", "3",
                // "9"] the argument array has length 1, holding that array, not three separate
                // strings.
                var ______arguments = new object[] { favoriteIdsSorted };
                // The single typeof(string[]) entry matches that one-element argument array; the
                // ordering inside the string array is passed through unchanged.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SortFavoritesAsync", new global::System.Type[] { typeof(string[]) });
                try
                {
                    // Non-generic Task; the await confirms completion only and returns no data.
                    var ______task = (global::System.Threading.Tasks.Task)______func(Client, ______arguments);
                    await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<OBDATEC.Mobile.CX.Dtos.Location>> GetFavoriteLocationsAsync(double originLat, double originLng)
            {
                // Both doubles are boxed; GetFavoriteLocationsAsync(40.7, -74.0) yields [40.7,
                // -74.0] with latitude first and longitude second.
                var ______arguments = new object[] { originLat, originLng };
                // Two typeof(double) entries; as with the string pairs, only the order separates
                // latitude from longitude.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFavoriteLocationsAsync", new global::System.Type[] { typeof(double), typeof(double) });
                try
                {
                    // The result is an IEnumerable of Location, the same type the zip-code variant
                    // below returns.
                    var ______task = (global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<OBDATEC.Mobile.CX.Dtos.Location>>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<OBDATEC.Mobile.CX.Dtos.Location>> GetFavoriteLocationsByZipCodeAsync()
            {
                // No parameters, so the shared empty array is used, as in GetFavoriteMealsAsync.
                var ______arguments = global::System.Array.Empty<object>();
                // The empty type array matches the parameterless signature, so this lookup differs
                // from GetFavoriteLocationsAsync by name as well as by parameters.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFavoriteLocationsByZipCodeAsync", global::System.Array.Empty<global::System.Type>());
                try
                {
                    // Same IEnumerable of Location cast as the coordinate-based method.
                    var ______task = (global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<OBDATEC.Mobile.CX.Dtos.Location>>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task AddFavoriteLocationAsync(int locationId)
            {
                // The int locationId is boxed; AddFavoriteLocationAsync(15) yields [15].
                var ______arguments = new object[] { locationId };
                // typeof(int) here, not long, unlike GetFavoriteMealAsync; each lookup copies its
                // own interface signature.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("AddFavoriteLocationAsync", new global::System.Type[] { typeof(int) });
                try
                {
                    // Non-generic Task; the await only confirms completion.
                    var ______task = (global::System.Threading.Tasks.Task)______func(Client, ______arguments);
                    await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task RemoveFavoriteLocationAsync(int locationId)
            {
                // Same single boxed int as AddFavoriteLocationAsync; only the method name in the
                // lookup differs.
                var ______arguments = new object[] { locationId };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("RemoveFavoriteLocationAsync", new global::System.Type[] { typeof(int) });
                try
                {
                    // Completion-only Task, mirroring AddFavoriteLocationAsync.
                    var ______task = (global::System.Threading.Tasks.Task)______func(Client, ______arguments);
                    await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.UserMealInfo> GetFavoriteMealFromDeeplinkAsync(string guid)
            {
                // The guid is passed as a plain string; nothing here parses or validates its
                // format.
                var ______arguments = new object[] { guid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFavoriteMealFromDeeplinkAsync", new global::System.Type[] { typeof(string) });
                try
                {
                    // Returns a UserMealInfo, like the other single-meal lookups.
                    var ______task = (global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.UserMealInfo>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <summary>
            /// This is the first of fourteen explicit interface implementations. Calls through
            /// IFavoritesApi land here rather than on the public methods above, so each must be
            /// kept in step with its public twin.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<OBDATEC.Mobile.CX.Dtos.MealInfo>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IFavoritesApi.GetFavoriteMealsAsync()
            {
                // Shared empty array, matching the public GetFavoriteMealsAsync.
                var ______arguments = global::System.Array.Empty<object>();
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFavoriteMealsAsync", global::System.Array.Empty<global::System.Type>());
                try
                {
                    var ______task = (global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<OBDATEC.Mobile.CX.Dtos.MealInfo>>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <summary>
            /// Mirrors the public CreateMealAsync, including the typeof(UserMeal) lookup.
            /// </summary>
            async global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.UserMealInfo> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IFavoritesApi.CreateMealAsync(OBDATEC.Mobile.CX.Dtos.UserMeal meal)
            {
                var ______arguments = new object[] { meal };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("CreateMealAsync", new global::System.Type[] { typeof(OBDATEC.Mobile.CX.Dtos.UserMeal) });
                try
                {
                    var ______task = (global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.UserMealInfo>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <summary>
            /// Mirrors the public UpdateMealAsync; argument order is again id then meal.
            /// </summary>
            async global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.UserMealInfo> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IFavoritesApi.UpdateMealAsync(string id, OBDATEC.Mobile.CX.Dtos.UserMeal meal)
            {
                var ______arguments = new object[] { id, meal };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdateMealAsync", new global::System.Type[] { typeof(string), typeof(OBDATEC.Mobile.CX.Dtos.UserMeal) });
                try
                {
                    var ______task = (global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.UserMealInfo>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <summary>
            /// Interface route for RenameMealAsync; it also casts to the non-generic Task.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IFavoritesApi.RenameMealAsync(string id, string name)
            {
                var ______arguments = new object[] { id, name };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("RenameMealAsync", new global::System.Type[] { typeof(string), typeof(string) });
                try
                {
                    var ______task = (global::System.Threading.Tasks.Task)______func(Client, ______arguments);
                    await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <summary>
            /// Interface route for DeleteMealAsync with a single string id.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IFavoritesApi.DeleteMealAsync(string id)
            {
                var ______arguments = new object[] { id };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("DeleteMealAsync", new global::System.Type[] { typeof(string) });
                try
                {
                    var ______task = (global::System.Threading.Tasks.Task)______func(Client, ______arguments);
                    await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <summary>
            /// Interface route for FavoriteOrderMealAsync; orderId stays first.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IFavoritesApi.FavoriteOrderMealAsync(string orderId, string name)
            {
                var ______arguments = new object[] { orderId, name };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("FavoriteOrderMealAsync", new global::System.Type[] { typeof(string), typeof(string) });
                try
                {
                    var ______task = (global::System.Threading.Tasks.Task)______func(Client, ______arguments);
                    await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <summary>
            /// Interface route for the long-id lookup; the id is boxed as a long, as in the public
            /// copy.
            /// </summary>
            async global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.UserMealInfo> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IFavoritesApi.GetFavoriteMealAsync(long id)
            {
                var ______arguments = new object[] { id };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFavoriteMealAsync", new global::System.Type[] { typeof(long) });
                try
                {
                    var ______task = (global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.UserMealInfo>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <summary>
            /// Interface route for the id and concurrencyStamp pair, in the same order as the
            /// public copy.
            /// </summary>
            async global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.UserMealInfo> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IFavoritesApi.GetFavoriteMealWithHashAsync(string id, string concurrencyStamp)
            {
                var ______arguments = new object[] { id, concurrencyStamp };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFavoriteMealWithHashAsync", new global::System.Type[] { typeof(string), typeof(string) });
                try
                {
                    var ______task = (global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.UserMealInfo>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <summary>
            /// As in the public copy, the string array is wrapped as one argument, not spread.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IFavoritesApi.SortFavoritesAsync(string[] favoriteIdsSorted)
            {
                var ______arguments = new object[] { favoriteIdsSorted };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SortFavoritesAsync", new global::System.Type[] { typeof(string[]) });
                try
                {
                    var ______task = (global::System.Threading.Tasks.Task)______func(Client, ______arguments);
                    await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <summary>
            /// Interface route for the coordinate lookup, with latitude then longitude boxed as
            /// doubles.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<OBDATEC.Mobile.CX.Dtos.Location>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IFavoritesApi.GetFavoriteLocationsAsync(double originLat, double originLng)
            {
                var ______arguments = new object[] { originLat, originLng };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFavoriteLocationsAsync", new global::System.Type[] { typeof(double), typeof(double) });
                try
                {
                    var ______task = (global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<OBDATEC.Mobile.CX.Dtos.Location>>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <summary>
            /// Interface route for the parameterless zip-code lookup.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<OBDATEC.Mobile.CX.Dtos.Location>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IFavoritesApi.GetFavoriteLocationsByZipCodeAsync()
            {
                var ______arguments = global::System.Array.Empty<object>();
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFavoriteLocationsByZipCodeAsync", global::System.Array.Empty<global::System.Type>());
                try
                {
                    var ______task = (global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<OBDATEC.Mobile.CX.Dtos.Location>>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <summary>
            /// Interface route for adding a location by its int id.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IFavoritesApi.AddFavoriteLocationAsync(int locationId)
            {
                var ______arguments = new object[] { locationId };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("AddFavoriteLocationAsync", new global::System.Type[] { typeof(int) });
                try
                {
                    var ______task = (global::System.Threading.Tasks.Task)______func(Client, ______arguments);
                    await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <summary>
            /// Interface route for removing a location by its int id.
            /// </summary>
            async global::System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IFavoritesApi.RemoveFavoriteLocationAsync(int locationId)
            {
                var ______arguments = new object[] { locationId };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("RemoveFavoriteLocationAsync", new global::System.Type[] { typeof(int) });
                try
                {
                    var ______task = (global::System.Threading.Tasks.Task)______func(Client, ______arguments);
                    await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <summary>
            /// This is the last explicit twin; it mirrors the public
            /// GetFavoriteMealFromDeeplinkAsync.
            /// </summary>
            async global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.UserMealInfo> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IFavoritesApi.GetFavoriteMealFromDeeplinkAsync(string guid)
            {
                // A single-string argument array, identical to the public copy.
                var ______arguments = new object[] { guid };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFavoriteMealFromDeeplinkAsync", new global::System.Type[] { typeof(string) });
                try
                {
                    var ______task = (global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.UserMealInfo>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::OBDATEC.Mobile.CX.MauiRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class WBMobileCXMauiServicesRestApisIHomeBannerApi : global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IHomeBannerApi
        {
            /// <inheritdoc />
            public WBMobileCXMauiServicesRestApisIHomeBannerApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                // Stores the client used by both copies of GetHomeBanner.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Read-only builder, set once by the constructor above.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.MobileImage> GetHomeBanner(string name)
            {
                // GetHomeBanner("main") produces ["main"], matching the single typeof(string)
                // lookup.
                var ______arguments = new object[] { name };
                // The lookup is rebuilt on every call; nothing is cached on the instance.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetHomeBanner", new global::System.Type[] { typeof(string) });
                try
                {
                    // The result is a single MobileImage, not a collection, so the function's Task
                    // must carry exactly that type.
                    var ______task = (global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.MobileImage>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <summary>
            /// Interface route for GetHomeBanner, with the same body as the public method.
            /// </summary>
            async global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.MobileImage> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IHomeBannerApi.GetHomeBanner(string name)
            {
                var ______arguments = new object[] { name };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetHomeBanner", new global::System.Type[] { typeof(string) });
                try
                {
                    var ______task = (global::System.Threading.Tasks.Task<OBDATEC.Mobile.CX.Dtos.MobileImage>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::OBDATEC.Mobile.CX.MauiRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class WBMobileCXMauiServicesRestApisIIPifyApi : global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IIPifyApi
        {
            /// <inheritdoc />
            public WBMobileCXMauiServicesRestApisIIPifyApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                // Holds the client that both copies of GetMyIPAddressAsync pass to their request
                // function.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Read-only builder shared by the two methods of this class.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<string> GetMyIPAddressAsync()
            {
                // No parameters, so the shared empty array is used.
                var ______arguments = global::System.Array.Empty<object>();
                // An empty type array selects the parameterless GetMyIPAddressAsync.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetMyIPAddressAsync", global::System.Array.Empty<global::System.Type>());
                try
                {
                    // The result is cast to Task of string, so the awaited value is a string
                    // rather than a DTO.
                    var ______task = (global::System.Threading.Tasks.Task<string>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
            /// <summary>
            /// Interface route for GetMyIPAddressAsync; any change to the public copy must be
            /// repeated here.
            /// </summary>
            async global::System.Threading.Tasks.Task<string> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IIPifyApi.GetMyIPAddressAsync()
            {
                var ______arguments = global::System.Array.Empty<object>();
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetMyIPAddressAsync", global::System.Array.Empty<global::System.Type>());
                try
                {
                    var ______task = (global::System.Threading.Tasks.Task<string>)______func(Client, ______arguments);
                    return await ______task.ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
    throw ex;
                }
            }
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::OBDATEC.Mobile.CX.MauiRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        partial class WBMobileCXMauiServicesRestApisILocationsApi : global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ILocationsApi
        {
            /// <inheritdoc />
            public WBMobileCXMauiServicesRestApisILocationsApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                // Stores the same two dependencies as every other class here, set once in the
                // constructor.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Read-only after construction, like the builder fields in the other classes.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }
        }
    }
}
