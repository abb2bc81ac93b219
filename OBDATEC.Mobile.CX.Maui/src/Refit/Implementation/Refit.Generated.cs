/*
 * Implements the locations REST interface by turning each call into an HTTP request through
 * requestBuilder. Every method boxes its parameters into an object array in declaration order and
 * asks requestBuilder for a function keyed by the method name plus a Type array. It calls that
 * function with Client and the arguments, then awaits the typed task it returns. Each interface
 * member appears twice with the same body: once as a public method and once as an explicit
 * ILocationsApi implementation, and calls made through the interface reach the explicit one. No
 * state is kept between calls, so the methods can be called in any order.
 */
#nullable enable
#pragma warning disable
namespace Refit.Implementation
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Http;
    using System.Threading.Tasks;

    internal static partial class Generated
    {
        private partial class WBMobileCXMauiServicesRestApisILocationsApi : global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ILocationsApi
        {
            /// <summary>
            /// Public three-argument text search. The explicit ILocationsApi member further down
            /// has the same body, so a change here must also be made there or the two paths will
            /// send different requests.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse> SearchByQueryAsync(string q, int radius, int? count)
            {
                // The array carries no parameter names, only positions, so its order must match
                // the signature. Swapping radius and count would send each value in the other's
                // slot. With count null, the third slot holds a null reference, because a boxed
                // empty int? is null; with count 5 it holds a boxed int 5.
                var arguments = new object[] { q, radius, count };
                // Three overloads share the name "SearchByQueryAsync", so the string alone cannot
                // pick this one; the ______typeParameters array passed with it is what tells them
                // apart.
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchByQueryAsync", ______typeParameters);
                try
                {
                    // func returns object. If the function built for this name yields something
                    // other than a Task<LocationListResponse>, this cast throws
                    // InvalidCastException here, before any await.
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse>)func(Client, arguments);
                    // ConfigureAwait(false) stops the continuation from posting back to a captured
                    // synchronization context such as the UI thread, so the return below may run
                    // on a pool thread. The caller's own await still resumes on the caller's
                    // context.
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Text search filtered by amenities, which travels as one string rather than as a
            /// collection.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse> SearchByQueryAndAmenitiesAsync(string q, int radius, string amenities)
            {
                // amenities takes the third slot, after radius. A null amenities string stays a
                // null entry in the array.
                var arguments = new object[] { q, radius, amenities };
                // This name has only one overload here, but a type array is still passed so every
                // lookup has the same shape.
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchByQueryAndAmenitiesAsync", ______typeParameters0);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Four-argument overload that adds showClosedUnit after count.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse> SearchByQueryAsync(string q, int radius, int? count, bool? showClosedUnit)
            {
                // showClosedUnit is a bool?, so the fourth slot can be null, a boxed true or a
                // boxed false. That gives three distinct values for the request to carry.
                var arguments = new object[] { q, radius, count, showClosedUnit };
                // Which of the three SearchByQueryAsync overloads is meant rests on
                // ______typeParameters1, because the name string is identical for all three.
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchByQueryAsync", ______typeParameters1);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Five-argument overload combining amenities with count and showClosedUnit.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse> SearchByQueryAsync(string q, int radius, string amenities, int? count, bool? showClosedUnit)
            {
                // Here amenities is third and count is fourth, whereas in the four-argument
                // overload count is third. Each array follows its own signature, so do not copy
                // argument lines between overloads.
                var arguments = new object[] { q, radius, amenities, count, showClosedUnit };
                // ______typeParameters2 pairs with this five-parameter signature; reusing another
                // overload's field here would point the lookup at a different method.
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchByQueryAsync", ______typeParameters2);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Returns a single Location rather than a LocationListResponse. This is the one
            /// search-style call that takes a time zone string.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Location> GetNearestLocation(double lat, double lng, string targetTimezone)
            {
                // lat and lng box as double and targetTimezone is passed through as given, null
                // included. For example, 10.5, 20.25 and "UTC" give { 10.5, 20.25, "UTC" }.
                var arguments = new object[] { lat, lng, targetTimezone };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetNearestLocation", ______typeParameters3);
                try
                {
                    // The cast target is Task<Location>, not the list response type the search
                    // methods use. A mismatch here surfaces as an InvalidCastException rather than
                    // a deserialization error.
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.Location>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Text search measured from an explicit origin point instead of a free-text location
            /// alone.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse> SearchByOriginAsync(string q, double originLat, double originLng, int radius)
            {
                // For q "coffee", originLat 10.5, originLng 20.25 and radius 3, the array is {
                // "coffee", 10.5, 20.25, 3 }. Both coordinates are double, so swapping them
                // compiles silently and sends a different point.
                var arguments = new object[] { q, originLat, originLng, radius };
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchByOriginAsync", ______typeParameters4);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Origin search with an amenities filter and an optional count, six arguments in all.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse> SearchByOriginAndAmenitiesAsync(string q, double originLat, double originLng, int radius, string amenities, int? count)
            {
                // radius stays an int in the fourth slot, and amenities and count follow in that
                // order. A null count becomes a null entry in the last slot.
                var arguments = new object[] { q, originLat, originLng, radius, amenities, count };
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchByOriginAndAmenitiesAsync", ______typeParameters5);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Search by a coordinate pair rather than a text query; no string parameter is
            /// involved.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse> SearchByGeocodeAsync(double lat, double lng, int radius, int? count, bool? showClosedUnit)
            {
                // The first two slots are doubles and the third is the int radius. For 10.5,
                // 20.25, 5, null, true the array is { 10.5, 20.25, 5, null, true }.
                var arguments = new object[] { lat, lng, radius, count, showClosedUnit };
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchByGeocodeAsync", ______typeParameters6);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Coordinate search with an amenities filter and the same optional count and
            /// showClosedUnit as the plain coordinate search.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse> SearchByGeocodeAndAmenitiesAsync(double lat, double lng, int radius, string amenities, int? count, bool? showClosedUnit)
            {
                // amenities is inserted between radius and count, so count and showClosedUnit move
                // to the fifth and sixth slots compared with SearchByGeocodeAsync.
                var arguments = new object[] { lat, lng, radius, amenities, count, showClosedUnit };
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchByGeocodeAndAmenitiesAsync", ______typeParameters7);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Takes two coordinate pairs: lat/lng for the search point and originLat/originLng for
            /// the origin.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse> SearchByGeocodeWithOriginAsync(double lat, double lng, double originLat, double originLng, int radius)
            {
                // All four leading slots are double and differ only by position. The order is
                // search point first, origin second, then radius, and reversing the pairs would
                // swap the two points without any compile error.
                var arguments = new object[] { lat, lng, originLat, originLng, radius };
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchByGeocodeWithOriginAsync", ______typeParameters8);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Two-point coordinate search with an amenities filter appended after radius.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse> SearchByGeocodeWithOriginAndAmenitiesAsync(double lat, double lng, double originLat, double originLng, int radius, string amenities)
            {
                // Six slots: four doubles, the int radius, then the amenities string.
                var arguments = new object[] { lat, lng, originLat, originLng, radius, amenities };
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchByGeocodeWithOriginAndAmenitiesAsync", ______typeParameters9);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Sends one request object instead of separate scalar parameters.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.DistanceMatrix> GetDistanceMatrixAsync(global::OBDATEC.Mobile.CX.Dtos.DistanceMatrixRequest distanceMatrixRequest)
            {
                // The array holds the DistanceMatrixRequest object itself as its only element, not
                // its fields, so whatever the request contains is handed to the built function as
                // one argument.
                var arguments = new object[] { distanceMatrixRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDistanceMatrixAsync", ______typeParameters10);
                try
                {
                    // Awaited as Task<DistanceMatrix>. A null distanceMatrixRequest still fills
                    // the single slot with null, and the array length stays 1.
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.DistanceMatrix>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Parameterless call returning a list of amenities.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.Amenity>> GetAmenities()
            {
                // An empty array is still passed, so func always receives a non-null array even
                // when there is nothing to send.
                var arguments = new object[] {  };
                // With no parameters, Array.Empty<Type>() stands in for a numbered type-array
                // field. It returns one shared zero-length instance, so no new array is allocated
                // per call.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAmenities", global::System.Array.Empty<global::System.Type>());
                try
                {
                    var task = (Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.Amenity>>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Returns the pickup time ranges for a location, given an optional order total and
            /// pickup type.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.PickupTimeRange>> GetPickupTimeRanges(long locationId, decimal? orderTotal, int? selectedPickupType, bool isImmediate)
            {
                // For locationId 42, orderTotal 12.50m, selectedPickupType null and isImmediate
                // true, the array is { 42L, 12.50m, null, true }. isImmediate is a plain bool, so
                // unlike the nullable slots it is never null.
                var arguments = new object[] { locationId, orderTotal, selectedPickupType, isImmediate };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPickupTimeRanges", ______typeParameters11);
                try
                {
                    // The result is cast to Task<List<PickupTimeRange>>. The awaited list is
                    // returned as produced, with no copy or null check here.
                    var task = (Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.PickupTimeRange>>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// recipeIds is a single string, not a collection, so any joining of several ids must
            /// happen before this call.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.ExpandedOrderRecipes> GetExpandedChildRecipeByLocationAndRecipeIds(long locationId, string recipeIds)
            {
                // locationId boxes as long; passing an int variable widens at the call site, so
                // the slot still holds a long.
                var arguments = new object[] { locationId, recipeIds };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetExpandedChildRecipeByLocationAndRecipeIds", ______typeParameters12);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.ExpandedOrderRecipes>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Parameterless call returning one GeoCoordinate.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GeoCoordinate> GetGeoCoordinates()
            {
                // The same empty-argument pattern as GetAmenities: a zero-length array and an
                // empty Type array.
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetGeoCoordinates", global::System.Array.Empty<global::System.Type>());
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.GeoCoordinate>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Sends a ValidateAddressRequest object as the only argument and returns a
            /// ValidateAddressResponse.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.ValidateAddressResponse> GetValidateAddressAsync(global::OBDATEC.Mobile.CX.Dtos.ValidateAddressRequest validateAddressRequest)
            {
                // As with the distance matrix call, the whole request object fills the single
                // slot.
                var arguments = new object[] { validateAddressRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetValidateAddressAsync", ______typeParameters13);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.ValidateAddressResponse>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Takes only the location id and returns the check-in options for it.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.CheckInOptions> GetCheckInOptionsAsync(long locationId)
            {
                // A one-element array holding a boxed long; for id 7 it holds 7L, not an int 7.
                var arguments = new object[] { locationId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCheckInOptionsAsync", ______typeParameters14);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.CheckInOptions>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Last public method; returns the list of ParentRecipeInfo for a location.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.ParentRecipeInfo>> GetRecipesAsync(long locationId)
            {
                var arguments = new object[] { locationId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetRecipesAsync", ______typeParameters15);
                try
                {
                    // The list type in the cast must match the function built for
                    // "GetRecipesAsync"; a different element type fails the cast at this line.
                    var task = (Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.ParentRecipeInfo>>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Explicit ILocationsApi implementation. Callers holding the interface land here
            /// rather than in the public method above, because an explicit implementation takes
            /// precedence when the interface is mapped.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ILocationsApi.SearchByQueryAsync(string q, int radius, int? count)
            {
                var arguments = new object[] { q, radius, count };
                // This member passes ______typeParameters16, not the ______typeParameters field
                // its public twin uses. Both fields must resolve the same overload or the two
                // paths will diverge.
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchByQueryAsync", ______typeParameters16);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Interface path for the amenities text search; the body mirrors the public method.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ILocationsApi.SearchByQueryAndAmenitiesAsync(string q, int radius, string amenities)
            {
                var arguments = new object[] { q, radius, amenities };
                // Uses ______typeParameters17 rather than the public twin's ______typeParameters0.
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchByQueryAndAmenitiesAsync", ______typeParameters17);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Interface path for the four-argument SearchByQueryAsync.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ILocationsApi.SearchByQueryAsync(string q, int radius, int? count, bool? showClosedUnit)
            {
                var arguments = new object[] { q, radius, count, showClosedUnit };
                // ______typeParameters18 is what separates this four-parameter overload from its
                // two siblings on the interface path.
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchByQueryAsync", ______typeParameters18);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Interface path for the five-argument SearchByQueryAsync.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ILocationsApi.SearchByQueryAsync(string q, int radius, string amenities, int? count, bool? showClosedUnit)
            {
                // The argument order matches the public five-argument overload exactly: amenities
                // third, count fourth, showClosedUnit fifth.
                var arguments = new object[] { q, radius, amenities, count, showClosedUnit };
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchByQueryAsync", ______typeParameters19);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Interface path for GetNearestLocation, returning a single Location.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Location> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ILocationsApi.GetNearestLocation(double lat, double lng, string targetTimezone)
            {
                var arguments = new object[] { lat, lng, targetTimezone };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetNearestLocation", ______typeParameters20);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.Location>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Interface path for the origin-based text search.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ILocationsApi.SearchByOriginAsync(string q, double originLat, double originLng, int radius)
            {
                // Origin coordinates stay in the second and third slots, the same as the public
                // method.
                var arguments = new object[] { q, originLat, originLng, radius };
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchByOriginAsync", ______typeParameters21);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Interface path for the origin search with amenities and count.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ILocationsApi.SearchByOriginAndAmenitiesAsync(string q, double originLat, double originLng, int radius, string amenities, int? count)
            {
                var arguments = new object[] { q, originLat, originLng, radius, amenities, count };
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchByOriginAndAmenitiesAsync", ______typeParameters22);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Interface path for the coordinate search.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ILocationsApi.SearchByGeocodeAsync(double lat, double lng, int radius, int? count, bool? showClosedUnit)
            {
                var arguments = new object[] { lat, lng, radius, count, showClosedUnit };
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchByGeocodeAsync", ______typeParameters23);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Interface path for the coordinate search with amenities.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ILocationsApi.SearchByGeocodeAndAmenitiesAsync(double lat, double lng, int radius, string amenities, int? count, bool? showClosedUnit)
            {
                var arguments = new object[] { lat, lng, radius, amenities, count, showClosedUnit };
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchByGeocodeAndAmenitiesAsync", ______typeParameters24);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Interface path for the two-point coordinate search; the search point comes before
            /// the origin, as in the public method.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ILocationsApi.SearchByGeocodeWithOriginAsync(double lat, double lng, double originLat, double originLng, int radius)
            {
                var arguments = new object[] { lat, lng, originLat, originLng, radius };
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchByGeocodeWithOriginAsync", ______typeParameters25);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Interface path for the two-point search with amenities.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ILocationsApi.SearchByGeocodeWithOriginAndAmenitiesAsync(double lat, double lng, double originLat, double originLng, int radius, string amenities)
            {
                var arguments = new object[] { lat, lng, originLat, originLng, radius, amenities };
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchByGeocodeWithOriginAndAmenitiesAsync", ______typeParameters26);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.LocationListResponse>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Interface path for the distance matrix request.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.DistanceMatrix> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ILocationsApi.GetDistanceMatrixAsync(global::OBDATEC.Mobile.CX.Dtos.DistanceMatrixRequest distanceMatrixRequest)
            {
                var arguments = new object[] { distanceMatrixRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDistanceMatrixAsync", ______typeParameters27);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.DistanceMatrix>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Interface path for GetAmenities; like the public one, it uses an empty Type array
            /// instead of a numbered field.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.Amenity>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ILocationsApi.GetAmenities()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAmenities", global::System.Array.Empty<global::System.Type>());
                try
                {
                    var task = (Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.Amenity>>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Interface path for GetPickupTimeRanges; the nullable decimal and int slots behave as
            /// in the public method.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.PickupTimeRange>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ILocationsApi.GetPickupTimeRanges(long locationId, decimal? orderTotal, int? selectedPickupType, bool isImmediate)
            {
                var arguments = new object[] { locationId, orderTotal, selectedPickupType, isImmediate };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPickupTimeRanges", ______typeParameters28);
                try
                {
                    var task = (Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.PickupTimeRange>>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Interface path for the expanded child recipe lookup.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.ExpandedOrderRecipes> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ILocationsApi.GetExpandedChildRecipeByLocationAndRecipeIds(long locationId, string recipeIds)
            {
                var arguments = new object[] { locationId, recipeIds };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetExpandedChildRecipeByLocationAndRecipeIds", ______typeParameters29);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.ExpandedOrderRecipes>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Interface path for GetGeoCoordinates, with the same empty-argument pattern.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GeoCoordinate> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ILocationsApi.GetGeoCoordinates()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetGeoCoordinates", global::System.Array.Empty<global::System.Type>());
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.GeoCoordinate>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Interface path for address validation.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.ValidateAddressResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ILocationsApi.GetValidateAddressAsync(global::OBDATEC.Mobile.CX.Dtos.ValidateAddressRequest validateAddressRequest)
            {
                var arguments = new object[] { validateAddressRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetValidateAddressAsync", ______typeParameters30);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.ValidateAddressResponse>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Interface path for the check-in options lookup.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.CheckInOptions> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ILocationsApi.GetCheckInOptionsAsync(long locationId)
            {
                var arguments = new object[] { locationId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCheckInOptionsAsync", ______typeParameters31);
                try
                {
                    var task = (Task<global::OBDATEC.Mobile.CX.Dtos.CheckInOptions>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
            /// <summary>
            /// Interface path for GetRecipesAsync, the last explicit member, using
            /// ______typeParameters32.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.ParentRecipeInfo>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.ILocationsApi.GetRecipesAsync(long locationId)
            {
                var arguments = new object[] { locationId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetRecipesAsync", ______typeParameters32);
                try
                {
                    var task = (Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.ParentRecipeInfo>>)func(Client, arguments);
                    var result = await task.ConfigureAwait(false);
                    return result;
                }
                catch(Exception e)
                {
                    throw e;
                }
            }
            
        }
    }
}
#pragma warning restore
#nullable disable
