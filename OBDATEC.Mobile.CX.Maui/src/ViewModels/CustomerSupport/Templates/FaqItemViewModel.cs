/*
 * Wraps one Faq for display by copying its id, question, answer and app URL into observable
 * properties. A null Faq leaves every property at its default.
 */
namespace OBDATEC.Mobile.CX.Maui.ViewModels.CustomerSupport.Templates;

public partial class FaqItemViewModel : BaseItemViewModel
{
    [ObservableProperty]
    public int id;

    [ObservableProperty]
    public string question;

    [ObservableProperty]
    public string answer;

    [ObservableProperty]
    public string url;

    public FaqItemViewModel(Faq faq)
    {
        if (faq is null)
        {
            return;
        }
        Id = faq.Id;
        Question = faq.Question;
        Answer = faq.Answer;
        Url = faq.AppUrl;
    }
}
