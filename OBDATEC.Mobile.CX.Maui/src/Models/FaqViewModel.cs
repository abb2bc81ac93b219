/*
 * Copies an Faq DTO into properties only this class can set. The DTO's AppUrl becomes Url, and the
 * values stay fixed after construction.
 */
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class FaqViewModel
    {
        public FaqViewModel(Faq faq)
        {
            Id = faq.Id;
            Question = faq.Question;
            Answer = faq.Answer;
            Url = faq.AppUrl;
        }

        public int Id { get; private set; }
        public string Question { get; private set; }
        public string Answer { get; private set; }
        public string Url { get; private set; }
    }
}
