/*
 * Chooses cell templates for customization lists: rows get a template picked by their row type and
 * cached per type, while any other item gets the plain row view.
 */
using System.Collections.Concurrent;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Templates;

namespace OBDATEC.Mobile.CX.Maui.Views.Customization.Templates;

public class CustomizeCellTemplateSelector: DataTemplateSelector
{
    ConcurrentDictionary<CustomizeRowType, DataTemplate> templates = new ConcurrentDictionary<CustomizeRowType, DataTemplate>();
    readonly DataTemplate defaultTemplate = new DataTemplate(typeof(CustomizeRowView));
	protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
	{
		if (item is CustomizeRowViewModel row)
		{
			// The template is built once per row type and reused for every later row of that type.
			return templates.GetOrAdd(row.RowType, this.GetTemplateForRowType);
		}
		else
		{
			return defaultTemplate;
		}
	}

	public DataTemplate GetTemplateForRowType(CustomizeRowType rowType)
	{
		switch (rowType)
		{
			case CustomizeRowType.Header:
				return new DataTemplate(typeof(CustomizationHeaderView));
			// Any type without its own case shares the default row template.
			default:
				return defaultTemplate;
		}
	}
}
