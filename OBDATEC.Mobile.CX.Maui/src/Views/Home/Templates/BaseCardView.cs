/*
 * Empty ContentView that the card template selector falls back to.
 */
using Microsoft.Maui.Controls;

namespace OBDATEC.Mobile.CX.Maui.Views.Home.Templates
{
    public class BaseCardView : ContentView
    {
        public BaseCardView()
        {
        }
    }
}
