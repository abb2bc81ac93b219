using System;
using System.Globalization;

namespace OBDATEC.Mobile.CX.Maui.Validations
{
    /// <summary>
    /// An expiration date as MM/YY (or MM/YYYY) whose month has not ended.
    /// </summary>
    public class ExpirationDateRule : IValidationRule<string>
    {
        public string ValidationMessage { get; set; }

        public bool Check(string value)
        {
            if (!DateTime.TryParseExact(value?.Trim(), new[] { "MM/yy", "MM/yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
            {
                return false;
            }

            return date.AddMonths(1) > DateTime.Today;
        }
    }
}
