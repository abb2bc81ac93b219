using System;
using System.Reflection;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The value's FriendlyName label, or its name when it has none.
        /// </summary>
        public static string GetFriendlyName(this Enum value) =>
            value.GetType().GetField(value.ToString())?.GetCustomAttribute<FriendlyNameAttribute>()?.Name ?? value.ToString();
    }
}
