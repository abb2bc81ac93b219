using System;
using Android.Runtime;

namespace Com.Braintreepayments.Api;

/// <summary>
/// Use to verify the request code associated with an <see cref="!:Android.Apps.Activity.OnActivityResult(int, Android.Apps.Result, Android.Content.Intent)" /> invocation is
/// intended for Braintree.
/// </summary>
[Annotation("com.braintreepayments.api.BraintreeRequestCodes")]
public class BraintreeRequestCodesAttribute : Attribute
{
}
