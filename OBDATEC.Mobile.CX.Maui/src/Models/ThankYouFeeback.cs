/*
 * Holds a name, a contact string, and flags for contact and email.
 */
namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class ThankYouFeeback
    {
        public bool IsContacted { get; set; }

        public bool IsEmail { get; set; }

        public string EmailOrPhone { get; set; }

        public string Name { get; set; }
    }
}
