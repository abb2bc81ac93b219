/*
 * Gathers one feedback submission: the topic, the sender's name, email, phone and account email,
 * and the preferred contact channel. It also holds the location unit number, an online-order flag
 * and the service type, an optional time of day and visit date, problem categories as strings,
 * comments, source and a version string.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class FeedbackRequest
{
    public TopicType TopicType { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string PhoneNumber { get; set; }
    public string AccountEmail { get; set; }
    public ContactBy ContactBy { get; set; }
    public int LocationUnitNumber { get; set; }
    public bool IsOnlineOrder { get; set; }
    public ServiceType ServiceType { get; set; }
    public TimeOfDay? TimeOfDay { get; set; }
    public DateTime? VisitDate { get; set; }
    public List<string> ProblemCategories { get; set; }
    public string Comments { get; set; }
    public SourceType Source { get; set; }
    public string Version { get; set; }
}
