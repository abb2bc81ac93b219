using System;
using Microsoft.Extensions.DependencyInjection;

namespace OBDATEC.Mobile.CX.Client.Services.Providers
{
    /// <summary>
    /// The app's service provider, for code that is not built by DI. Set once when the app is built.
    /// </summary>
    public static class ServicesProvider
    {
        public static IServiceProvider Services { get; private set; }

        public static void Initialize(IServiceProvider services) => Services = services;

        public static T GetProvider<T>() => Services.GetService<T>();

        public static T GetRequiredService<T>() => Services.GetRequiredService<T>();
    }
}
