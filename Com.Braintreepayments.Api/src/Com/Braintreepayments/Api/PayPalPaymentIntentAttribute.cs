/*
 * Defines an empty marker attribute, tied through Android.Runtime.Annotation to the named Java
 * annotation type.
 */
using System;

namespace Com.Braintreepayments.Api {
    [Android.Runtime.Annotation("com.braintreepayments.api.PayPalPaymentIntent")]
    public class PayPalPaymentIntentAttribute : System.Attribute {
        public PayPalPaymentIntentAttribute() { }
    }
}
