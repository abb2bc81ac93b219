/*
 * Holds one FAQ entry: its id, category, question, answer and app URL.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class Faq
{
    public int Id { get; set; }
    public string Category { get; set; }
    public string Question { get; set; }
    public string Answer { get; set; }
    public string AppUrl { get; set; }
}
