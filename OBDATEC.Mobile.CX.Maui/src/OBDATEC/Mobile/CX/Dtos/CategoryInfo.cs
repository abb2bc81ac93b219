/*
 * A menu category with names, slug, two image URLs and an optional serving time window.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class CategoryInfo
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string ShortName { get; set; }
    public string Slug { get; set; }
    public string ImageUrl { get; set; }
    public string MobileImageUrl { get; set; }
    public TimeSpan? ServeStartTime { get; set; }
    public TimeSpan? ServeEndTime { get; set; }
}
