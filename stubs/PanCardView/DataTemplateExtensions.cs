// Stand-in for PanCardView.Extensions' template helpers: resolving a selector for an item and creating a template's view.
namespace PanCardView.Extensions;

public static class DataTemplateExtensions
{
    public static DataTemplate SelectTemplate(this DataTemplate template, object item, BindableObject container = null)
        => template is DataTemplateSelector selector ? selector.SelectTemplate(item, container) : template;

    public static View CreateView(this DataTemplate template)
        => template.CreateContent() as View;
}
