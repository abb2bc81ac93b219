/*
 * Holds the display content of a card: a title and body, and an image URL with width, height and a
 * link URL. It also has an analytics tag and the card's buttons.
 */
namespace OBDATEC.Mobile.CX.Dtos.Home;

public class ContentCardProperties
{
    public string Title { get; set; }
    public string Body { get; set; }
    public string ImageUrl { get; set; }
    public int ImageWidth { get; set; }
    public int ImageHeight { get; set; }
    public string ImageLinkUrl { get; set; }
    public string AnalyticsTag { get; set; }
    public List<ContentCardButton> Buttons { get; set; }
}
