/*
 * Plain data for one page of the permission primer carousel: the primer it concerns, two images
 * with their margins, the titles, the description, the button text and a template height. Nothing
 * here computes a value, so whoever builds the pages fills every property.
 */
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.ViewModels
{
    /// <summary>
    /// One page of the permission primers carousel.
    /// </summary>
    public class PermissionPrimerItemViewModel
    {
        public PermissionPrimer PermissionPrimer { get; set; }

        public string LeftImage { get; set; }

        public string RightImage { get; set; }

        public string BlackTitle { get; set; }

        public string OrangeTitle { get; set; }

        public string DescriptionTitle { get; set; }

        public string ButtonTitle { get; set; }

        public Thickness LeftImageMargin { get; set; }

        public Thickness RightImageMargin { get; set; }

        public Thickness DescriptionTitleMargin { get; set; }

        public bool IsLastScreen { get; set; }

        public int TemplateHeight { get; set; }
    }
}
