/*
 * Wraps the Shell navigating event arguments in a single settable property.
 */
using Microsoft.Maui.Controls;

namespace OBDATEC.Mobile.CX.Maui.Messages
{
    public class NavigatingEventMsg
    {
        public ShellNavigatingEventArgs Arguments { get; set; }
    }
}
