using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Mopups.Pages;

namespace OBDATEC.Mobile.CX.Maui.Extensions
{
    public static class ServiceProviderExtensions
    {
        /// <summary>
        /// The popup page of a view model: the PopupPage in the app named like the view model
        /// without "Model" (NewDeviceCodeViewModel -> NewDeviceCodeView), built with its view model
        /// from the container.
        /// </summary>
        public static PopupPage GetPopupPage(this IServiceProvider serviceProvider, Type viewModelType)
        {
            var viewName = viewModelType.Name.EndsWith("Model") ? viewModelType.Name[..^"Model".Length] : viewModelType.Name;
            var pageType = viewModelType.Assembly.GetTypes()
                .FirstOrDefault(t => t.Name == viewName && typeof(PopupPage).IsAssignableFrom(t))
                ?? throw new InvalidOperationException($"No popup page {viewName} for {viewModelType.Name}");

            return (PopupPage)ActivatorUtilities.GetServiceOrCreateInstance(serviceProvider, pageType);
        }
    }
}
