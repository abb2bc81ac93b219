using global::Android.Content;
using Newtonsoft.Json;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Android
{
    public static class IntentExtensions
    {
        /// <summary>
        /// Puts an object that is no Android type into the intent as its JSON text.
        /// </summary>
        public static void PutNonPrimitiveExtra(this Intent intent, string name, object value) => intent.PutExtra(name, JsonConvert.SerializeObject(value));
    }
}
