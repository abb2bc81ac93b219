/*
 * Holds the list of contact-us problem categories used for feedback.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class FeedbackValues
{
    public List<ContactUsProblemCategory> ProblemCategories { get; set; }
}
