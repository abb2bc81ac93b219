/*
 * Observable FAQ category row that holds a title, a last-row flag, an expansion state and its FAQ
 * items. The parameterless constructor builds placeholders that have no Faqs.
 */
namespace OBDATEC.Mobile.CX.Maui.ViewModels.CustomerSupport.Templates;

public partial class FaqsCategoryItemViewModel : BaseItemViewModel
{
    [ObservableProperty]
    private string categoryTitle;

    [ObservableProperty]
    private bool isLastElement;

    [ObservableProperty]
    private bool isExpanded;

    public List<FaqItemViewModel> Faqs { get; set; }

    public FaqsCategoryItemViewModel(string categoryName, bool isLastElement, IEnumerable<Faq> faqs)
    {
        CategoryTitle = categoryName;
        IsLastElement = isLastElement;
        // faqs must not be null, and each entry, including a null one, becomes a FaqItemViewModel.
        Faqs = faqs.Select(x => new FaqItemViewModel(x)).ToList();
    }

    public FaqsCategoryItemViewModel()
    {
    }
}
