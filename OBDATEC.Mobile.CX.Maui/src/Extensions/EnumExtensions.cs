using System;
using System.Reflection;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The member with this value, or null when the enum has none.
        /// </summary>
        public static T? GetEnum<T>(this int value) where T : struct, Enum =>
            Enum.IsDefined(typeof(T), value) ? (T)Enum.ToObject(typeof(T), value) : null;

        /// <summary>
        /// The value's FriendlyName label, or its name when it has none.
        /// </summary>
        public static string GetFriendlyName(this Enum value) =>
            value.GetType().GetField(value.ToString())?.GetCustomAttribute<FriendlyNameAttribute>()?.Name ?? value.ToString();
    }
}
