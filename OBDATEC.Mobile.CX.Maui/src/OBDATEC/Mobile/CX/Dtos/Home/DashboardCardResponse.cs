/*
 * Returns the dashboard's card items together with the content card tags.
 */
namespace OBDATEC.Mobile.CX.Dtos.Home;

public class DashboardCardResponse
{
    public List<CardItem> Cards { get; set; }
    public List<ContentCardTag> Tags { get; set; }
}
