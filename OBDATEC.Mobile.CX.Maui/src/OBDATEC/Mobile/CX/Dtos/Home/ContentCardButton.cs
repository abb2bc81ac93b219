/*
 * One button on a content card: its text, target URL, analytics tag and a secondary flag.
 */
namespace OBDATEC.Mobile.CX.Dtos.Home;

public class ContentCardButton
{
    public string Text { get; set; }
    public string Url { get; set; }
    public string AnalyticsTag { get; set; }
    public bool IsSecondary { get; set; }
}
