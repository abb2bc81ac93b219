/*
 * A named card tag with a banner flag and a banner title, image and background color.
 */
namespace OBDATEC.Mobile.CX.Dtos.Home;

public class ContentCardTag
{
    public string Name { get; set; }
    public bool IsBanner { get; set; }
    public string BannerTitle { get; set; }
    public string BannerImage { get; set; }
    public string BannerBackgroundColor { get; set; }
}
