/*
 * Hands the check to a function the caller supplies.
 */
using System;

namespace OBDATEC.Mobile.CX.Maui.Validations
{
    public class CallbackRule : IValidationRule<string>
    {
        public string ValidationMessage { get; set; }

        public Func<string, bool> Callback { get; set; }

        /// <summary>
        /// When no callback is set, every value passes.
        /// </summary>
        public bool Check(string value) => Callback?.Invoke(value) ?? true;
    }
}
