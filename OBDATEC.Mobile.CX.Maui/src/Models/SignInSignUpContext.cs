/*
 * Pairs a route string with a context object of any type.
 */
namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class SignInSignUpContext
    {
        public string Route { get; set; }
        public object Context { get; set; }
    }
}
